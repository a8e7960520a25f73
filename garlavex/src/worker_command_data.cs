/*
 * One ST command on its way to the GNSS device, with a flag saying whether a reply is expected, a
 * timestamp and the reply object. The shorter constructors stamp the current time, and the last
 * one expects no reply. The worker resets the time when it writes the command. A processed command
 * whose response is still null timed out.
 */
using System.Xml.Serialization;
using System;
using st_nmea;

namespace garlavex
{
    /// <summary>
    /// Класс для хранения команд отправляемых в GNSS устройство.
    /// </summary>
    public class worker_command_data
    {
        #region Data Members
        public readonly st_command command;

        public readonly bool is_need_response;

        private DateTime _date_time;
        public DateTime date_time
        {
            get { return _date_time; }
            set { _date_time = value; }
        }

        private object _response;
        public object response
        {
            get { return _response; }
            set { _response = value; }
        }
        #endregion

        #region Constructors
        public worker_command_data(st_command _command,
            bool _is_need_response, DateTime _date_time)
        {
            command = _command;
            is_need_response = _is_need_response;
            date_time = _date_time;
        }

        public worker_command_data(st_command _command,
            bool _is_need_response) : 
            this(_command, _is_need_response, DateTime.Now)
        {
        }

        public worker_command_data(st_command _command) : 
            this(_command, false, DateTime.Now)
        {
        }
        #endregion
    }
}
