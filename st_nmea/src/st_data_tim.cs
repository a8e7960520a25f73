/*
 * Parses a $PSTMTIM line into a three-way time-validity flag.
 */
using System;

namespace st_nmea
{
    public class st_data_tim : st_data
    {
        public const string MessageName = "TIM";

        public enum TimeValidityType
        {
            rtc = 0,
            valid = 1,
            invalid = 2
        }

        public readonly TimeValidityType time_type;
        
        public st_data_tim(string data_str) : base(data_str, false)
        {
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMTIM")
                {
                    throw new Exception();
                }

                // Only the exact uppercase texts RTC and VALID are recognised. Any other text,
                // including an empty field, becomes invalid, while a missing second field throws
                // instead of defaulting.
                switch (data_fields[1])
                {
                    case "RTC":
                        time_type = TimeValidityType.rtc;
                        break;

                    case "VALID":
                        time_type = TimeValidityType.valid;
                        break;

                    default:
                        time_type = TimeValidityType.invalid;
                        break;
                }
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMTIM!");
            }
        }
    }
}
