/*
 * Holds shared types: a container for RTC replies, parameter addresses, parameter values with
 * write modes, several fixed commands, the COLD command with its clear mask, the checksummed
 * ALMANAC upload command, and numeric parameter ids and bit flags. st_command_parameter_value
 * extends st_command_parameter, so a value carries its configuration block and id. Byte-array
 * inputs are converted to hex text by st_general.ToHexString before reaching the string-based
 * constructor.
 */
using System;


namespace st_nmea
{
    /// <summary>
    /// The read-only result of an RTC query: a timestamp plus an RTC status and a time-validity
    /// code, each set once in the constructor.
    /// </summary>
    public class st_command_rtc_response_data
	{
        public enum RTSStatus
        {
            invalid = 0,
            stored = 1,
            approximate = 2
        }

        public enum TimeValidity
        {
            no_time = 0,
            flash_time = 1,
            user_time = 2,
            user_rtc_time = 3,
            rtc_time = 4,
            rtc_time_accurate = 5,
            approx_time = 6,
            position_time = 7,
            ephemeris_time = 8
        }

        public readonly DateTime date_time;
		public readonly st_command_rtc_response_data.RTSStatus rtc_status;
		public readonly st_command_rtc_response_data.TimeValidity time_validity; 

		public st_command_rtc_response_data(DateTime _date_time, 
												st_command_rtc_response_data.RTSStatus _rtc_status, 
												st_command_rtc_response_data.TimeValidity _time_validity)
		{   
			date_time = _date_time;
			rtc_status = _rtc_status;
			time_validity = _time_validity;
		}
	}

    /// <summary>
    /// The address of one receiver parameter: a configuration block and a numeric id.
    /// st_command_getpar writes the block number followed by the id padded to three digits, so
    /// block 1 with id 201 becomes "1201".
    /// </summary>
    public class st_command_parameter
    {
        public enum ConfigurationBlock
        {
            current_configuration = 1,
            default_configuration = 2,
            nvm_stored_configuration = 3
        }

        public readonly ConfigurationBlock configuration_block;    // nn
        public readonly int parameter_id;   // xxx

        public st_command_parameter(ConfigurationBlock _configuration_block, int _parameter_id)
        {
            configuration_block = _configuration_block;
            parameter_id = _parameter_id;
        }

        /// <summary>
        /// Defaults the block to current_configuration.
        /// </summary>
        public st_command_parameter(int _parameter_id)
            : this(st_command_parameter.ConfigurationBlock.current_configuration, _parameter_id)
        {
        }
    }

    /// <summary>
    /// Uploads almanac bytes for one satellite; unlike the plain commands, it appends a checksum.
    /// </summary>
    class st_command_almanac : st_command
    {
        public readonly int sattelite_id;  // 1 байт PRN sattelite id

        public readonly byte[] data;

        public st_command_almanac(int _sattelite_id, byte[] _data) : base("ALMANAC")
        {
            sattelite_id = _sattelite_id;
            data = _data;
            // The body leaves out '$' because the checksum covers the text between '$' and '*'.
            // The length field is the byte count, which is half the length of the hex text.
            string body = "PSTM" + command_name + "," + sattelite_id.ToString() + "," + data.Length.ToString() + "," + st_general.ToHexString(data);
            // The checksum byte is printed as two uppercase hex digits, for example 0x0A as "0A".
            full_message = "$" + body + "*" + st_general.Checksum(body).ToString("X2") + Environment.NewLine;

        }
    }

    public class st_command_sbasonoff : st_command
    {
        public st_command_sbasonoff() : base("SBASONOFF")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }

    /// <summary>
    /// A parameter address plus its value as text and a write mode. The shorter constructors fill
    /// in current_configuration and overwrite.
    /// </summary>
    public class st_command_parameter_value : st_command_parameter
    {
        public enum WriteMode
        {
            overwrite = 0,
            bit_to_bit_or = 1,
            bit_to_bit_not_and = 2
        }

        public readonly string parameter_value;    // vv...
        
        public readonly WriteMode mode;

        public st_command_parameter_value(st_command_parameter.ConfigurationBlock _configuration_block, int _parameter_id, string _parameter_value, st_command_parameter_value.WriteMode _mode)
            : base(_configuration_block, _parameter_id)
        {
            parameter_value = _parameter_value;
            mode = _mode;
        }

        public st_command_parameter_value(int _parameter_id, string _parameter_value, st_command_parameter_value.WriteMode _mode)
            : this(st_command_parameter.ConfigurationBlock.current_configuration,
                _parameter_id,
                _parameter_value,
                _mode)
        {
        }

        public st_command_parameter_value(int _parameter_id, string _parameter_value)
            : this(st_command_parameter.ConfigurationBlock.current_configuration,
                _parameter_id,
                _parameter_value,
                st_command_parameter_value.WriteMode.overwrite)
        {
        }

        /// <summary>
        /// The byte-array overloads turn the bytes into hex text with st_general.ToHexString and
        /// then behave like the string forms.
        /// </summary>
        public st_command_parameter_value(st_command_parameter.ConfigurationBlock _configuration_block, int _parameter_id, byte[] _parameter_value, st_command_parameter_value.WriteMode _mode)
            : this(_configuration_block, _parameter_id, st_general.ToHexString(_parameter_value), _mode)
        {
        }

        public st_command_parameter_value(int _parameter_id, byte[] _parameter_value, st_command_parameter_value.WriteMode _mode)
            : this(st_command_parameter.ConfigurationBlock.current_configuration, _parameter_id, st_general.ToHexString(_parameter_value), _mode)
        {
        }

        public st_command_parameter_value(int _parameter_id, byte[] _parameter_value)
            : this(st_command_parameter.ConfigurationBlock.current_configuration, _parameter_id, st_general.ToHexString(_parameter_value), st_command_parameter_value.WriteMode.overwrite)
        {
        }
    }

    public class st_command_dumpephems : st_command
    {
        public st_command_dumpephems() : base("DUMPEPHEMS")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }

    /// <summary>
    /// A COLD restart command whose argument is a bit mask of what to clear.
    /// </summary>
    public class st_command_cold : st_command
    {
        public readonly int mask;

        private const int DefaultMask = 14;

        /// <summary>
        /// mask starts at 0 as a field default, and each true flag ORs in its bit: almanac 1,
        /// ephemeris 2, position 4, time 8. Clearing ephemeris, position and time gives 2|4|8 = 14,
        /// which ToString("X") writes as "E".
        /// </summary>
        public st_command_cold(bool clear_almanac, bool clear_ephemeris, bool clear_position, bool clear_time) : base("COLD")
        {
            mask |= clear_almanac ? 0x01 : 0;
            mask |= clear_ephemeris ? 0x02 : 0;
            mask |= clear_position ? 0x04 : 0;
            mask |= clear_time ? 0x08 : 0;

            full_message = "$PSTM" + command_name + "," + mask.ToString("X") + Environment.NewLine;
        }

        /// <summary>
        /// Sets mask to 14, the ephemeris, position and time bits. The command is written with an
        /// empty argument after the comma, so the mask value is not part of the message.
        /// </summary>
        public st_command_cold()
            : base("COLD")
        {
            mask = DefaultMask;

            full_message = "$PSTM" + command_name + "," + Environment.NewLine;
        }
    }

    /// <summary>
    /// Parameter ids, plus single-bit flags for the Application ON/OFF parameter (200) that combine
    /// with bitwise OR. For example, GPS_ENABLE | GLONASS_ENABLE = 0x00030000.
    /// </summary>
    public class st_defines
    {
        public const int Parameter_Application_ON_OFF = 200;
        public const int Parameter_NMEA_Message_List = 201;
        public const int Parameter_PPS_Pulse_Duration = 301;
        public const int Parameter_PPS_Delay_Correction = 302;
        public const int Parameter_NMEA_Port_Baudrate = 102;

        // Application_ON_OFF
        public const uint GPS_2D_FIX_ENABLE = 0x00000002;
        public const uint SBAS_ENABLE = 0x00000004;
        public const uint CONFIG_TXT_HEADER_EN = 0x00000200;
        public const uint ST_HEADERS_ENABLE = 0x00000400;
        public const uint FDE_ENABLE = 0x00001000;
        public const uint WALKING_MODE_ENABLE = 0x00004000;
        public const uint STOP_DETECTION_ENABLE = 0x00008000;
        public const uint GPS_ENABLE = 0x00010000;
        public const uint GLONASS_ENABLE = 0x00020000;
        public const uint QZSS_ENABLE = 0x00040000;
        public const uint NMEA_GNGSV_ENABLE = 0x00080000;
        public const uint NMEA_GNGSA_ENABLE = 0x00100000;
        public const uint GLONASS_USE_ENABLE = 0x00200000;
        public const uint GPS_USE_ENABLE = 0x00400000;
        public const uint QZSS_USE_ENABLE = 0x00800000;
        public const uint PPS_ENABLE = 0x01000000;
        public const uint PPS_POLARITY_INVERSION = 0x02000000;
    }
}
