using System;

namespace st_nmea
{
    /// <summary>
    /// Sends RESTOREPAR with no arguments and no checksum.
    /// </summary>
    public class st_command_restorepar : st_command
    {
        public st_command_restorepar() : base("RESTOREPAR")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }
    }
}
