/*
 * Checks the st_nmea library without a port. Command objects are compared with the exact text they
 * send, and their ParseDataResponse methods are fed reply lines. st_manager and the st_data types
 * are fed ST proprietary sentences. Valid lines are built with Sentence, then one property at a
 * time is broken, either the checksum or the trailing newline or a field's format, to show null or
 * an exception. Checksum expectations are worked by hand as the XOR of the characters between '$'
 * and '*'.
 */
using System;
using st_nmea;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class st_nmea_tests
    {
        private static readonly string NL = Environment.NewLine;

        #region Команды и ответы
        [Fact]
        public void command_strings_carry_block_three_digit_id_value_mode_and_mask()
        {
            // The block digit comes before a three-digit id, so the message-list parameter is sent
            // as 1201; GETPAR carries no value field.
            Assert.Equal("$PSTMGETPAR,1201,*" + NL,
                new st_command_getpar(new st_command_parameter(st_defines.Parameter_NMEA_Message_List)).message);
            // After the block and id (5 padded to 005) come the bytes as hex text 01AB and the
            // number of the write mode, in that order.
            Assert.Equal("$PSTMSETPAR,3005,01AB,2*" + NL,
                new st_command_setpar(new st_command_parameter_value(st_command_parameter.ConfigurationBlock.nvm_stored_configuration,
                    5, new byte[] { 0x01, 0xAB }, st_command_parameter_value.WriteMode.bit_to_bit_not_and)).message);
            // The two-argument form writes a string value followed by mode 0.
            Assert.Equal("$PSTMSETPAR,1302,0.5,0*" + NL,
                new st_command_setpar(new st_command_parameter_value(st_defines.Parameter_PPS_Delay_Correction, "0.5")).message);
            // Without arguments COLD sends no mask. Each true flag sets one bit, so all four give
            // F (1111) and the middle two give 6 (0110).
            Assert.Equal("$PSTMCOLD," + NL, new st_command_cold().message);
            Assert.Equal("$PSTMCOLD,F" + NL, new st_command_cold(true, true, true, true).message);
            Assert.Equal("$PSTMCOLD,6" + NL, new st_command_cold(false, true, true, false).message);
        }

        [Fact]
        public void getpar_reply_is_accepted_only_with_its_checksum_and_splits_block_and_id()
        {
            var getpar = new st_command_getpar(new st_command_parameter(102));
            // In the reply 2102, the leading 2 selects the default configuration block and 102 is
            // the id; the value text is kept as sent.
            var value = (st_command_parameter_value)getpar.ParseDataResponse(Sentence("PSTMSETPAR,2102,0A") + NL);
            Assert.Equal(st_command_parameter.ConfigurationBlock.default_configuration, value.configuration_block);
            Assert.Equal(102, value.parameter_id);
            Assert.Equal("0A", value.parameter_value);

            // The same reply with checksum 00 is rejected, and so is a line of another type with a
            // correct checksum.
            Assert.Null(getpar.ParseDataResponse("$PSTMSETPAR,2102,0A*00" + NL));
            Assert.Null(getpar.ParseDataResponse(Sentence("GPTXT,01") + NL));
        }

        [Fact]
        public void setpar_reply_gives_the_parameter_on_ok_and_nothing_on_error()
        {
            var setpar = new st_command_setpar(new st_command_parameter_value(201, "1"));
            // A SETPAR confirmation 3201 names block 3, the NVM-stored configuration, and id 201.
            var parameter = (st_command_parameter)setpar.ParseDataResponse(Sentence("PSTMSETPAROK,3201") + NL);
            Assert.Equal(st_command_parameter.ConfigurationBlock.nvm_stored_configuration, parameter.configuration_block);
            Assert.Equal(201, parameter.parameter_id);

            Assert.Null(setpar.ParseDataResponse(Sentence("PSTMSETPARERROR") + NL));
            Assert.Null(setpar.ParseDataResponse("$PSTMSETPAROK,3201*00" + NL));
            // SAVEPAR and RESTOREPAR replies become a boolean: OK gives true and ERROR gives
            // false.
            Assert.Equal(true, new st_command_savepar().ParseDataResponse(Sentence("PSTMSAVEPAROK") + NL));
            Assert.Equal(false, new st_command_restorepar().ParseDataResponse(Sentence("PSTMRESTOREPARERROR") + NL));
        }

        [Fact]
        public void version_line_is_read_with_and_without_a_compile_date()
        {
            var getswver = new st_command_getswver();
            // The compile date is read as month, day and four-digit year, then hours, minutes and
            // seconds.
            var full = (st_command_software_version)getswver.ParseDataResponse("$PSTMVER,LIB_1.2,GCC,12312025,235959" + NL);
            Assert.Equal("LIB_1.2", full.library_version);
            Assert.Equal("GCC", full.compiler_type);
            Assert.Equal(new DateTime(2025, 12, 31, 23, 59, 59), full.comlpile_date_time);

            // With only the library field present, the compiler is empty and the date stays at
            // DateTime.MinValue instead of failing.
            var short_line = (st_command_software_version)getswver.ParseDataResponse("$PSTMVER,LIB_1.2" + NL);
            Assert.Equal("", short_line.compiler_type);
            Assert.Equal(DateTime.MinValue, short_line.comlpile_date_time);

            // A reply without the line ending is not taken as complete.
            Assert.Null(getswver.ParseDataResponse("$PSTMVER,LIB_1.2,GCC,12312025,235959"));
        }

        [Fact]
        public void checksum_is_the_xor_of_the_body_bytes()
        {
            // 'A' is 0x41 and 'B' is 0x42, and 0x41 XOR 0x42 = 0x03. An empty body XORs nothing
            // and gives 0.
            Assert.Equal(0x03, st_general.Checksum("AB"));
            Assert.Equal(0x00, st_general.Checksum(""));
            Assert.Equal(0x21, st_general.Checksum("PSTMSBASCORR,1,1,2,125,1.25,12,0.10,0.20,127,-2.50,12,0.30,0.40"));
        }
        #endregion

        #region Сообщения ST
        [Fact]
        public void manager_turns_st_lines_into_their_types()
        {
            // The third field, 2, is the number of five-field satellite entries that follow. The
            // second entry starts at 127, and its total correction is -2.50.
            var sbascorr = (st_data_sbascorr)st_manager.GetSTNMEAData(
                "$PSTMSBASCORR,1,1,2,125,1.25,12,0.10,0.20,127,-2.50,12,0.30,0.40*21" + NL);
            Assert.Equal(2, sbascorr.data.Length);
            Assert.Equal(127, sbascorr.data[1].sattelite_number);
            Assert.Equal(-2.5, sbascorr.data[1].total_correction);

            var sbas = (st_data_sbas)st_manager.GetSTNMEAData(Sentence("PSTMSBAS,1,1,125,30,200,42") + NL);
            Assert.Equal(125, sbas.sbas_sattelite_id);

            // The empty field before the last one yields -1, which keeps it distinct from a parsed
            // 0; the fields around it give 3 and 7.
            var ts = (st_data_ts)st_manager.GetSTNMEAData(
                "$PSTMTS,1,5,21000000.5,1575420000.0,1,45,120,1,11111.1,22222.2,33333.3,1.1,2.2,3.3,0.5,2.5,0,0.0,0.0,1,3,,7" + NL);
            Assert.Equal(5, ts.sattelite_number);
            Assert.Equal(3, ts.age_of_predicted_ephimeris);
            Assert.Equal(-1, ts.number_of_sattelites_used_for_prediction);
            Assert.Equal(7, ts.time_distance_of_ephimeris);
        }

        [Fact]
        public void st_data_checks_the_checksum_in_either_case()
        {
            var body = "PSTMTESTRF,5,10,20,45";
            // ToString("x2") yields lowercase hex digits, and these must match just as uppercase
            // ones do.
            Assert.Equal(45, new st_data_testrf("$" + body + "*" + st_general.Checksum(body).ToString("x2") + NL).carrier_to_noice_raito);
            // The constructor throws on a bad checksum, while the manager reports the same line as
            // null.
            var bad = Assert.Throws<Exception>(() => new st_data_testrf("$" + body + "*00" + NL));
            Assert.Equal("Неверный формат ST-NMEA сообщения!", bad.Message);
            Assert.Null(st_manager.GetSTNMEAData("$" + body + "*00" + NL));
        }

        [Fact]
        public void manager_gives_null_for_an_unclaimed_line_an_unended_line_and_a_bad_format()
        {
            // An unknown ST type and a line without a newline both give null rather than an
            // exception.
            Assert.Null(st_manager.GetSTNMEAData(Sentence("PSTMUNKNOWN,1") + NL));
            Assert.Null(st_manager.GetSTNMEAData(Sentence("PSTMSBAS,1,1,125,30,200,42")));

            // The letters abc in a numeric field pass the checksum but fail parsing. The
            // constructor throws its type-specific message, while the manager returns null.
            var bad = Sentence("PSTMSBAS,1,1,abc,30,200,42") + NL;
            Assert.Null(st_manager.GetSTNMEAData(bad));
            Assert.Equal("Неверный формат сообщения $PSTMSBAS!", Assert.Throws<Exception>(() => new st_data_sbas(bad)).Message);
        }
        #endregion
    }
}
