using System;

namespace st_nmea
{
    /// <summary>
    /// Sends RESTOREPAR with no arguments and no checksum.
    /// The reply is parsed with the shared response parser, as SAVEPAR does.
    /// </summary>
    public class st_command_restorepar : st_command
    {
        public st_command_restorepar() : base("RESTOREPAR")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }

        public override object ParseDataResponse(string response_str)
        {
            return ParseResponse(response_str);
        }
    }
}
