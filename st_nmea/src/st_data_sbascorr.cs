/*
 * Parses one $PSTMSBASCORR message of a set into its header counts and a list of SBAS corrections.
 * After three header integers, the fields are read in groups of five: PRN, range correction, epoch
 * id, dx, dy. A group is kept only when all five fields are non-empty, so data can hold fewer
 * entries than visible_sattelites_number or the field count suggests. Non-numeric text in a kept
 * group, a wrong prefix or a short header throws one generic format exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace st_nmea
{
    public class st_data_sbascorr : st_data
    {
        public const string MessageName = "SBASCORR";

        private const int DataOffset = 4;
        private const int DataSize = 5;

        public readonly int messages_amount;
        public readonly int current_message_number;

        public readonly int visible_sattelites_number;

        public readonly st_data_sbascorr_correction_data[] data;

        public st_data_sbascorr(string data_str) : base(data_str)
        {
            //$PSTMSBASCORR, message_amount,current_message_number,visible_satellites_number,[sat_prn,prc,ic,dx,dy,[… x]*
            //Message_amount – количество сообщений в наборе.
            //Current_message_number – текущее сообщение.
            //Visible_satellite_number – количество спутников, отображаемых в сообщении.
            //Sat_prn – номер спутника в пределах 33-119.
            //Prc – поправка псевдо-дальности в м.
            //Ic – идентификатор эпохи в секундах.
            //Dx – корректировка GEO спутника в x направлении (glos).
            //Dy – корректировка GEO спутника в y направлении (glos).
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMSBASCORR")
                {
                    throw new Exception();
                }

                messages_amount = Int32.Parse(data_fields[1]);
                current_message_number = Int32.Parse(data_fields[2]);
                visible_sattelites_number = Int32.Parse(data_fields[3]);

                List<st_data_sbascorr_correction_data> _data = new List<st_data_sbascorr_correction_data>();
                // Groups start at index 4 and are taken while five fields remain. With 14 fields,
                // indexes 4 and 9 run (9 <= 14-5) and index 14 stops; leftover fields shorter than
                // a group are ignored.
                for (int index = DataOffset; index <= data_fields.Length - DataSize; index += DataSize)
                {
                    // A group with any empty field is skipped entirely, not partly filled, unlike
                    // st_data_rf, which stores -1.
                    if (!String.IsNullOrEmpty(data_fields[index]) &&
                        !String.IsNullOrEmpty(data_fields[index + 1]) &&
                        !String.IsNullOrEmpty(data_fields[index + 2]) &&
                        !String.IsNullOrEmpty(data_fields[index + 3]) &&
                        !String.IsNullOrEmpty(data_fields[index + 4]))
                    {
                        int sat_prn = Int32.Parse(data_fields[index]);
                        double prc = Double.Parse(data_fields[index + 1].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        double ic = Double.Parse(data_fields[index + 2].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        double dx = Double.Parse(data_fields[index + 3].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        double dy = Double.Parse(data_fields[index + 4].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                        _data.Add(new st_data_sbascorr_correction_data(sat_prn, prc, ic, dx, dy));
                    }
                }

                // The array keeps the kept groups in the order they appeared in the line.
                data = _data.ToArray();
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMSBASCORR!");
            }
        }
    }
}
