/*
 * Builds the INITGPS command from a position, an altitude and a timestamp. Each input is kept in a
 * read-only field, and the result is one comma-separated line with no checksum.
 */
using System;

namespace st_nmea
{
    public class st_command_initgps : st_command
    {
        public readonly lat_lon_value latitude;
        public readonly st_general.LatitudeDirection latitude_direction;
        public readonly lat_lon_value longitude;
        public readonly st_general.LongitudeDirection longitude_direction;
        public readonly int altitude;
        public readonly DateTime date_time;

        public st_command_initgps(	lat_lon_value _latitude,
				st_general.LatitudeDirection _latitude_direction,
				lat_lon_value _longitude,
				st_general.LongitudeDirection _longitude_direction,
				int _altitude,
				DateTime _date_time) : base("INITGPS")
        {
            latitude = _latitude;
            latitude_direction = _latitude_direction;
            longitude = _longitude;
            longitude_direction = _longitude_direction;
            altitude = _altitude;

            date_time = _date_time;

            // Coordinates come from lat_lon_value.value_str and directions from the enum names.
            // Numeric parts are zero-padded, so altitude 35 gives "0035" and day 5 gives "05". The
            // date goes day, month, year, then hour, minute, second.
            full_message = "$PSTM" + command_name + ","
                + latitude.value_str + ","
                + latitude_direction + ","
                + longitude.value_str + ","
                + longitude_direction + ","
                + altitude.ToString("0000") + ","
                + date_time.Day.ToString("00") + ","
                + date_time.Month.ToString("00") + ","
                + date_time.Year.ToString("0000") + ","
                + date_time.Hour.ToString("00") + ","
                + date_time.Minute.ToString("00") + ","
                + date_time.Second.ToString("00") + Environment.NewLine;

        }
    }
}
