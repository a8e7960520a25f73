using System;

namespace st_nmea
{
    public class st_command_getpar : st_command
    {
        private const string ResponseName = "SETPAR";

        public readonly st_command_parameter parameter;

        public st_command_getpar(st_command_parameter _parameter) : base("GETPAR")
        {
            parameter = _parameter;

            // The block number and a three-digit id are concatenated into one field, e.g. block 1,
            // id 201 gives 1201.
            full_message = "$PSTM" + command_name + "," + ((int)parameter.configuration_block).ToString() + parameter.parameter_id.ToString("000") + ",*" + Environment.NewLine;
        }

        /// <summary>
        /// Парсит ответ
        /// </summary>
        /// <param name="response_str">ответная строка, не разобранная по полям и не обработанная</param>
        /// <returns>Объект класса st_command_parameter_value, null если что-то пошло не так</returns>
        public override object ParseDataResponse(string response_str)
        {
            object _return = null;
            try
            {
                // извлекаем данные, только первый ответ
                string _body = null;

                // ищем "$PSTMSETPAR" начало нужной команды
                int first_index = response_str.IndexOf("$PSTMSETPAR");
                // Only the first SETPAR occurrence and the first '*' after it are used; later
                // responses in the same string are ignored.
                if (first_index >= 0)
                {
                    // ищем признак конца части КС (*), тоже отсюда, первый только
                    int second_index = response_str.IndexOf("*", first_index);
                    if (second_index >= 0)
                    {
                        // считываем тело без начального $
                        string _temp = response_str.Substring(first_index + 1, second_index - (first_index + 1));

                        // считываем контрольную сумму, лежащую за *
                        string contol_sum_str = response_str.Substring(second_index + "*".Length, st_general.ChecksumLength);
                        // Two hex digits after '*' hold the checksum, computed over the text
                        // between '$' and '*'.
                        byte control_sum = Byte.Parse(contol_sum_str, System.Globalization.NumberStyles.HexNumber);

                        // вычисление контрольной суммы тела
                        byte control_sum_computed = st_general.Checksum(_temp);

                        // сравнение контрольных сумм
                        if (control_sum == control_sum_computed)
                        {
                            // тело без заголовка и имени ответа
                            _body = _temp.Substring(("$PSTM".Substring(1) + st_command_getpar.ResponseName).Length);
                        }
                    }
                }    // теперь с телом можно поработать

                // A body stays null when the header or '*' is absent or the checksum does not
                // match, so null is returned.
                if (!String.IsNullOrEmpty(_body))
                {
                    string[] _fields = _body.Split(",".ToCharArray());

                    // The first digit of the id field is the block and the rest is the parameter
                    // id, e.g. 1201 gives block 1, id 201.
                    _return = new st_command_parameter_value(	(st_command_parameter.ConfigurationBlock)Int32.Parse(_fields[1].Substring(0, 1)),
                                                                Int32.Parse(_fields[1].Substring(1)),
                                                                _fields[2],
                                                                st_command_parameter_value.WriteMode.overwrite);
                }
            }
            catch
            {
            }

            // Any parsing failure is swallowed and results in null.
            return _return;
        }
    }
}
