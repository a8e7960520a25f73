/*
 * Builds the fixed CLREPHS command line, with no arguments and no checksum.
 */
using System;

namespace st_nmea
{
    public class st_command_clrephs : st_command
    {
        public st_command_clrephs() : base("CLREPHS")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }
}
