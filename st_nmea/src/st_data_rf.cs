/*
 * Parses one $PSTMRF message, which may be one of several in an epoch, into header counts and an
 * array of per-satellite records. After three header integers, the rest of the line is read in
 * groups of four. Empty entries become -1 instead of failing, while non-numeric entries throw a
 * generic format exception.
 */
using System;

namespace st_nmea
{
    public class st_data_rf : st_data
    {
        public const string MessageName = "RF";

        private const int DataOffset = 4;
        private const int DataSize = 4;

        public readonly int messages_number;
        public readonly int message_index;

        public readonly int sattelites_number;

        public readonly st_data_rf_sattelite_data[] data;

        public st_data_rf(string data_str) : base(data_str)
        {
            //$PSTMRF,messages_number,message_index,sattelites_number[,sat_available[,ant_power[,mes_power[,jamming]]]]
            //Messages_number – количество сообщений в эту эпоху
            //Message_index – индекс сообщения, начиная с нуля
            //Sattelites_number – общее количество спутников во всех сообщениях
            //SAT_AVAILABLE – номер спутника.
            //ANT_POWER – сила сигнала выбранного спутника.
            //MES_POWER – полная мощность всех спутников.
            //JAMMER- результаты обнаружения помехи (0 или 1).
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMRF")
                {
                    throw new Exception();
                }

                messages_number = Int32.Parse(data_fields[1]);
                message_index = Int32.Parse(data_fields[2]);
                sattelites_number = Int32.Parse(data_fields[3]);

                // The group count is the remainder divided by four, dropping any partial group.
                // For example, 12 fields give (12-4)/4 = 2, and 14 fields also give 2.
                int data_items_count = (data_fields.Length - DataOffset) / DataSize;
                data = new st_data_rf_sattelite_data[data_items_count];
                int i = 0;
                // The bound index <= Length-4 admits exactly those groups. With 12 fields, indexes
                // 4 and 8 run and 12 stops, which matches the array size.
                for (int index = DataOffset; index <= data_fields.Length - DataSize; index += DataSize)
                {
                    // -1 marks a field that was sent empty, so a record can exist with some of its
                    // values unknown.
                    int sat_available = !String.IsNullOrEmpty(data_fields[index]) ? Int32.Parse(data_fields[index]) : -1;
                    int ant_power = !String.IsNullOrEmpty(data_fields[index + 1]) ? Int32.Parse(data_fields[index + 1]) : -1;
                    int mes_power = !String.IsNullOrEmpty(data_fields[index + 2]) ? Int32.Parse(data_fields[index + 2]) : -1;
                    int jammer = !String.IsNullOrEmpty(data_fields[index + 3]) ? Int32.Parse(data_fields[index + 3]) : -1;

                    data[i++] = new st_data_rf_sattelite_data(sat_available, ant_power, mes_power, jammer);
                }
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMRF!");
            }
        }
    }
}
