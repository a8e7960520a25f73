/*
 * Parses a $PSTMTG line into GPS week, time of week, satellite count, CPU time and a time-validity
 * code mapped onto the TimeData enum. All five values are read by fixed position. Any missing
 * field or value that does not parse turns into one generic format exception.
 */
using System;
using System.Globalization;

namespace st_nmea
{
    public class st_data_tg : st_data
    {
        public const string MessageName = "TG";

        /// <summary>
        /// These are the numeric codes carried in the last field of the message. The enum's integer
        /// values must stay aligned with them, because the parser casts the number directly.
        /// </summary>
        public enum TimeData
        {
            no_time = 0,
            time_read_from_flash = 1,
            time_set_by_user = 2,
            time_set_user_rtc = 3,
            rtc_rime = 4,
            rtc_time_accurate = 5,
            time_approximate = 6,
            not_used = 7,
            time_accurate = 8,
            position_time = 9,
            ephemeris_time = 10
        }

        public readonly int week;
        public readonly double time_of_week;

        public readonly int total_sattelites_number;

        public readonly double cpu_time;

        public readonly TimeData time_valid;

        public st_data_tg(string data_str) : base(data_str, false)
        {
            //$PSTMTG,week,time_of_week,sat_number,cpu_time,time_valid
            //Week – текущая GPS неделя (с точки зрения навигационной задачи).
            //Time_of_week – GPS секунда недели с точки зрения навигационной задачи.
            //Sat_number – номер спутника, использованного в решении навигационной задачи.
            //Cpu_time – время процессора.
            //Time_valid – код действительности GPS времени.
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMTG")
                {
                    throw new Exception();
                }

                week = Int32.Parse(data_fields[1]);
                time_of_week = Double.Parse(data_fields[2].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                total_sattelites_number = Int32.Parse(data_fields[3]);

                cpu_time = Double.Parse(data_fields[4].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));

                // The cast does not check range. A code such as 12 is stored as an unnamed
                // TimeData value and does not cause an error.
                time_valid = (TimeData)Int32.Parse(data_fields[5]);
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMTG!");
            }
        }
    }
}
