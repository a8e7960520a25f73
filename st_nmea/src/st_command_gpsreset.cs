/*
 * Builds the fixed GPSRESET command line, which carries no arguments and no checksum.
 */
using System;

namespace st_nmea
{
    public class st_command_gpsreset : st_command
    {
        public st_command_gpsreset() : base("GPSRESET")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }
}
