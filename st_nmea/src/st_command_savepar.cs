/*
 * Builds the argument-free SAVEPAR command and passes its reply to the inherited generic response
 * parser.
 */
using System;

namespace st_nmea
{
    public class st_command_savepar : st_command
    {
        public st_command_savepar() : base("SAVEPAR")
        {
            full_message = "$PSTM" + command_name + Environment.NewLine;
        }

        public override object ParseDataResponse(string response_str)
        {
            return ParseResponse(response_str);
        }
    }
}
