using System;

namespace st_nmea
{
    /// <summary>
    /// Строба для поиска спутника на входе аппаратуры. Активирует сразу все каналы с условием подачи одного номера спутника
    /// </summary>
    public class st_command_rfteston : st_command
    {
        /// <summary>
        /// The number is sent as a plain decimal with no padding.
        /// </summary>
        public readonly int sattelite_number;

        public st_command_rfteston(int _sattelite_number) : base("RFTESTON")
        {
            sattelite_number = _sattelite_number;
            // No checksum is appended to this command.
            full_message = "$PSTM" + command_name + "," + sattelite_number.ToString() + Environment.NewLine;
        }
    }

}
