using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace st_nmea
{
    /// <summary>
    /// Класс данных ST-NMEA
    /// </summary>
    public class st_data
    {
        /// <summary>
        /// Имя и тело ST-NMEA сообщения
        /// </summary>
        public readonly string message = null;
        /// <summary>
        /// Список элементов данных ST-NMEA сообщения
        /// </summary>
        public readonly string[] data_fields = null;

        /// <summary>
        /// Инициализация данных ST-NMEA
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data(string data_str)
            : this(data_str, true) { }

        /// <summary>
        /// Инициализация данных ST-NMEA
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        /// <param name="is_checksum">Наличие контрольной суммы</param>
        public st_data(string data_str, bool is_checksum)
        {
            try
            {
                // The message starts at the first "$PSTM". Any text in front of it, such as the
                // tail of an earlier message, is skipped.
                int begin_of_message = data_str.IndexOf(st_general.MessagePrefix);
                if (begin_of_message < 0)
                {
                    throw new Exception();
                }

                if (is_checksum)
                {
                    // Корректное сообщение имеет контрольную сумму
                    int end_of_message = data_str.IndexOf(st_general.ChecksumPrefix, begin_of_message);
                    if (end_of_message < 0)
                    {
                        throw new Exception();
                    }

                    // This needs ChecksumLength (two) characters after '*'. If fewer are present,
                    // Substring throws, and the failure is reported by the check below.
                    string checksum_hex_str = data_str.Substring(end_of_message + st_general.ChecksumPrefix.Length, st_general.ChecksumLength);
                    // The checksum covers only the text between '$' and '*', with both markers
                    // excluded. For example, a body "AB" gives 0x41 ^ 0x42 = 0x03, which must
                    // arrive as "*03".
                    string data_tag_str = data_str.Substring(begin_of_message + 1, end_of_message - (begin_of_message + 1));
                    // Hex digits are accepted in either case. Byte.Parse rejects anything that is
                    // not two hex digits, and that failure surfaces as the format error below.
                    byte checksum_val = Byte.Parse(checksum_hex_str, System.Globalization.NumberStyles.HexNumber);
                    byte checksum_calc_value = st_general.Checksum(data_tag_str);
                    if (checksum_val != checksum_calc_value)
                    {
                        throw new Exception();
                    }
                    // message runs from '$' through the two checksum digits. Anything after them,
                    // such as the line break, is left out.
                    message = data_str.Substring(begin_of_message, end_of_message + st_general.ChecksumPrefix.Length + st_general.ChecksumLength - begin_of_message);
                    // data_fields[0] keeps the full "$PSTM" + name, which is what the derived
                    // types compare against. The last field stops before '*', so it never contains
                    // the checksum.
                    data_fields = data_str.Substring(begin_of_message, end_of_message - begin_of_message).Split(st_general.DataPrefix.ToCharArray());
                }
                else
                {
                    // Without a checksum, the message ends at the first newline. If a "*hh" tail
                    // is present, it stays inside the last field.
                    int end_of_message = data_str.IndexOf(Environment.NewLine, begin_of_message);
                    if (end_of_message < 0)
                    {
                        throw new Exception();
                    }

                    message = data_str.Substring(begin_of_message, end_of_message - begin_of_message);
                    // An empty field between two commas becomes an empty string in the array. This
                    // is why the derived parsers test fields with IsNullOrEmpty.
                    data_fields = data_str.Substring(begin_of_message, end_of_message - begin_of_message).Split(st_general.DataPrefix.ToCharArray());
                }
            }
            catch
            {
            }

            // Every earlier failure ends up here, because the try block's exceptions are swallowed
            // and leave message or data_fields unset. Callers therefore get a single format error
            // whether the prefix, the '*', the newline or the checksum was missing.
            if (string.IsNullOrEmpty(message) || data_fields == null || data_fields.Length <= 0)
            {
                throw new Exception("Неверный формат ST-NMEA сообщения!");
            }
        }
    }

    /// <summary>
    /// Класс команд ST-NMEA
    /// </summary>
    public class st_command
    {
        // Маркер ответа на корректную команду
        public const string ValidResponseMarker = "OK";
        // Маркер ответа на некорректную команду
        public const string InvalidResponseMarker = "ERROR";

        // Название комманды
        protected string command_name;
        // Тело сообщения для отправки
        public string message
        {
            get
            {
                return full_message;
            }
        }
        // Полное сообщение
        protected string full_message = "";

        /// <summary>
        /// Конструктор объекта команды ST-NMEA
        /// </summary>
        /// <param name="_command_name">Название команды</param>
        public st_command(string _command_name)
        {
            command_name = _command_name;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>True - прием корректной команды, False - прием некорректной команды</returns>
        public bool ParseResponse(string response_str)
        {
            bool ret = false;

            try
            {
                // This is a plain substring test for "$PSTM" + name + "OK", with no checksum
                // check. A null response gives false.
                ret = response_str.Contains(st_general.MessagePrefix + command_name + ValidResponseMarker);
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Анализ сообщения-ответа, получаемого при отправке пользователем входной команды
        /// </summary>
        /// <param name="response_str">Строка ST-NMEA сообщения-ответа</param>
        /// <returns>Объект со всем данными контрольного ответа</returns>
        public virtual object ParseDataResponse(string response_str)
        {
            object ret = null;
            return ret;
        }

        /// <summary>
        /// Возвращает данные ST-NMEA сообщения-ответа на команду, часть сообщения после имени команды до '*' (например OK)
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>Данные ST-NMEA сообщения</returns>
        public string GetBody(string response_str)
        {
            string ret = null;
            try
            {
                int search_index = 0;
                // This tries every occurrence of "$PSTM" + command_name in turn. The first one
                // with a matching checksum gives the body, so an echo or a corrupted copy earlier
                // in the buffer is passed over.
                while ((search_index = response_str.IndexOf(st_general.MessagePrefix + command_name, search_index)) >= 0)
                {
                    int end_of_message = response_str.IndexOf(st_general.ChecksumPrefix, search_index);
                    // An occurrence with no '*' after it is skipped instead of ending the search.
                    if (end_of_message >= 0)
                    {
                        string data_tag_str = response_str.Substring(search_index + 1, end_of_message - (search_index + 1));
                        string checksum_hex_str = response_str.Substring(end_of_message + st_general.ChecksumPrefix.Length, st_general.ChecksumLength);

                        byte checksum_val = Byte.Parse(checksum_hex_str, System.Globalization.NumberStyles.HexNumber);
                        byte checksum_calc_value = st_general.Checksum(data_tag_str);
                        if (checksum_val == checksum_calc_value)
                        {
                            // data_tag_str starts after '$', so the '$' is also dropped from the
                            // prefix before its length is cut off. For example,
                            // "$PSTMSETPAROK,1201,5*hh" gives the body "OK,1201,5".
                            ret = data_tag_str.Substring((st_general.MessagePrefix.Substring(1) + command_name).Length);
                            break;
                        }
                    }
                    // Advancing by one moves the search past the current match, so the same
                    // occurrence is never tested twice and the loop ends.
                    search_index++;
                }
            }
            catch
            {
            }

            // The result is null when no occurrence has a valid checksum, or when response_str is
            // null, because the NullReferenceException is caught above.
            return ret;
        }

        /// <summary>
        /// Проверка ответа на корректность вхождений
        /// </summary>
        /// <param name="response_str">Строка ответа на входную команду</param>
        /// <returns>True - ответ корректный, false - некорректный</returns>
        public bool IsValidDataResponse(string response_str)
        {
            bool ret = false;
            try
            {
                string body = GetBody(response_str);
                if (!string.IsNullOrEmpty(body))
                {
                    // The response counts as valid only when the checksummed body begins with
                    // "OK", for example "OK,…". A body that only contains "OK" further along does
                    // not count.
                    ret = body.IndexOf(ValidResponseMarker) == 0;
                }
            }
            catch
            {
            }

            return ret;
        }
    }

    /// <summary>
    /// Store ALMANAC in NVM $PSTMNVMSWAP
    /// </summary>
    public class st_command_nvmswap : st_command
    {
        /// <summary>
        /// Хранение альманаха в NVM
        /// </summary>
        public st_command_nvmswap() :
            base("NVMSWAP")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Request RTC raw data, date and status $PSTMGETRTCTIME
    /// </summary>
    public class st_command_getrtctime : st_command
    {
        /// <summary>
        /// Запрос состояния часов реального времени
        /// </summary>
        public st_command_getrtctime() : base("GETRTCTIME")
        {
            full_message = st_general.MessagePrefix + command_name + st_general.DataPrefix + Environment.NewLine;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>Дата, время и состояние часов реального времени</returns>
        public override object ParseDataResponse(string response_str)
        {
            object ret = null;
            try
            {
                string body = GetBody(response_str);
                if (!string.IsNullOrEmpty(body))
                {
                    // The body fields are time, date, RTC status and validity, in that order. A
                    // shorter body makes the indexing throw, and the result is then null.
                    string[] time_data_fields = body.Split(st_general.DataPrefix.ToCharArray());

                    // The time and date fields are joined before parsing, so the time must have
                    // exactly two fractional digits and the date must be ddMMyy. For example,
                    // "123456.78" + "010120" becomes "123456.78010120".
                    ret = new st_command_rtc_response_data(
                        DateTime.ParseExact(time_data_fields[0] + time_data_fields[1], "HHmmss.ffddMMyy", System.Globalization.CultureInfo.InvariantCulture),
                        (st_command_rtc_response_data.RTSStatus)int.Parse(time_data_fields[2]),
                        (st_command_rtc_response_data.TimeValidity)int.Parse(time_data_fields[3]));
                }
            }
            catch
            {
            }

            return ret;
        }
    };

    /// <summary>
    /// Send raw ephemeris data $PSTMEPHEM,<sv>,<len>,<data>
    /// </summary>
    public class st_command_ephem : st_command
    {
        /// <summary>
        /// Номер спутника
        /// </summary>
        public readonly int sattelite_id;
        /// <summary>
        /// Массив байт данных спутника
        /// </summary>
        public readonly byte[] data;

        /// <summary>
        /// Отсылка сырых данные эфимерид указанного спутника
        /// </summary>
        /// <param name="_sattelite_id">Номер спутника</param>
        /// <param name="_data">Данные</param>
        public st_command_ephem(int _sattelite_id, byte[] _data) :
            base("EPHEM")
        {
            sattelite_id = _sattelite_id;
            data = _data;
            // The byte count sent is data.Length, followed by the bytes as uppercase hex. For
            // example, {0x0A, 0xFF} goes out as ",2,0AFF". A null array makes the data.Length
            // access throw a NullReferenceException from this constructor.
            full_message = st_general.MessagePrefix + command_name
                + st_general.DataPrefix + sattelite_id.ToString()
                + st_general.DataPrefix + data.Length.ToString()
                + st_general.DataPrefix + st_general.ToHexString(data);
            // The checksum is taken over everything after '$' and is written as two uppercase hex
            // digits, to match the form that st_data checks on input.
            full_message += st_general.ChecksumPrefix + st_general.Checksum(full_message.Substring(1)).ToString("X2")
                + Environment.NewLine;
        }
    };

    /// <summary>
    /// Clear almanac $PSTMCLRALMS
    /// </summary>
    public class st_command_clralms : st_command
    {
        /// <summary>
        /// Очистка альманаха
        /// </summary>
        public st_command_clralms() :
            base("CLRALMS")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// SBAS Receiver channel information
    /// </summary>
    public class st_data_sbas : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMSBAS
        /// </summary>
        public const string MessageName = "SBAS";

        /// <summary>
        /// Спутник используется для определения местоположения
        /// </summary>
        public readonly bool sbas_used;
        /// <summary>
        /// Состояние отслеживания спутника
        /// </summary>
        public readonly bool sbas_tracked;
        /// <summary>
        /// Номер SBAS спутника
        /// </summary>
        public readonly int sbas_sattelite_id;
        /// <summary>
        /// Угол возвышения SBAS спутника
        /// </summary>
        public readonly int sbas_sattelite_elevation;
        /// <summary>
        /// Азимут SBAS спутника
        /// </summary>
        public readonly int sbas_sattelite_azimuth;
        /// <summary>
        /// Мощность сигнала SBAS
        /// </summary>
        public readonly int sbas_sattelite_signal_strength;

        /// <summary>
        /// Input: SBAS receiver channel information
        /// Output: $PSTMSBAS,<sbas_used>,<sbas_tracked>,<sbas_svid>,<elev>,<az>,<snr>
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_sbas(string data_str) :
            base(data_str)
        {
            try
            {
                // The name must match exactly, so a longer name that merely starts with
                // "$PSTMSBAS" is rejected here.
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }
                // Only "1" counts as true. Any other text, including an empty field, gives false.
                sbas_used = (data_fields[1] == "1");
                sbas_tracked = (data_fields[2] == "1");
                // Fields 3–6 must all be integers. A missing one throws an
                // IndexOutOfRangeException, which is reported as a SBAS format error.
                sbas_sattelite_id = int.Parse(data_fields[3]);
                sbas_sattelite_elevation = int.Parse(data_fields[4]);
                sbas_sattelite_azimuth = int.Parse(data_fields[5]);
                sbas_sattelite_signal_strength = int.Parse(data_fields[6]);
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Position algorithm $PSTMPA
    /// </summary>
    internal class st_data_pa : st_data
    {
        /// <summary>
        /// Алгоритм расчета местоположения
        /// </summary>
        public enum PositionAlgorithmType
        {
            none = 0,           // неопределено
            lms = 1,            // метод наименьших квадратов
            kalman_filter = 2   // фильтр Калмана
        };

        /// <summary>
        /// Условное имя сообщения $PSTMPA
        /// </summary>
        public const string MessageName = "PA";

        /// <summary>
        /// Тип алгоритма расчета местоположения
        /// </summary>
        public readonly PositionAlgorithmType algorithm_type;
        /// <summary>
        /// Период интегрирования в Фильтре Калмана (значение лежит в диапазоне 0-30000 мс)
        /// </summary>
        public readonly int time_period;

        /// <summary>
        /// Input: position solution algorithm
        /// Output: $PSTMPA,<al_type>,<al_par>
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_pa(string data_str) :
            base(data_str, false)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }
                try
                {
                    // Trim allows spaces around the code. Any code other than "LS" or "KF" gives
                    // none instead of a format error.
                    switch (data_fields[1].Trim())
                    {
                        case "LS":
                            algorithm_type = PositionAlgorithmType.lms;
                            break;
                        case "KF":
                            algorithm_type = PositionAlgorithmType.kalman_filter;
                            break;
                        default:
                            algorithm_type = PositionAlgorithmType.none;
                            break;
                    };
                }
                catch
                {
                    algorithm_type = PositionAlgorithmType.none;
                }
                // time_period is required. A missing or non-numeric field fails the whole message.
                time_period = int.Parse(data_fields[2]);
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Clear RTC time validity flag $PSTMTIMEINV
    /// </summary>
    public class st_command_timeinv : st_command
    {
        /// <summary>
        /// Очистка флага о состоятетельности данных о времени
        /// </summary>
        public st_command_timeinv() :
            base("TIMEINV")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Данные о текущем алгоритме расчета местоположения
    /// </summary>
    public class st_command_algorithm_response_data
    {
        /// <summary>
        /// Тип алгоритма расчета местоположения
        /// </summary>
        public readonly int algorithm_type;
        /// <summary>
        /// Статус алгоритма
        /// </summary>
        public readonly int algorithm_status;

        /// <summary>
        /// Данные о текущем алгоритме расчета местоположения
        /// </summary>
        public st_command_algorithm_response_data(int _algorithm_type, int _algorithm_status)
        {
            algorithm_type = _algorithm_type;
            algorithm_status = _algorithm_status;
        }
    };

    /// <summary>
    /// RF Test data
    /// </summary>
    public class st_data_testrf : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMTESTRF
        /// </summary>
        public const string MessageName = "TESTRF";

        /// <summary>
        /// Номер спутника для приёма сигнала
        /// </summary>
        public readonly int number;
        /// <summary>
        /// Проверка девиации фазы (результат в дБГц)
        /// </summary>
        public readonly int phase_noise;
        /// <summary>
        /// Проверка сдвига частоты (результат в дБГц)
        /// </summary>
        public readonly int frequency;
        /// <summary>
        /// Проверка соотношения сигнал/шум (результат в дБГц)
        /// </summary>
        public readonly int carrier_to_noice_raito;

        /// <summary>
        /// Input: RF Test data
        /// Output: $PSTMTESTRF,<number>,<phase_noise>,<frequency>,<carrier_to_noice_ratio>
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_testrf(string data_str) :
            base(data_str)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }
                // All four values are required integers at fields 1–4.
                number = int.Parse(data_fields[1]);
                phase_noise = int.Parse(data_fields[2]);
                frequency = int.Parse(data_fields[3]);
                carrier_to_noice_raito = int.Parse(data_fields[4]);
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Differential corrections
    /// </summary>
    public class st_data_diff : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMDIFF
        /// </summary>
        public const string MessageName = "DIFF";

        /// <summary>
        /// Кол-во видимых спутников
        /// </summary>
        public readonly int visible_sattelites_number;
        /// <summary>
        /// Кол-во корректированых спутников
        /// </summary>
        public readonly int corrected_sattelites_number;
        /// <summary>
        /// Данные коррекции спутников
        /// </summary>
        public readonly st_data_diff_correction_data[] data;
        /// <summary>
        /// Индекс первой ячейки информации о спутнике в массиве ST-NMEA сообщения $PSTMDIFF
        /// </summary>
        private const int DataOffset = 3;
        /// <summary>
        /// Размер ячейки в массиве ST-NMEA сообщения $PSTMDIFF для хранения информации об одном спутнике
        /// </summary>
        private const int DataSize = 2;

        /// <summary>
        /// Input:
        /// Применяется только в том случае, если ведется коррекция. Иначе команда игнорируется.
        /// Данные, которые сообщает команда, позволят определить, какие спутники вышли из зоны видимости, а также кол-во корректированных спутников.
        /// Output: $PSTMDIFF,<num_svs>,<num_corr>,<id1>,<corr1>,<id2>,<corr2>,...*<chksumm> id<N> – ID спутника corr<N> – Поправка для спутника id<N> (м)
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_diff(string data_str) :
            base(data_str)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }

                // Both counts are parsed as given and are not compared with the number of pairs
                // actually found.
                visible_sattelites_number = int.Parse(data_fields[1]);
                corrected_sattelites_number = int.Parse(data_fields[2]);
                List<st_data_diff_correction_data> data_tmp = new List<st_data_diff_correction_data>();
                // Pairs of id and correction start at field 3. The bound i <= Length - 2 keeps i +
                // 1 inside the array, so an unpaired trailing field is ignored. For example, 7
                // fields give pairs at 3 and 5.
                for (int i = DataOffset; i <= data_fields.Length - DataSize; i += DataSize)
                {
                    // Pairs with an empty id or an empty correction are skipped instead of failing
                    // the whole message.
                    if (!string.IsNullOrEmpty(data_fields[i]) && !string.IsNullOrEmpty(data_fields[i + 1]))
                    {
                        int id = int.Parse(data_fields[i]);
                        // The same separator swap as elsewhere lets "1.5" parse under a culture
                        // that uses ','.
                        double correction = double.Parse(data_fields[i + 1].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        data_tmp.Add(new st_data_diff_correction_data(id, correction));
                    }
                }
                data = data_tmp.ToArray();
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Set parameter $PSTMSETPAR<b><aa>,<val>,<st>
    /// </summary>
    public class st_command_setpar : st_command
    {
        /// <summary>
        /// Параметр команды
        /// </summary>
        public readonly st_command_parameter_value parameter_value;

        /// <summary>
        /// Установка параметра
        /// </summary>
        /// <param name="_parameter_value">Параметр</param>
        public st_command_setpar(st_command_parameter_value _parameter_value) : base("SETPAR")
        {
            parameter_value = _parameter_value;
            // The configuration block digit and the three-digit parameter id are written together
            // as one field. For example, block 1 with id 201 gives ",1201", and id 5 gives "005".
            full_message = st_general.MessagePrefix + command_name
                + st_general.DataPrefix + ((int)parameter_value.configuration_block).ToString()
                + parameter_value.parameter_id.ToString("000") + st_general.DataPrefix
                + parameter_value.parameter_value + st_general.DataPrefix + ((int)parameter_value.mode).ToString()
                + st_general.ChecksumPrefix + Environment.NewLine;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>Установленный параметр</returns>
        public override object ParseDataResponse(string response_str)
        {
            object ret = null;
            try
            {
                string body = GetBody(response_str);
                if (!string.IsNullOrEmpty(body))
                {
                    string[] rx_fields = body.Split(st_general.DataPrefix.ToCharArray());
                    // Data is parsed only when the first body field is exactly "OK". An "ERROR"
                    // reply returns null.
                    if (rx_fields[0] == ValidResponseMarker)
                    {
                        // This splits the echoed id the same way it was built. The first character
                        // is the block and the rest is the id, so "1201" gives block 1 and id 201.
                        ret = new st_command_parameter((st_command_parameter.ConfigurationBlock)int.Parse(rx_fields[1].Substring(0, 1)), int.Parse(rx_fields[1].Substring(1)));
                    }
                }
            }
            catch
            {
            }

            return ret;
        }
    };

    /// <summary>
    /// Reset receiver $PSTMGPSRESTART
    /// </summary>
    public class st_command_gpsrestart : st_command
    {
        /// <summary>
        /// Перезапуск GPS
        /// </summary>
        public st_command_gpsrestart() :
            base("GPSRESTART")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Версия программного обеспечения
    /// </summary>
    public class st_command_software_version
    {
        /// <summary>
        /// Версия библиотеки
        /// </summary>
        public readonly string library_version;
        /// <summary>
        /// Тип используемого комплилятора
        /// </summary>
        public readonly string compiler_type;
        /// <summary>
        /// Дата и время компиляции библиотеки
        /// </summary>
        public readonly DateTime comlpile_date_time;

        /// <summary>
        /// Create firmware version data
        /// </summary>
        /// <param name="_library_version">Версия библиотеки</param>
        /// <param name="_compiler_type">Тип компилятора</param>
        /// <param name="_comlpile_date_time">Дата и время компиляции библиотеки</param>
        public st_command_software_version(string _library_version, string _compiler_type, DateTime _comlpile_date_time)
        {
            library_version = _library_version;
            compiler_type = _compiler_type;
            comlpile_date_time = _comlpile_date_time;
        }
    };

    /// <summary>
    /// Raw tracking data $PSTMTS
    /// </summary>
    public class st_data_ts : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMTS
        /// </summary>
        public const string MessageName = "TS";

        /// <summary>
        /// Флаг, показывающий, что имеются корректные данные об отследиваемом спутнике.
        /// </summary>
        public readonly bool dsp_data_avaliable;
        /// <summary>
        /// Номер спутника
        /// </summary>
        public readonly int sattelite_number;
        /// <summary>
        /// Расчетное время одного периода С/А кода
        /// </summary>
        public readonly double pseudo_range;
        /// <summary>
        /// Частота сигнала спутника
        /// </summary>
        public readonly double sattelite_tracking_frequency;
        /// <summary>
        /// Флаг установки споянного состояния фазы
        /// </summary>
        public readonly bool preamble_locked;
        /// <summary>
        /// Отношение сигнал/шум в дБ*Гц
        /// </summary>
        public readonly int sattelite_carrier_to_noice_raito;
        /// <summary>
        /// Время циклического отслеживания спутника
        /// </summary>
        public readonly int track_time_of_sattelite;
        /// <summary>
        /// Признак наличия данных со спутника
        /// </summary>
        public readonly bool sattelite_data_avaliable;
        /// <summary>
        /// Координата х в системе WGS-84
        /// </summary>
        public readonly double sattelite_position_x;
        /// <summary>
        /// Координата у в системе WGS-84
        /// </summary>
        public readonly double sattelite_position_y;
        /// <summary>
        /// Координата z в системе WGS-84
        /// </summary>
        public readonly double sattelite_position_z;
        /// <summary>
        /// Пространственная скорость v x
        /// </summary>
        public readonly double sattelite_velocity_x;
        /// <summary>
        /// Пространственная скорость v y
        /// </summary>
        public readonly double sattelite_velocity_y;
        /// <summary>
        /// Пространственная скорость v z
        /// </summary>
        public readonly double sattelite_velocity_z;
        /// <summary>
        /// Коррекция дальности до спутников из-за неравномерности движения орбиты
        /// </summary>
        public readonly double sattelite_range_correction;
        /// <summary>
        /// Задержка сигнала в ионосфере и тропосфере
        /// </summary>
        public readonly double atmospheric_correction;
        /// <summary>
        /// Флаг, показывающий, что получены дифференциальные данные DGPS
        /// </summary>
        public readonly bool differential_data_avaliable;
        /// <summary>
        /// Дифференциальная коррекция для измерений дальности
        /// </summary>
        public readonly double differential_range_correction;
        /// <summary>
        /// Дифференциальная коррекция для измерений скорости
        /// </summary>
        public readonly double differential_range_rate_correction;
        /// <summary>
        /// Флаг использования эфемеридных данных на базе вычисленных предсказанных данных спутника
        /// </summary>
        public readonly bool prediction_avaliable;
        /// <summary>
        /// Возраст предсказанной эфемериды (в часах), = -1, если недоступны предсказанные данные
        /// </summary>
        public readonly int age_of_predicted_ephimeris;
        /// <summary>
        /// Номер спутника, используемого для предсказания данных спутника
        /// </summary>
        public readonly int number_of_sattelites_used_for_prediction;
        /// <summary>
        /// Временная дистанция эфемериди
        /// </summary>
        public readonly int time_distance_of_ephimeris;

        /// <summary>
        /// Input: raw tracking data
        /// Output: $PSTMTS,<dsp_dat>,<sv_id>,<psr>,<freq>,<plf>,<cn0>,<ttim>,<sat_dat>,...
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_ts(string data_str) :
            base(data_str, false)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }
                // Fields 1–19 are mandatory. Any missing or malformed one fails the whole message,
                // while fields 20–23 are optional.
                dsp_data_avaliable = (data_fields[1] == "1");
                sattelite_number = int.Parse(data_fields[2]);
                pseudo_range = double.Parse(data_fields[3].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_tracking_frequency = double.Parse(data_fields[4].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                preamble_locked = (data_fields[5] == "1");
                sattelite_carrier_to_noice_raito = int.Parse(data_fields[6]);
                track_time_of_sattelite = int.Parse(data_fields[7]);
                sattelite_data_avaliable = (data_fields[8] == "1");
                sattelite_position_x = double.Parse(data_fields[9].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_position_y = double.Parse(data_fields[10].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_position_z = double.Parse(data_fields[11].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_velocity_x = double.Parse(data_fields[12].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_velocity_y = double.Parse(data_fields[13].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_velocity_z = double.Parse(data_fields[14].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_range_correction = double.Parse(data_fields[15].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                atmospheric_correction = double.Parse(data_fields[16].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                differential_data_avaliable = (data_fields[17] == "1");
                differential_range_correction = double.Parse(data_fields[18].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                differential_range_rate_correction = double.Parse(data_fields[19].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                // Fields 20 onward may be absent or empty. In that case the prediction flag is
                // false.
                if (data_fields.Length > 20 && !string.IsNullOrEmpty(data_fields[20]))
                {
                    prediction_avaliable = (data_fields[20] == "1");
                }
                else
                {
                    prediction_avaliable = false;
                }
                if (data_fields.Length > 21 && !string.IsNullOrEmpty(data_fields[21]))
                {
                    age_of_predicted_ephimeris = int.Parse(data_fields[21]);
                }
                else
                {
                    // -1 marks the age of predicted ephemeris as unavailable.
                    age_of_predicted_ephimeris = -1;
                }
                if (data_fields.Length > 22 && !string.IsNullOrEmpty(data_fields[22]))
                {
                    number_of_sattelites_used_for_prediction = int.Parse(data_fields[22]);
                }
                else
                {
                    number_of_sattelites_used_for_prediction = -1;
                }
                if (data_fields.Length > 23 && !string.IsNullOrEmpty(data_fields[23]))
                {
                    time_distance_of_ephimeris = int.Parse(data_fields[23]);
                }
                else
                {
                    time_distance_of_ephimeris = -1;
                }
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Residuals
    /// Расчетная ошибка Pseudorange residual for TS tracked SVs
    /// </summary>
    public class st_data_pres : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMPRES
        /// </summary>
        public const string MessageName = "PRES";

        /// <summary>
        /// Остаточная ошибка Pseudorange residual for TS tracked SVs после вычислений
        /// </summary>
        public readonly st_data_pres_residual_data[] data;
        /// <summary>
        /// Индекс первой ячейки информации о ошибках в массиве ST-NMEA сообщения $PSTMPRES
        /// </summary>
        private const int DataOffset = 1;
        /// <summary>
        /// Размер ячейки в массиве ST-NMEA сообщения $PSTMPRES для хранения информации об одном спутнике
        /// </summary>
        private const int DataSize = 2;

        /// <summary>
        /// Данные расчетных ошибок (Residual file)
        /// Output: $PSTMPRES,<pos_res>,<tracked_sv_pres>,...*<chksumm>
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_pres(string data_str) :
            base(data_str)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }

                List<st_data_pres_residual_data> data_tmp = new List<st_data_pres_residual_data>();
                // Residual pairs start at field 1. As in DIFF, a trailing field with no partner is
                // ignored, and empty pairs are skipped.
                for (int i = DataOffset; i <= data_fields.Length - DataSize; i += DataSize)
                {
                    if (!string.IsNullOrEmpty(data_fields[i]) && !string.IsNullOrEmpty(data_fields[i + 1]))
                    {
                        double residual = double.Parse(data_fields[i].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        double tracked_residual = double.Parse(data_fields[i + 1].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        data_tmp.Add(new st_data_pres_residual_data(residual, tracked_residual));
                    }
                }
                data = data_tmp.ToArray();
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Данные спутника в памяти ГНСС
    /// </summary>
    public class st_data_agps_sattelite_data
    {
        /// <summary>
        /// Значение (длина) данных об эфемеридах спутника вышли за допустимые рамки
        /// </summary>
        public const int EphimerisAgeInvalidValue = -1;
        /// <summary>
        /// Коэффициент получения номера спутника
        /// </summary>
        private const int SatteliteNumberMask = 32;

        /// <summary>
        /// Номер спутника
        /// </summary>
        public readonly int sattelite_number;
        /// <summary>
        /// Возраст данных об эфемеридах спутника
        /// </summary>
        public readonly int ephimeris_age;

        /// <summary>
        /// Данные спутника в памяти ГНСС
        /// </summary>
        /// <param name="raw_data">Данные содержащие номер спутника и возраст данных об эфемеридах</param>
        public st_data_agps_sattelite_data(int raw_data)
        {
            // raw_data packs age * 32 + number. For example, 100 gives satellite 4 with age 3.
            sattelite_number = raw_data % SatteliteNumberMask;
            ephimeris_age = raw_data / SatteliteNumberMask;
            // An age of 0 is treated the same as unavailable and is stored as -1, which equals
            // EphimerisAgeInvalidValue.
            if (ephimeris_age <= 0)
            {
                ephimeris_age = -1;
            }
        }
    };

    /// <summary>
    /// Force SBAS satellite $PSTMSBASSAT
    /// </summary>
    public class st_command_sbassat : st_command
    {
        /// <summary>
        /// Минимальный PRN SBAS спутника
        /// </summary>
        public const int SatteliteMinPRN = 120;
        /// <summary>
        /// Максимальный PRN SBAS спутника
        /// </summary>
        public const int SatteliteMaxPRN = 138;

        /// <summary>
        /// PRN код спутника
        /// </summary>
        public readonly int sattelite_prn;

        /// <summary>
        /// Принудительная установка SBAS спутника
        /// </summary>
        /// <param name="_sattelite_prn">PRN код спутника</param>
        public st_command_sbassat(int _sattelite_prn) :
            base("SBASSAT")
        {
            // 0 is accepted alongside the 120–138 range. Any other value throws before a message
            // is built, so an instance always holds a value in that set.
            if (_sattelite_prn != 0 && (_sattelite_prn < SatteliteMinPRN || _sattelite_prn > SatteliteMaxPRN))
            {
                throw new Exception("Неверное значение входного параметра для команды: " + st_general.MessagePrefix + command_name + "!");
            }

            sattelite_prn = _sattelite_prn;
            // The PRN is zero-padded to three digits, so 0 is sent as "000" and 120 as "120".
            full_message = st_general.MessagePrefix + command_name + st_general.DataPrefix
                + sattelite_prn.ToString("000") + Environment.NewLine;
        }
    };

    /// <summary>
    /// Request receiver go to hot start but doesn't erase stored data $PSTMHOT
    /// </summary>
    public class st_command_hot : st_command
    {
        /// <summary>
        /// Горячий старт
        /// </summary>
        public st_command_hot() :
            base("HOT")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Read current PA algorithm $PSTMGETALGO
    /// </summary>
    public class st_command_getalgo : st_command
    {
        /// <summary>
        /// Тип алгоритма расчета местоположения
        /// </summary>
        public readonly int algorithm_type;

        /// <summary>
        /// Запрос о текущем типе алгоритма расчета местоположения
        /// </summary>
        public st_command_getalgo(int _algorithm_type) :
            base("GETALGO")
        {
            algorithm_type = _algorithm_type;
            // The algorithm type is sent as a plain decimal field after the command name.
            full_message = st_general.MessagePrefix + command_name + st_general.DataPrefix + algorithm_type.ToString() + Environment.NewLine;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>Данные о текущем алгоритме расчета местоположения</returns>
        public override object ParseDataResponse(string response_str)
        {
            object ret = null;
            try
            {
                string body = GetBody(response_str);
                if (!string.IsNullOrEmpty(body))
                {
                    string[] rx_fields = body.Split(st_general.DataPrefix.ToCharArray());
                    if (rx_fields[0] == ValidResponseMarker)
                    {
                        // The reply must hold "OK", then the type, then the status. A missing or
                        // non-numeric field gives null.
                        ret = new st_command_algorithm_response_data(int.Parse(rx_fields[1]), int.Parse(rx_fields[2]));
                    }
                }
            }
            catch
            {
            }

            return ret;
        }
    };

    /// <summary>
    /// Данные PSTM SBAS корректировки
    /// </summary>
    public class st_data_sbascorr_correction_data
    {
        /// <summary>
        /// Номер SBAS спутника
        /// </summary>
        public readonly int sattelite_number;
        /// <summary>
        /// Точные данные корректировки по каждому спутнику
        /// </summary>
        public readonly double total_correction;
        /// <summary>
        /// Точные данные корректировки по каждому спутнику (только UDRE user differential range error)
        /// </summary>
        public readonly double contribution;
        /// <summary>
        /// Данные корректировки ионосферы 
        /// </summary>
        public readonly double ionosphere_contribution;
        /// <summary>
        /// Данные корректировки тропосферы 
        /// </summary>
        public readonly double troposphere_contribution;

        /// <summary>
        /// PSTM SBAS correction data
        /// </summary>
        /// <param name="_sattelite_number">Номер SBAS спутника</param>
        /// <param name="_total_correction">Точные данные корректировки по каждому спутнику</param>
        /// <param name="_contribution">Точные данные корректировки по каждому спутнику (только UDRE user differential range error)</param>
        /// <param name="_ionosphere_contribution">Данные корректировки ионосферы</param>
        /// <param name="_troposphere_contribution">Данные корректировки тропосферы</param>
        public st_data_sbascorr_correction_data(int _sattelite_number, double _total_correction, double _contribution,
            double _ionosphere_contribution, double _troposphere_contribution)
        {
            sattelite_number = _sattelite_number;
            total_correction = _total_correction;
            contribution = _contribution;
            ionosphere_contribution = _ionosphere_contribution;
            troposphere_contribution = _troposphere_contribution;
        }
    };

    /// <summary>
    /// Данные спутника
    /// </summary>
    public class st_data_rf_sattelite_data
    {
        /// <summary>
        /// Номер спутника для приёма сигнала
        /// </summary>
        public readonly int number;
        /// <summary>
        /// Проверка девиации фазы (результат в дБГц)
        /// </summary>
        public readonly int phase_noise;
        /// <summary>
        /// Проверка сдвига частоты (результат в дБГц)
        /// </summary>
        public readonly int frequency;
        /// <summary>
        /// Проверка соотношения сигнал/шум (результат в дБГц)
        /// </summary>
        public readonly int carrier_to_noice_raito;

        /// <summary>
        /// Данные спутника
        /// </summary>
        public st_data_rf_sattelite_data(int _number, int _phase_noise, int _frequency, int _carrier_to_noice_raito)
        {
            number = _number;
            phase_noise = _phase_noise;
            frequency = _frequency;
            carrier_to_noice_raito = _carrier_to_noice_raito;
        }
    };

    /// <summary>
    /// 2D fix mode on/off $PSTM2DFIXONOFF
    /// </summary>
    public class st_command_2dfixonoff : st_command
    {
        /// <summary>
        /// Флаг включения 2D Fix режима
        /// </summary>
        public readonly bool enable;

        /// <summary>
        /// Enable/disable 2D Fix mode altitude forcing
        /// </summary>
        /// <param name="_enable">Флаг включения/выключения 2D Fix режима</param>
        public st_command_2dfixonoff(bool _enable) :
            base("2DFIXONOFF")
        {
            enable = _enable;
            // The flag travels as "1" or "0".
            full_message = st_general.MessagePrefix + command_name + st_general.DataPrefix + (enable ? "1" : "0") + Environment.NewLine;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>True - 2D Fix режим включен, False - выключен, null - ответ не получен</returns>
        public override object ParseDataResponse(string response_str)
        {
            object ret = null;

            try
            {
                // The reply is recognised by "$PSTM2DFIXENABLED" or "$PSTM2DFIXDISABLED", not by
                // the command name. If neither is present, null means that no answer was seen.
                if (response_str.Contains(st_general.MessagePrefix + "2DFIX" + "ENABLED"))
                {
                    ret = true;
                }
                else if (response_str.Contains(st_general.MessagePrefix + "2DFIX" + "DISABLED"))
                {
                    ret = false;
                }
            }
            catch
            {
            }

            return ret;
        }
    };

    /// <summary>
    /// Значение широты или долготы
    /// </summary>
    public class lat_lon_value
    {
        /// <summary>
        /// Количество символов целой части минут
        /// </summary>
        public const int MinutesSymbolNumber = 2;

        /// <summary>
        /// Градусы
        /// </summary>
        public readonly int degree;
        /// <summary>
        /// Минуты
        /// </summary>
        public readonly double minutes;
        /// <summary>
        /// Строковое значение
        /// </summary>
        public readonly string value_str;

        /// <summary>
        /// Разбор значения широты или долготы из строки
        /// </summary>
        /// <param name="_lat_lon_val">Строка значения</param>
        public lat_lon_value(string _lat_lon_val)
        {
            try
            {
                int separator_index = _lat_lon_val.IndexOf(st_general.DecimalSeparator);
                if (separator_index < 0)
                {
                    throw new Exception();
                }
                // The two digits just before '.' are whole minutes, and everything in front of
                // them is degrees. For example, "5530.1234" gives 55 degrees and 30.1234 minutes,
                // and "530.5" gives 5 degrees and 30.5 minutes.
                int minutes_index = separator_index - MinutesSymbolNumber;
                // At least two digits must come before '.'. Otherwise there would be no
                // whole-minutes part.
                if (minutes_index < 0)
                {
                    throw new Exception();
                }
                value_str = _lat_lon_val;
                degree = int.Parse(_lat_lon_val.Substring(0, minutes_index));
                // The '.' is swapped for the current culture's separator because double.Parse uses
                // the current culture here. Without the swap, "30.1234" would fail or misread on a
                // system that uses ','.
                minutes = double.Parse(_lat_lon_val.Substring(minutes_index).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            }
            catch
            {
                throw new Exception("Неверный формат входных данных параметра широты или долготы!");
            }
        }

        /// <summary>
        /// Создание значения широты или долготы из градусов и минут
        /// </summary>
        /// <param name="_degree">Градусы</param>
        /// <param name="_minutes">Минуты</param>
        public lat_lon_value(int _degree, double _minutes)
        {
            degree = _degree;
            minutes = _minutes;
            // Minutes are written with two integer and three fraction digits in invariant form.
            // For example, 55 and 5.25 give "5505.250", which the string constructor reads back as
            // the same degrees and minutes.
            value_str = degree.ToString() + minutes.ToString("00.000", System.Globalization.CultureInfo.InvariantCulture);
        }
    };

    /// <summary>
    /// Data to process at EPHEM $PSTMEPH
    /// </summary>
    internal class st_data_eph : st_data
    {
        /// <summary>
        /// Условное имя сообщения $PSTMEPH
        /// </summary>
        public const string MessageName = "EPH";

        /// <summary>
        /// Номер спутника
        /// </summary>
        public readonly int sattelite_number;
        /// <summary>
        /// Данные спутника
        /// </summary>
        public readonly byte[] data;

        /// <summary>
        /// EPHEM data
        /// Output: $PSTMEPH, <s_id>, <len> <data> 
        /// </summary>
        /// <param name="data_str">Строка данных</param>
        public st_data_eph(string data_str) :
            base(data_str)
        {
            try
            {
                if (data_fields[0] != st_general.MessagePrefix + MessageName)
                {
                    throw new Exception();
                }

                sattelite_number = int.Parse(data_fields[1]);
                int length = int.Parse(data_fields[2]);
                // Each byte takes two hex characters, so the declared length must equal half the
                // hex text. An odd trailing character is dropped by the integer division and does
                // not cause a mismatch.
                int string_length = (data_fields[3].Length / 2);
                if (length != string_length)
                {
                    throw new Exception();
                }
                data = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    // Bytes are read in pairs from the start, so "0AFF" becomes {0x0A, 0xFF}.
                    data[i] = byte.Parse(data_fields[3].Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch
            {
                throw new Exception(@"Неверный формат сообщения $PSTM" + MessageName + "!");
            }
        }
    };

    /// <summary>
    /// Установка пользовательской полосы фильтра
    /// </summary>
    public class st_command_setrange : st_command
    {
        /// <summary>
        /// Нижний предел
        /// </summary>
        public readonly int lower_limit;

        /// <summary>
        /// Верхний предел
        /// </summary>
        public readonly int upper_limit;

        /// <summary>
        /// Setting user defined filter band limits in Hz
        /// </summary>
        /// <param name="_lower_limit">Нижний предел</param>
        /// <param name="_upper_limit">Верхний предел</param>
        public st_command_setrange(int _lower_limit, int _upper_limit) :
            base("SETRANGE")
        {
            lower_limit = _lower_limit;
            upper_limit = _upper_limit;
            // Both limits are zero-padded to six digits, so 1500 is sent as "001500". A negative
            // value keeps its minus sign in front, as "-001500".
            full_message = st_general.MessagePrefix + command_name + st_general.DataPrefix + lower_limit.ToString("000000") + st_general.DataPrefix + upper_limit.ToString("000000")  + Environment.NewLine;
        }
    };

    /// <summary>
    /// Stop RF/stop tracking satellite $PSTMRFTESTOFF
    /// </summary>
    public class st_command_rftestoff : st_command
    {
        /// <summary>
        /// Request stop RF/stop tracking satellite
        /// </summary>
        public st_command_rftestoff() :
            base("RFTESTOFF")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Set Warm Start mode (before STOP command) $PSTMWARM
    /// </summary>
    public class st_command_warm : st_command
    {
        /// <summary>
        /// Разрешение теплого запуска
        /// </summary>
        public st_command_warm() :
            base("WARM")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Данные по текущему спутнику
    /// </summary>
    public class st_data_pres_residual_data
    {
        /// <summary>
        /// Общие позиционные расчетные остатки
        /// </summary>
        public readonly double position_residual;
        /// <summary>
        /// Расчетные остатки для сопровождаемых спутников
        /// </summary>
        public readonly double tracked_sattelite_residual;

        /// <summary>
        /// Данные по текущему спутнику
        /// </summary>
        /// <param name="_position_residual">Общие позиционные расчетные остатки</param>
        /// <param name="_tracked_sattelite_residual">Расчетные остатки для сопровождаемых спутников</param>
        public st_data_pres_residual_data(double _position_residual, double _tracked_sattelite_residual)
        {
            position_residual = _position_residual;
            tracked_sattelite_residual = _tracked_sattelite_residual;
        }
    };

    /// <summary>
    /// Receiver Software version $PSTMGETSWVER
    /// </summary>
    public class st_command_getswver : st_command
    {
        /// <summary>
        /// Request software version
        /// </summary>
        public st_command_getswver() :
            base("GETSWVER")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }

        /// <summary>
        /// Анализ ответа команды
        /// </summary>
        /// <param name="response_str">Строка ответа</param>
        /// <returns>Версия программного обеспечения</returns>
        public override object ParseDataResponse(string response_str)
        {
            object ret = null;

            try
            {
                // The version reply is found by "$PSTMVER", not by the command name, and it ends
                // at the next newline. It is not checksum-checked.
                int begin_of_message = response_str.IndexOf(st_general.MessagePrefix + "VER");
                if (begin_of_message >= 0)
                {
                    int end_of_message = response_str.IndexOf(Environment.NewLine, begin_of_message);
                    if (end_of_message >= 0)
                    {
                        // The one character skipped is the '$'. ChecksumPrefix has length 1, so
                        // ver_fields[0] is "PSTMVER" and the data starts at index 1.
                        string version_response = response_str.Substring(begin_of_message + st_general.ChecksumPrefix.Length, end_of_message - (begin_of_message + 1));
                        string[] ver_fields = version_response.Split(st_general.DataPrefix.ToCharArray());
                        // The compiler field and the date are optional. A missing compiler gives
                        // "", and a date is read only when both fields 3 and 4 are present, as
                        // MMddyyyy followed by HHmmss. Otherwise the date is DateTime.MinValue.
                        ret = new st_command_software_version(ver_fields[1], (ver_fields.Length > 2 ? ver_fields[2] : ""),
                            (ver_fields.Length > 4 ? DateTime.ParseExact(ver_fields[3] + ver_fields[4], "MMddyyyyHHmmss", System.Globalization.CultureInfo.InvariantCulture) : DateTime.MinValue));
                    }
                }
            }
            catch
            {
            }

            return ret;
        }
    };

    /// <summary>
    /// DUMPALMANAC - раздел альманаха
    /// </summary>
    public class st_command_dulpalmanac : st_command
    {
        /// <summary>
        /// Запрос на просмотр раздела альманаха
        /// </summary>
        public st_command_dulpalmanac() :
            base("DUMPALMANAC")
        {
            full_message = st_general.MessagePrefix + command_name + Environment.NewLine;
        }
    };

    /// <summary>
    /// Commons data
    /// </summary>
    public class st_general
    {
        /// <summary>
        /// Префикс ST-NMEA сообщения
        /// </summary>
        public const string MessagePrefix = "$PSTM";
        /// <summary>
        /// Префикс разделения данных ST-NMEA сообщения
        /// </summary>
        public const string DataPrefix = ",";
        /// <summary>
        /// Префикс контрольной суммы ST-NMEA сообщения
        /// </summary>
        public const string ChecksumPrefix = "*";
        /// <summary>
        /// Разделитель целой и дробной частей числа в ST-NMEA сообщении
        /// </summary>
        public const string DecimalSeparator = ".";
        /// <summary>
        /// Размер контрольной суммы ST-NMEA сообщения
        /// </summary>
        public const int ChecksumLength = 2;

        /// <summary>
        /// Северная или Южная широта
        /// </summary>
        public enum LatitudeDirection
        {
            north = 0,
            south = 1
        };

        /// <summary>
        /// Восточная или Западная долгота
        /// </summary>
        public enum LongitudeDirection
        {
            east = 0,
            west = 1
        };

        /// <summary>
        /// Рассчитывает контрольную сумму ST-NMEA
        /// </summary>
        /// <param name="str_data">ST-NMEA тело сообщения</param>
        /// <returns>Контрольная сумма ST-NMEA сообщения</returns>
        public static byte Checksum(string str_data)
        {
            byte checksum = 0;
            // An empty or null body gives a checksum of 0.
            if (!string.IsNullOrEmpty(str_data))
            {
                // Bytes are taken as UTF-8 and XOR-ed together, so the order of the characters
                // does not change the result.
                byte[] data = Encoding.UTF8.GetBytes(str_data);
                for (int i = 0; i < data.Length; i++)
                {
                    checksum ^= data[i];
                }
            }
            return checksum;
        }

        /// <summary>
        /// Возвращает строку с данными представленными, как 16-ричные
        /// </summary>
        /// <param name="data">Данные для преобразования</param>
        /// <returns>Строка с данными представленными, как 16-ричные</returns>
        public static string ToHexString(byte[] data)
        {
            StringBuilder ret = new StringBuilder("");
            // A null array leaves the builder empty, because the exception is caught, so the
            // result is "".
            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    // Each byte becomes exactly two uppercase hex digits, so the text is twice the
                    // byte count.
                    ret.Append(data[i].ToString("X2"));
                }
            }
            catch
            {
            }

            return ret.ToString();
        }
    };

    /// <summary>
    /// Класс библиотеки st-nmea
    /// </summary>
    public class st_manager
    {
        /// <summary>
        /// Создание объекта данных из входной ST-NMEA строки
        /// </summary>
        /// <param name="data_str">ST-NMEA строка данных</param>
        /// <returns>Объект данных</returns>
        public static st_data GetSTNMEAData(string data_str)
        {
            st_data ret = null;

            try
            {
                // Only the first "$PSTM" in the input is used, so any later messages in the same
                // string are ignored.
                int begin_of_message = data_str.IndexOf(st_general.MessagePrefix);
                if (begin_of_message >= 0)
                {
                    // A line that has not yet been ended by Environment.NewLine yields null, so a
                    // partial line must be buffered by the caller until it is complete.
                    int end_of_message = data_str.IndexOf(Environment.NewLine, begin_of_message);
                    if (end_of_message >= 0)
                    {
                        // The body keeps the trailing newline because the types built with
                        // is_checksum false look for Environment.NewLine to find where the message
                        // ends.
                        string message_body = data_str.Substring(begin_of_message, end_of_message - begin_of_message + Environment.NewLine.Length);
                        // If the chosen parser throws, the exception is swallowed here and null is
                        // returned. No later type is tried for the same line.
                        try
                        {
                            // Types are matched by substring, not by exact name, so the first
                            // check whose "$PSTM" + name appears anywhere in the line wins. The
                            // order of these checks therefore decides which parser gets a message
                            // whose name begins with another type's name.
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_agps.MessageName))
                            {
                                ret = new st_data_agps(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_almanac.MessageName))
                            {
                                ret = new st_data_almanac(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_diff.MessageName))
                            {
                                ret = new st_data_diff(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_eph.MessageName))
                            {
                                ret = new st_data_eph(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_kfcov.MessageName))
                            {
                                ret = new st_data_kfcov(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_pa.MessageName))
                            {
                                ret = new st_data_pa(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_pres.MessageName))
                            {
                                ret = new st_data_pres(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_rf.MessageName))
                            {
                                ret = new st_data_rf(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_sat.MessageName))
                            {
                                ret = new st_data_sat(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_sbascorr.MessageName))
                            {
                                ret = new st_data_sbascorr(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_sbas.MessageName))
                            {
                                ret = new st_data_sbas(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_testrf.MessageName))
                            {
                                ret = new st_data_testrf(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_tg.MessageName))
                            {
                                ret = new st_data_tg(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_tim.MessageName))
                            {
                                ret = new st_data_tim(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_ts.MessageName))
                            {
                                ret = new st_data_ts(message_body);
                            }
                            if (ret == null && message_body.Contains(st_general.MessagePrefix + st_data_vres.MessageName))
                            {
                                ret = new st_data_vres(message_body);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            return ret;
        }
    }
}
