/*
 * Builds SETALGO from an algorithm type and status pair. It turns the reply back into the same
 * pair type when the reply is marked valid.
 */
using System;

namespace st_nmea
{
    public class st_command_setalgo : st_command
    {
        public readonly st_command_algorithm_response_data algorithm;
        public st_command_setalgo(st_command_algorithm_response_data _algorithm) : base("SETALGO")
        {
            algorithm = _algorithm;
            // Type and then status are appended with plain ToString, with no checksum.
            full_message = "$PSTM" + command_name + "," + algorithm.algorithm_type.ToString() + "," + algorithm.algorithm_status.ToString() + Environment.NewLine;
        }

        /// <summary>
        /// Парсит ответ
        /// </summary>
        /// <param name="response_str">ответная строка, не разобранная по полям и не обработанная</param>
        /// <returns>Объект класса st_command_algorithm_response_data, null если что-то пошло не так</returns>
        public override object ParseDataResponse(string response_str)
        {
            object _return = null;
            try
            {
                // извлекаем данные
                string _body = GetBody(response_str);

                if (!String.IsNullOrEmpty(_body))
                {
                    string[] _fields = _body.Split(",".ToCharArray());

                    // The inherited GetBody supplies the reply body. Fields 1 and 2 are parsed as
                    // type and status only when the first field equals ValidResponseMarker. Any
                    // exception, such as a missing field or non-numeric text, is swallowed, and
                    // the method returns null.
                    if (_fields[0] == ValidResponseMarker)
                    {
                        _return = new st_command_algorithm_response_data(Int32.Parse(_fields[1]), Int32.Parse(_fields[2]));
                    }
                }
            }
            catch
            {
            }

            return _return;
        }
    }
}
