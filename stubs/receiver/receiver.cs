// Заглушка (stand-in) GNSS приемника: на машинах без приемника играет его роль на другом конце
// пары pty, созданной socat (см. run.sh). Повторяет по кругу файл NMEA (около десяти строк в
// секунду), пропуская сообщения, выключенные в параметре 201, и отвечает на команды $PSTM,
// которые посылает программа, в том виде, в каком их разбирают классы st_command_* из st_nmea.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace receiver
{
    static class receiver
    {
        #region Constants
        private const int LineInterval_ms = 100;

        /// <summary>
        /// Биты сообщений NMEA в параметре 201.
        /// </summary>
        private static readonly Dictionary<string, uint> MessageBits = new Dictionary<string, uint>
        {
            { "GGA", 0x1 }, { "GSA", 0x4 }, { "VTG", 0x10 }, { "RMC", 0x40 }, { "GSV", 0x80000 }, { "GLL", 0x100000 }
        };

        /// <summary>
        /// Начальные значения параметров: скорость порта NMEA (индекс в списке скоростей),
        /// включение систем и PPS, список сообщений, длительность и задержка импульса PPS.
        /// </summary>
        private static readonly Dictionary<int, string> DefaultParameters = new Dictionary<int, string>
        {
            { 102, "0A" }, { 200, "01630000" }, { 201, "00084355" }, { 301, "0.100000" }, { 302, "0.000000" }
        };
        #endregion

        #region Private Data Members
        private static Dictionary<int, string> parameters = new Dictionary<int, string>(DefaultParameters);
        private static int lineIndex = 0;
        private static Stream output;
        private static readonly object locker = new object();
        #endregion

        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("receiver <pty> <nmea file>");
                Environment.Exit(2);
            }

            var lines = File.ReadAllLines(args[1]);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            var input = new StreamReader(new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1), Encoding.ASCII);

            new Thread(() => Replay(lines)) { IsBackground = true }.Start();

            string command;
            while ((command = input.ReadLine()) != null)
            {
                command = command.Trim();
                if (command.StartsWith("$PSTM"))
                {
                    Console.WriteLine("<- " + command);
                    try
                    {
                        Answer(command);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex.Message);
                    }
                }
            }
        }

        #region Private Methods
        /// <summary>
        /// Повтор файла NMEA с начала по кругу.
        /// </summary>
        private static void Replay(string[] lines)
        {
            while (true)
            {
                string line;
                lock (locker)
                {
                    if (lineIndex >= lines.Length) lineIndex = 0;
                    line = lines[lineIndex++];
                }

                if (IsEnabled(line)) Send(line);
                Thread.Sleep(LineInterval_ms);
            }
        }

        /// <summary>
        /// Включено ли сообщение в параметре 201.
        /// </summary>
        private static bool IsEnabled(string line)
        {
            if (line.Length < 6) return false;
            uint bit;
            if (!MessageBits.TryGetValue(line.Substring(3, 3), out bit)) return true;
            lock (locker)
            {
                return (UInt32.Parse(parameters[201], NumberStyles.HexNumber) & bit) != 0;
            }
        }

        private static void Send(string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + Environment.NewLine);
            lock (output)
            {
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }

        /// <summary>
        /// Отправка ответа с контрольной суммой.
        /// </summary>
        private static void Reply(string body)
        {
            byte sum = 0;
            foreach (var b in Encoding.ASCII.GetBytes(body)) sum ^= b;
            Send("$" + body + "*" + sum.ToString("X2"));
        }

        /// <summary>
        /// Ответ на команду $PSTM.
        /// </summary>
        private static void Answer(string command)
        {
            var fields = command.TrimEnd('*').Split(',');
            var name = fields[0].Substring("$PSTM".Length);

            lock (locker)
            {
                switch (name)
                {
                    case "GETPAR":
                        var id = Int32.Parse(fields[1].Substring(1));
                        if (parameters.ContainsKey(id))
                            Reply("PSTMSETPAR," + fields[1] + "," + parameters[id]);
                        else
                            Reply("PSTMGETPARERROR");
                        break;

                    case "SETPAR":
                        SetParameter(Int32.Parse(fields[1].Substring(1)), fields[2], fields.Length > 3 ? fields[3] : "0");
                        Reply("PSTMSETPAROK," + fields[1]);
                        break;

                    case "SAVEPAR":
                        Reply("PSTMSAVEPAROK");
                        break;

                    case "RESTOREPAR":
                        parameters = new Dictionary<int, string>(DefaultParameters);
                        Reply("PSTMRESTOREPAROK");
                        break;

                    case "GETSWVER":
                        Send("$PSTMVER,RECEIVER_STUB_1.0,GCC,01152026,120000");
                        break;

                    case "HOT":
                    case "WARM":
                    case "COLD":
                    case "GPSRESET":
                    case "GPSRESTART":
                        // Приемник теряет решение: повтор начинается с первой строки
                        lineIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Запись параметра: 0 - перезапись, 1 - OR, 2 - сброс заданных бит.
        /// </summary>
        private static void SetParameter(int id, string value, string mode)
        {
            string old_value;
            if (mode == "0" || !parameters.TryGetValue(id, out old_value))
            {
                parameters[id] = value;
                return;
            }

            var old_bits = UInt32.Parse(old_value, NumberStyles.HexNumber);
            var bits = UInt32.Parse(value, NumberStyles.HexNumber);
            parameters[id] = (mode == "1" ? old_bits | bits : old_bits & ~bits).ToString("X8");
        }
        #endregion
    }
}
