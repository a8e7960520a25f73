using System.Collections.Generic;
using gnss_nmea;
using st_nmea;

namespace garlavex
{
    /// <summary>
    /// Класс для передачи данных, накопленных рабочей нитью.
    /// </summary>
    public class worker_report_data
    {
        #region Data Members
        /// <summary>
        /// Разобранные сообщения NMEA.
        /// </summary>
        public readonly List<nmea_data> gnssNMEA;

        /// <summary>
        /// Разобранные сообщения ST.
        /// </summary>
        public readonly List<st_data> stNMEA;

        /// <summary>
        /// Обработанные команды: с ответом либо с истекшим временем ожидания.
        /// </summary>
        public readonly List<worker_command_data> processedCommands;
        #endregion

        #region Constructors
        public worker_report_data(List<nmea_data> _gnssNMEA,
            List<st_data> _stNMEA,
            List<worker_command_data> _processedCommands)
        {
            gnssNMEA = _gnssNMEA;
            stNMEA = _stNMEA;
            processedCommands = _processedCommands;
        }
        #endregion
    }
}
