/*
 * Builds an INITFRQ command that carries one signed frequency offset, written as a zero-padded
 * integer.
 */
using System;

namespace st_nmea
{
    public class st_command_initfrq : st_command
    {
        public readonly int frequency_offset;

        public st_command_initfrq(int _frequency_offset ) : base("INITFRQ")
        {
            frequency_offset = _frequency_offset;
            // Six-digit padding keeps the sign in front, so -25 becomes "-000025" and 1234 becomes
            // "001234".
            full_message = "$PSTM" + command_name + "," +
                frequency_offset.ToString("000000") + Environment.NewLine;
        }
    }
}
