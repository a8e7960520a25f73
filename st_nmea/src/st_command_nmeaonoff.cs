using System;

namespace st_nmea
{
    /// <summary>
    /// Активирует или деактивирует вывод сентенций GPS и GLONASS (GSA, GSV, RMC, VTG, GLL,ZDA, GST and GGA) 
    /// на порт NMEA. В то же время сентенции, заявленные в параметре 0xC9 (201) всегда выводятся. 
    /// Обе сущности (Включение спутниковой системы и NMEAONOFF) проходят через И вместе. 
    /// Если включаются одновременно PSTMNMEAEN_GSAGSV и PSTMNMEAEN_GLLGGA, команда 
    /// NMEAONOF также работает.
    /// </summary>
    public class st_command_nmeaonoff : st_command
    {
        /// <summary>
        /// Sent without arguments, so no sentence selection is carried in this command.
        /// </summary>
        public st_command_nmeaonoff() : base("NMEAONOFF")
        {
            // No checksum is appended.
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }
}
