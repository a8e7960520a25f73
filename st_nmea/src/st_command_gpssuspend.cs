/*
 * Builds the fixed GPSSUSPEND command line, which carries no arguments and no checksum.
 */
using System;

namespace st_nmea
{
    public class st_command_gpssuspend : st_command
    {
        public st_command_gpssuspend() : base("GPSSUSPEND")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }
}
