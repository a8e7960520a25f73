/*
 * Parses a $PSTMKFCOV line into eight doubles: a position standard deviation with three position
 * covariances, then a velocity standard deviation with three velocity covariances. Fields are read
 * by fixed position, so all eight must be present even though the format comment marks them
 * optional. Fewer fields, or any value that does not parse, makes the constructor throw one
 * generic format exception.
 */
using System;
using System.Globalization;

namespace st_nmea
{
    public class st_data_kfcov : st_data
    {
        public const string MessageName = "KFCOV";

        public readonly double position_standart_deviation;

        public readonly double position_covariance_n_s;
        public readonly double position_covariance_e_w;
        public readonly double position_covariance_vertical;

        public readonly double velocity_standart_deviation;

        public readonly double velocity_covariance_n_s;
        public readonly double velocity_covariance_e_w;
        public readonly double velocity_covariance_vertical;

        public st_data_kfcov(string data_str) : base(data_str, false)
        {
            //$PSTMKFCOV,stdev_pos[,poscov_n_s[,poscov_e_w[,poscov_vertical[,stdev_vel[,stdev_n_s[,stdev_e_w[,stdev_vertical]]]]]]]
            //stdev_pos – позиция стандартного отклонения.
            //poscov_n_s – позиционная ковариация север-юг.
            //poscov_e_w – позиционная ковариация восток-запад.
            //poscov_vertical - позиционная ковариация в вертикали.
            //stdev_vel - скоростное стандартное отклонение.
            //stdev_n_s - скоростная ковариация север-юг.
            //stdev_e_w - скоростная ковариация восток-запад.
            //stdev_vertical - скоростная ковариация в вертикали.
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMKFCOV")
                {
                    throw new Exception();
                }

                // Each value swaps '.' for the current culture's decimal separator before
                // Double.Parse. This way receiver text such as "1.5" parses the same under a
                // culture that writes decimals with a comma.
                position_standart_deviation = Double.Parse(data_fields[1].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                position_covariance_n_s = Double.Parse(data_fields[2].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                position_covariance_e_w = Double.Parse(data_fields[3].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                position_covariance_vertical = Double.Parse(data_fields[4].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                velocity_standart_deviation = Double.Parse(data_fields[5].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                velocity_covariance_n_s = Double.Parse(data_fields[6].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                velocity_covariance_e_w = Double.Parse(data_fields[7].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                velocity_covariance_vertical = Double.Parse(data_fields[8].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            }
            catch
            {
                // The catch discards the original exception. Callers see only this message,
                // whether the cause was the prefix, a missing field or a bad number.
                throw new Exception("Неверный формат сообщения $PSTMKFCOV!");
            }
        }
    }
}
