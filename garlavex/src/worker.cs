/*
 * Owns the serial link to a GNSS device. DataReceived callbacks append incoming text to a buffer
 * and cut out complete lines starting with "$". Each line is classified as a GNSS NMEA message, an
 * ST message, or a reply to the pending command. Outgoing ST commands are queued and written one
 * at a time. GetData hands the accumulated results to the caller by swapping lists. Every piece of
 * shared state is guarded by locker, and nested locking in the same thread relies on Monitor being
 * reentrant. Recognised GNSS lines are also logged to nmea.log.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using gnss_nmea;
using st_nmea;

namespace garlavex
{
    /// <summary>
    /// Класс рабочей нити для обработки входных данных и отправки команд.
    /// </summary>
    internal class worker : IDisposable
    {
        #region Constants
        private const string MessageHeader = "$";
        /// <summary>
        /// If the unparsed remainder grows past 1048576 characters after a parse, it is thrown
        /// away.
        /// </summary>
        private const int MaxInputDataSize = 1048576;
        /// <summary>
        /// A sent command gets 10000 ms for its reply before it is moved to processedCommands
        /// unanswered.
        /// </summary>
        private const int ReadResponseTimeout_ms = 10000;
        #endregion

        #region Private Data Members
        private worker_input_data wid;
        private SerialPort port = null;
        private string inputData = "";
        private object locker = new object();
        private List<nmea_data> gnssNMEA = new List<nmea_data>();
        private List<st_data> stNMEA = new List<st_data>();
        /// <summary>
        /// Commands queued but not yet written; sentCommands holds the written command still
        /// waiting for a reply, and processedCommands holds answered or timed-out commands until
        /// GetData collects them.
        /// </summary>
        private List<worker_command_data> sendingsCommands =
            new List<worker_command_data>();
        private List<worker_command_data> sentCommands =
            new List<worker_command_data>();
        private List<worker_command_data> processedCommands =
            new List<worker_command_data>();
        /// <summary>
        /// Created with the default log directory; an existing nmea.log is appended to.
        /// </summary>
        private log_file nmeaLogFile = new log_file("nmea.log");
        #endregion

        #region Constructors
        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="_wid">
        /// Экземпляр класса входных данных нити.
        /// </param>
        public worker(worker_input_data _wid)
        {
            wid = _wid;

            // Both checks run before the port is opened and release the log file, already opened
            // by its field initializer. The built-in messages stand in when no locale file loaded.
            if (string.IsNullOrWhiteSpace(wid.serial_port_name))
            {
                Close();
                throw new Exception(locale.Instance() != null ?
                    locale.Instance().no_serial_port_name_error : 
                    "Не указано имя последовательного порта!");
            }

            if (wid.serial_port_speed <= 0)
            {
                Close();
                throw new Exception(locale.Instance() != null ?
                    locale.Instance().invalid_serial_port_speed_error :
                    "Неверное значение скорости последовательного порта!");
            }

            try
            {
                port = new SerialPort(wid.serial_port_name,
                    wid.serial_port_speed);
                // The handler is attached only after the port is open. DataReceived fires once at
                // least 16 bytes are waiting, so shorter fragments wait for more data.
                port.Open();
                port.BaseStream.Flush();
                port.DtrEnable = true;
                port.RtsEnable = true;
                port.DataReceived +=
                    new SerialDataReceivedEventHandler(
                        DataReceivedSerialPort);
                port.ReceivedBytesThreshold = 16;
            }
            catch (Exception ex)
            {
                // Close also disposes the log file. The rethrown message reads, for example,
                // "<open error text> COM3 (<exception message>)!".
                Close();

                throw new Exception(
                    (locale.Instance() != null ? 
                        locale.Instance().cant_open_serial_port_error : 
                        "Невозможно открыть последовательный порт") + " " + 
                        wid.serial_port_name + " (" + ex.Message + ")!");
            }
        }
        #endregion

        #region Destructors
        /// <summary>
        /// Деструктор класса.
        /// </summary>
        ~worker()
        {
            Close();
        }
        #endregion

        #region Implementations of Disposable Interface
        /// <summary>
        /// Высвобождение области памяти, используемый данными класса.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Закрытие последовательного порта.
        /// </summary>
        private void Close()
        {
            try
            {
                if (port != null)
                {
                    // A new delegate built from the same target and method compares equal, so this
                    // detaches the handler added in the constructor.
                    port.DataReceived -=
                        new SerialDataReceivedEventHandler(
                            DataReceivedSerialPort);
                    port.DtrEnable = false;
                    port.RtsEnable = false;
                    port.Close();
                }
            }
            catch
            {
            }
            finally
            {
                // Clearing the references lets Close run again, from Dispose and then the
                // finalizer, without repeating the work.
                port = null;
            }

            // Закрытие файла для логгирования сообщения NMEA
            try
            {
                if (nmeaLogFile != null)
                {
                    nmeaLogFile.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                nmeaLogFile = null;
            }
        }

        /// <summary>
        /// Событие асинхронного получения данных от последовательного порта.
        /// </summary>
        private void DataReceivedSerialPort(object sender,
            SerialDataReceivedEventArgs e)
        {
            try
            {
                // Only character events are handled; end-of-file events are ignored.
                if (e.EventType == SerialData.Chars)
                {
                    var serialPort = (SerialPort)sender;

                    var data = serialPort.ReadExisting();
                    if (!string.IsNullOrEmpty(data))
                    {
                        lock (locker)
                        {
                            // Every received chunk first parses complete lines and then gives the
                            // command queue a chance to advance, which is also where reply
                            // timeouts are noticed. The size cap is checked after parsing, so only
                            // the unparsed tail is dropped.
                            inputData += data;

                            ParseInputData();
                            SendCommand();

                            if (inputData.Length > MaxInputDataSize)
                            {
                                inputData = "";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Выделение из входных данных NMEA и ST строк.
        /// </summary>
        private void ParseInputData()
        {
            try
            {
                // Обработка всех сообщений, заключенных в строку
                lock (locker)
                {
                    if (!string.IsNullOrWhiteSpace(inputData))
                    {
                        var nmea_data_index = 0;
                        var last_message_index = -1;

                        // Example: with "xx$GPGGA,...\r\n$GPR" the line "$GPGGA,...\r\n",
                        // including its line ending, goes to FindData. The next "$" has no line
                        // ending after it, so the loop stops. The first 14 characters are removed
                        // and "$GPR" waits for the next chunk. Lines are split on
                        // Environment.NewLine ("\r\n" on Windows), so the device must end its
                        // lines the same way.
                        for (; (nmea_data_index =
                            inputData.IndexOf(MessageHeader,
                            nmea_data_index)) >= 0;)
                        {
                            var message_end_index =
                                inputData.IndexOf(Environment.NewLine,
                                nmea_data_index);
                            if (message_end_index > 0)
                            {
                                last_message_index = message_end_index +
                                    Environment.NewLine.Length;

                                var message =
                                    inputData.Substring(nmea_data_index,
                                        message_end_index +
                                        Environment.NewLine.Length -
                                        nmea_data_index);

                                FindData(message);

                                nmea_data_index = message_end_index +
                                    Environment.NewLine.Length;
                            }
                            else
                            {
                                break;
                            }
                        }

                        // If no complete line was found, the buffer is kept whole.
                        if (last_message_index > 0)
                        {
                            inputData = inputData.Remove(0,
                                last_message_index);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Поиск NMEA и ST сообщений в потоке.
        /// </summary>
        /// <param name="msg">
        /// Строка для поиска в ней NMEA или ST сообщения.
        /// </param>
        private void FindData(string msg)
        {
            try
            {
                lock (locker)
                {
                    // The GNSS parser is tried first, then the ST parser, and only then pending
                    // commands. A line recognised by either parser is never offered to a command
                    // as a reply. Only GNSS lines are logged, trimmed of their line ending and
                    // without a timestamp.
                    var res_nmea = nmea_manager.GetNMEAData(msg);
                    if (res_nmea != null)
                    {
                        gnssNMEA.Add(res_nmea);

                        nmeaLogFile.Write(msg.Trim(), false);
                    }
                    else
                    {
                        var res_st = st_manager.GetSTNMEAData(msg);
                        if (res_st != null)
                        {
                            stNMEA.Add(res_st);
                        }
                        else
                        {
                            // Timeouts are checked here too (see SendCommand). A command past
                            // the window moves to processed with its response still null.
                            // Math.Abs counts a clock step backwards as age too.
                            for (var i = 0; i < sentCommands.Count; ++i)
                            {
                                if (Math.Abs((DateTime.Now -
                                    sentCommands[i].date_time).
                                        TotalMilliseconds) <
                                            ReadResponseTimeout_ms)
                                {
                                    // ParseDataResponse returns null when the line is not this
                                    // command's reply.
                                    var response =
                                        sentCommands[i].command.
                                            ParseDataResponse(msg);

                                    if (response != null)
                                    {
                                        sentCommands[i].response =
                                            response;

                                        processedCommands.Add(
                                            sentCommands[i]);
                                        sentCommands.RemoveAt(i);
                                    }
                                }
                                else
                                {
                                    processedCommands.Add(sentCommands[i]);
                                    sentCommands.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Отправка ST сообщений GNSS устройству.
        /// </summary>
        private void SendCommand()
        {
            try
            {
                lock (locker)
                {
                    // At most one command awaits a reply. The next queued one is written only
                    // after the pending one is answered or timed out. The timeout is checked
                    // here, whatever lines arrive.
                    if (sentCommands.Count > 0 && Math.Abs((DateTime.Now -
                        sentCommands[0].date_time).TotalMilliseconds) >=
                            ReadResponseTimeout_ms)
                    {
                        processedCommands.Add(sentCommands[0]);
                        sentCommands.RemoveAt(0);
                    }

                    if (sentCommands.Count == 0)
                    {
                        if (sendingsCommands.Count > 0)
                        {
                            // The time is reset after the write, so the reply timeout counts from
                            // sending rather than from queuing.
                            Write(sendingsCommands[0].command.message);
                            sendingsCommands[0].date_time = DateTime.Now;

                            // A command that needs no reply is dropped right after it is written
                            // and never reaches processedCommands. Only one command is written per
                            // call, so a run of such commands drains one per received chunk or per
                            // new enqueue.
                            if (sendingsCommands[0].is_need_response)
                            {
                                sentCommands.Add(sendingsCommands[0]);
                            }

                            sendingsCommands.RemoveAt(0);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Отправка данных GNSS устройству через последовательный порт.
        /// </summary>
        /// <param name="data_str">
        /// Строка, которую необходимо отправить.
        /// </param>
        private void Write(string data_str)
        {
            try
            {
                // WriteLine appends the port's NewLine, "\n" by default. Failures, including a
                // port already set to null by Close, are swallowed.
                port.WriteLine(data_str);
            }
            catch
            {
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Добавление команды ST NMEA, которую необходимо отправить GNSS
        /// устройству.
        /// </summary>
        /// <param name="cmd">
        /// Команда для добавления.
        /// </param>
        /// <param name="is_response_expected">
        /// Ожидать ли ответ от GNSS устройства на добавленную команду.
        /// </param>
        public void SendCommand(st_command cmd, bool is_response_expected)
        {
            var taken = false;
            try
            {
                // Enqueues and then tries to send at once. The private overload locks locker again
                // in the same thread, which Monitor allows, and it catches its own exceptions.
                Monitor.Enter(locker, ref taken);
                sendingsCommands.Add(new worker_command_data(cmd,
                    is_response_expected));
                SendCommand();
            }
            finally
            {
                if (taken) Monitor.Exit(locker);
            }
        }

        /// <summary>
        /// Получение данных, содержащихся в нити.
        /// </summary>
        public worker_report_data GetData()
        {
            // Swapping lists under the lock gives the caller lists the worker no longer touches,
            // and each item is returned exactly once. The lists are empty when nothing new
            // arrived; the result is null only if an exception occurs.
            worker_report_data res = null;
            try
            {
                List<nmea_data> gnssNMEACopy;
                List<st_data> stNMEACopy;
                List<worker_command_data> processedCommandsCopy;

                lock (locker)
                {
                    gnssNMEACopy = gnssNMEA;
                    gnssNMEA = new List<nmea_data>();

                    stNMEACopy = stNMEA;
                    stNMEA = new List<st_data>();

                    processedCommandsCopy = processedCommands;
                    processedCommands = new List<worker_command_data>();
                }

                res = new worker_report_data(gnssNMEACopy,
                    stNMEACopy, processedCommandsCopy);
            }
            catch
            {
            }

            return res;
        }
        #endregion
    }
}
