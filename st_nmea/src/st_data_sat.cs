/*
 * Parses a $PSTMSAT line for one satellite into its number, pseudo-range, tracking frequency and
 * X, Y, Z position. All six values are required and read by fixed position. A wrong prefix, a
 * missing field or a number that does not parse becomes one generic format exception.
 */
using System;
using System.Globalization;

namespace st_nmea
{
    public class st_data_sat : st_data
    {
        public const string MessageName = "SAT";

        public readonly int sattelite_number;
        public readonly double pseudo_range;
        public readonly double tracking_frequency;

        public readonly double sattelite_position_x;
        public readonly double sattelite_position_y;
        public readonly double sattelite_position_z;

        public st_data_sat(string data_str) : base(data_str, false)
        {
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMSAT")
                {
                    throw new Exception();
                }

                sattelite_number = Int32.Parse(data_fields[1]);
                // Decimal points are mapped to the current culture's separator, so Double.Parse
                // reads receiver text the same way under any culture.
                pseudo_range = Double.Parse(data_fields[2].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                tracking_frequency = Double.Parse(data_fields[3].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_position_x = Double.Parse(data_fields[4].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_position_y = Double.Parse(data_fields[5].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                sattelite_position_z = Double.Parse(data_fields[6].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMSAT!");
            }
        }
    }
}
