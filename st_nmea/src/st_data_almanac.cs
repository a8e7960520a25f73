/*
 * Parses a $PSTMALMANAC line into a satellite number and a byte array decoded from a hex field.
 * The line is rejected unless the declared byte count matches the hex text. Any failure surfaces
 * as one generic format exception.
 */
using System;
using System.Globalization;

namespace st_nmea
{
    public class st_data_almanac : st_data
    {
        public const string MessageName = "ALMANAC";

        public readonly int sattelite_number;
        
        public readonly byte[] data;

        public st_data_almanac(string data_str) : base(data_str)
        {
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMALMANAC")
                {
                    throw new Exception();
                }

                sattelite_number = Int32.Parse(data_fields[1]);
                int data_length = Int32.Parse(data_fields[2]);
                // Two hex characters make one byte, so a 6-character field gives 3. An odd length
                // rounds down, so 7 characters also count as 3.
                int data_length_actual = data_fields[3].Length / 2;

                // сравнение заявленной длины и реальной длины 3-его поля
                if (data_length != data_length_actual)
                {
                    throw new Exception();
                }

                data = new byte[data_length];
                for (int index = 0; index < data_length; index++)
                {
                    data[index] = Byte.Parse(data_fields[3].Substring(index * 2, 2), NumberStyles.HexNumber);
                }
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMALMANAC!");
            }
        }
    }
}
