/*
 * Presses each receiver command button on a live form and reads what reaches the pty. The test
 * then answers as the receiver would and waits, through the read timer, for the form to show the
 * reply. Commands that change bits go out in two steps, and the second is read only after the test
 * sends PSTMSETPAROK. A command that never arrives makes ClickAndRead return null, so the equality
 * fails.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class receiver_command_tests
    {
        [Fact]
        public void restart_buttons_send_their_command_twice_and_ttf_counts_to_the_first_fix()
        {
            using (var live = new live_form())
            {
                Assert.Equal("$PSTMHOT", live.ClickAndRead("hot_restart_button_Click"));
                Assert.Equal("$PSTMWARM", live.ClickAndRead("warm_restart_button_Click"));
                // Without the mask option the cold restart sends nothing after the comma.
                Assert.Equal("$PSTMCOLD,", live.ClickAndRead("cold_restart_button_Click"));
                live.Control<CheckBox>("cold_restart_use_mask_checkBox").Checked = true;
                live.Control<CheckBox>("clear_almanac_checkBox").Checked = true;
                live.Control<CheckBox>("clear_time_checkBox").Checked = false;
                // With the mask option on, clear almanac on and clear time off, the argument
                // becomes 7.
                Assert.Equal("$PSTMCOLD,7", live.ClickAndRead("cold_restart_button_Click"));
                Assert.Equal("$PSTMGPSRESET", live.ClickAndRead("reset_button_Click"));

                // Таймер повторяет каждую команду сброса через 3 с
                foreach (var expected in new[] { "$PSTMHOT", "$PSTMWARM", "$PSTMCOLD,", "$PSTMCOLD,7", "$PSTMGPSRESET" })
                {
                    // The five ticks resend the five commands in the order the buttons were
                    // pressed, and the timer is off after the last one.
                    Assert.True(live.Control<Timer>("double_restart_command_timer").Enabled);
                    Assert.Equal(expected, live.ClickAndRead("double_restart_command_timer_Tick"));
                }
                Assert.False(live.Control<Timer>("double_restart_command_timer").Enabled);

                // The first RMC with status A stops the time-to-first-fix count. The prefix check
                // allows only a few seconds, since the restart was sent moments before.
                live.receiver.Send(Sentence("GPRMC,101530.000,A,5545.12345,N,03737.54321,E,10.0,045.5,151226,,,A"));
                TickUntil(live.form, () => live.Text("ttf_value_label").StartsWith("00:00:0"));

                // The plain restart does not start the repeat timer.
                Assert.Equal("$PSTMGPSRESTART", live.ClickAndRead("restart_button_Click"));
                Assert.False(live.Control<Timer>("double_restart_command_timer").Enabled);
            }
        }

        [Fact]
        public void nmea_port_speed_is_asked_and_set_and_a_missing_choice_is_reported()
        {
            using (var live = new live_form())
            {
                var speed = live.Control<ComboBox>("nmea_speed_comboBox");
                Assert.Equal("$PSTMGETPAR,1102,*", live.ClickAndRead("nmea_speed_get_button_Click"));
                // The reply value 0A shows as 115200. Choosing 9600 then sends 05 with write mode
                // 0.
                live.receiver.Send(Sentence("PSTMSETPAR,1102,0A"));
                TickUntil(live.form, () => speed.Text == "115200");

                speed.SelectedItem = "9600";
                Assert.Equal("$PSTMSETPAR,1102,05,0*", live.ClickAndRead("nmea_speed_set_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1102"));

                // With no speed selected, the set button shows an error box.
                speed.SelectedIndex = -1;
                Assert.Contains("Не указана скорость обмена по порту NMEA!",
                    CatchMessageBox(() => Click(live.form, "nmea_speed_set_button_Click")));
            }
        }

        [Fact]
        public void one_pps_mode_delay_and_duration_are_asked_and_set()
        {
            using (var live = new live_form())
            {
                var enable = live.Control<CheckBox>("one_pps_enable_checkBox");
                var polarity = live.Control<CheckBox>("one_pps_polarity_invertion_checkBox");
                Assert.Equal("$PSTMGETPAR,1200,*", live.ClickAndRead("one_pps_get_button_Click"));
                // This value comes with a 0x prefix. It checks enable and leaves polarity off.
                live.receiver.Send(Sentence("PSTMSETPAR,1200,0x01630000"));
                TickUntil(live.form, () => enable.Checked);
                Assert.False(polarity.Checked);

                // Снятые биты сбрасываются одной командой, установленные ставятся другой
                enable.Checked = false;
                polarity.Checked = true;
                // The cleared enable bit goes with mode 2. The newly set polarity bit follows with
                // mode 1, only after PSTMSETPAROK.
                Assert.Equal("$PSTMSETPAR,1200,01000000,2*", live.ClickAndRead("one_pps_set_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1200"));
                Assert.Equal("$PSTMSETPAR,1200,02000000,1*", live.receiver.ReadCommand());
                live.receiver.Send(Sentence("PSTMSETPAROK,1200"));

                var delay = live.Control<NumericUpDown>("one_pps_delay_numericUpDown");
                Assert.Equal("$PSTMGETPAR,1302,*", live.ClickAndRead("one_pps_delay_get_button_Click"));
                // Delay and duration travel as decimal text with six places: 0.000125 is sent as
                // it is and 0.2 as 0.200000, each with mode 0.
                live.receiver.Send(Sentence("PSTMSETPAR,1302,0.000250"));
                TickUntil(live.form, () => delay.Value == 0.000250m);
                delay.Value = 0.000125m;
                Assert.Equal("$PSTMSETPAR,1302,0.000125,0*", live.ClickAndRead("one_pps_delay_set_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1302"));

                var duration = live.Control<NumericUpDown>("one_pps_duration_numericUpDown");
                Assert.Equal("$PSTMGETPAR,1301,*", live.ClickAndRead("one_pps_duration_get_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAR,1301,0.100000"));
                TickUntil(live.form, () => duration.Value == 0.1m);
                duration.Value = 0.2m;
                Assert.Equal("$PSTMSETPAR,1301,0.200000,0*", live.ClickAndRead("one_pps_duration_set_button_Click"));
            }
        }

        [Fact]
        public void satellite_systems_are_asked_and_set()
        {
            using (var live = new live_form())
            {
                var glonass = live.Control<CheckBox>("sattelites_set_glonass_checkBox");
                var gps = live.Control<CheckBox>("sattelites_set_gps_checkBox");
                Assert.Equal("$PSTMGETPAR,1200,*", live.ClickAndRead("sattelites_get_button_Click"));
                // No 0x prefix here: 00430000 checks GPS and leaves GLONASS off.
                live.receiver.Send(Sentence("PSTMSETPAR,1200,00430000"));
                TickUntil(live.form, () => gps.Checked);
                Assert.False(glonass.Checked);

                glonass.Checked = true;
                gps.Checked = false;
                // Swapping the two boxes sends the cleared mask 00410000 with mode 2. The set mask
                // 00220000 follows with mode 1 after the acknowledgement.
                Assert.Equal("$PSTMSETPAR,1200,00410000,2*", live.ClickAndRead("sattelites_set_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1200"));
                Assert.Equal("$PSTMSETPAR,1200,00220000,1*", live.receiver.ReadCommand());
            }
        }

        [Fact]
        public void message_list_is_asked_and_set_keeping_the_receivers_st_bits()
        {
            using (var live = new live_form())
            {
                var gsv = live.Control<CheckBox>("gsv_checkBox");
                Assert.Equal("$PSTMGETPAR,1201,*", live.ClickAndRead("nmea_messages_list_ask_button_Click"));
                // 00084355 checks GSV, GGA and ST internal and leaves GLL off.
                live.receiver.Send(Sentence("PSTMSETPAR,1201,00084355"));
                TickUntil(live.form, () => gsv.Checked);
                Assert.True(live.Control<CheckBox>("gga_checkBox").Checked);
                Assert.False(live.Control<CheckBox>("gll_checkBox").Checked);
                Assert.True(live.Control<CheckBox>("st_internal_checkBox").Checked);

                gsv.Checked = false;
                live.Control<CheckBox>("gll_checkBox").Checked = true;
                // Unchecking GSV and checking GLL sends 00080002 with mode 2, then 00104355 with
                // mode 1. The received low part 4355 stays in the set mask.
                Assert.Equal("$PSTMSETPAR,1201,00080002,2*", live.ClickAndRead("nmea_messages_list_send_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1201"));
                Assert.Equal("$PSTMSETPAR,1201,00104355,1*", live.receiver.ReadCommand());
            }
        }

        [Fact]
        public void parameter_is_asked_written_with_a_write_mode_restored_and_saved()
        {
            using (var live = new live_form())
            {
                var id = live.Control<NumericUpDown>("set_parameter_id_numericUpDown");
                var value = live.Control<TextBox>("set_parameter_value_textBox");
                id.Value = 201;
                // The id 201 in the box is asked for as parameter 1201.
                Assert.Equal("$PSTMGETPAR,1201,*", live.ClickAndRead("get_parameter_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAR,1201,0x00084355"));
                // The text box shows the value without its 0x prefix.
                TickUntil(live.form, () => value.Text == "00084355");

                value.Text = "00000040";
                live.Control<ComboBox>("set_value_write_type_comboBox").SelectedIndex = 2;
                // Write mode index 2 is sent as the last field.
                Assert.Equal("$PSTMSETPAR,1201,00000040,2*", live.ClickAndRead("set_parameter_button_Click"));
                live.receiver.Send(Sentence("PSTMSETPAROK,1201"));

                Assert.Equal("$PSTMRESTOREPAR", live.ClickAndRead("restore_button_Click"));
                live.receiver.Send(Sentence("PSTMRESTOREPAROK"));
                foreach (var save in new[] { "save_0_button", "save_1_button", "save_2_button", "save_3_button", "save_4_button" })
                {
                    // OnClick is the protected Button method that raises Click. Each of the five
                    // buttons sends PSTMSAVEPAR.
                    Call(live.Control<Button>(save), "OnClick", EventArgs.Empty);
                    Assert.Equal("$PSTMSAVEPAR", live.receiver.ReadCommand());
                    live.receiver.Send(Sentence("PSTMSAVEPAROK"));
                }
            }
        }

        [Fact]
        public void software_version_shows_library_compiler_and_compile_time()
        {
            using (var live = new live_form())
            {
                Assert.Equal("$PSTMGETSWVER", live.ClickAndRead("software_version_bet_button_Click"));
                // Sent with Send directly, so the line carries no checksum.
                live.receiver.Send("$PSTMVER,LIB_1.2.3,GCC,01152026,123000");
                TickUntil(live.form, () => live.Text("library_version_value_label") == "LIB_1.2.3");
                Assert.Equal("GCC", live.Text("compiler_type_value_label"));
                // The date field runs month, day, four-digit year and the time field hours,
                // minutes, seconds. The label shows the result through the current culture's
                // ToString.
                Assert.Equal(new DateTime(2026, 1, 15, 12, 30, 0).ToString(), live.Text("compile_date_time_value_label"));
            }
        }
    }
}
