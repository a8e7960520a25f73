/*
 * Drives the main form and the serial port dialog end to end. Port names come from files created
 * in the working directory, and NMEA sentences are pushed through the live_form receiver. Each
 * test then polls the form with TickUntil until one label or chart point shows the expected value,
 * and asserts the rest after that. FixEpoch is one complete epoch, and its GSA lists mark which
 * GSV satellites count as used, so chart colours can be checked against it. Handlers such as the
 * timer tick are invoked by name, and private fields are backdated to reach timeout branches
 * without waiting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class receiver_link_tests
    {
        // Эпоха с решением: GPS 2 в решении, GPS 25 нет; ГЛОНАСС 65 в решении
        private static readonly string[] FixEpoch =
        {
            Sentence("GPGGA,101530.000,5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,"),
            Sentence("GNGSA,A,3,02,,,,,,,,,,,,1.8,0.9,1.5"),
            Sentence("GNGSA,A,3,65,,,,,,,,,,,,1.8,0.9,1.5"),
            Sentence("GPGSV,1,1,02,02,45,060,41,25,15,170,33"),
            Sentence("GLGSV,1,1,01,65,30,200,38"),
            Sentence("GPRMC,101530.000,A,5545.12345,N,03737.54321,E,10.0,045.5,151226,,,A"),
        };

        [Fact]
        public void port_dialog_lists_ports_and_saves_the_choice_to_the_status_bar()
        {
            // Files named like ports in the working directory are what the dialog lists in this
            // test; the finally block removes both.
            File.WriteAllText("COM10", "");
            File.WriteAllText("COM2", "");
            // Saved settings preselect COM2 at 9600, so later changes can be told apart from the
            // starting state.
            Properties.Settings.Default.serial_port_name = "COM2";
            Properties.Settings.Default.serial_port_speed = "9600";
            try
            {
                using (var dialog = new serial_port_configuration_Form())
                {
                    var names = Get<ComboBox>(dialog, "name_comboBox");
                    // COM2 comes before COM10, so names are ordered by port number rather than
                    // compared as plain strings.
                    Assert.Equal(new[] { "COM2", "COM10" }, names.Items.Cast<string>());
                    names.SelectedItem = "COM10";
                    // Cancel must not store the changed selection, so the saved name still reads
                    // COM2 afterwards.
                    Click(dialog, "cancel_button_Click");
                    Assert.Equal("COM2", Properties.Settings.Default.serial_port_name);
                }

                using (var form = new main_Form())
                {
                    // The menu handler shows the dialog modally. The callback does the user's part
                    // while it is open, and it returns without acting until the dialog exists and
                    // is visible.
                    WithModal(() => Click(form, "serial_port_serrings_toolStripMenuItem_Click"), () =>
                    {
                        var dialog = Application.OpenForms.OfType<serial_port_configuration_Form>().FirstOrDefault();
                        if (dialog == null || !dialog.Visible) return;
                        Get<ComboBox>(dialog, "name_comboBox").SelectedItem = "COM10";
                        Get<ComboBox>(dialog, "speed_comboBox").SelectedItem = "115200";
                        Get<Button>(dialog, "ok_button").PerformClick();
                    });

                    // After OK, the status bar shows the chosen name and speed at once, without
                    // restarting the form.
                    Assert.Equal("COM10", Get<ToolStripStatusLabel>(form, "serial_port_name_toolStripStatusLabel").Text);
                    Assert.Equal("115200", Get<ToolStripStatusLabel>(form, "serial_port_speed_toolStripStatusLabel").Text);
                }
            }
            finally
            {
                File.Delete("COM10");
                File.Delete("COM2");
            }
        }

        [Fact]
        public void start_reads_the_port_stop_closes_it_and_start_works_again()
        {
            // live_form starts reading on construction, so a worker already exists and Start is
            // disabled.
            using (var live = new live_form())
            {
                Assert.NotNull(Get<worker>(live.form, "wrk"));
                Assert.False(live.Control<Button>("start_button").Enabled);
                live.receiver.Send(FixEpoch);
                TickUntil(live.form, () => live.Text("height_value_label") == "151.5 M");

                // Stop drops the worker reference and re-enables Start. Starting again has to
                // reopen the port, and the new height proves it did.
                Click(live.form, "stop_button_Click");
                Assert.Null(Get<worker>(live.form, "wrk"));
                Assert.True(live.Control<Button>("start_button").Enabled);

                Click(live.form, "start_button_Click");
                live.receiver.Send(Sentence("GPGGA,101531.000,5545.12345,N,03737.54321,E,1,06,0.9,152.5,M,14.0,M,,"));
                TickUntil(live.form, () => live.Text("height_value_label") == "152.5 M");
            }
        }

        [Fact]
        public void start_reports_an_empty_port_name_and_a_port_that_cannot_be_opened()
        {
            Properties.Settings.Default.serial_port_speed = "115200";
            using (var form = new main_Form())
            {
                // An empty name is reported before any port is opened, and Start stays usable.
                Properties.Settings.Default.serial_port_name = "";
                Assert.Contains("Не указано имя последовательного порта!", CatchMessageBox(() => Click(form, "start_button_Click")));
                Assert.True(Get<Button>(form, "start_button").Enabled);

                Properties.Settings.Default.serial_port_name = "COM99";
                // The message names the port and then gives a reason after the parenthesis, so
                // only its beginning is fixed. No worker is kept after the failure.
                Assert.Contains(CatchMessageBox(() => Click(form, "start_button_Click")),
                    text => text != null && text.StartsWith("Невозможно открыть последовательный порт COM99 ("));
                Assert.True(Get<Button>(form, "start_button").Enabled);
                Assert.Null(Get<worker>(form, "wrk"));
            }
        }

        [Fact]
        public void position_panel_fills_from_the_stream_and_shows_no_fix_while_rmc_is_void()
        {
            using (var live = new live_form())
            {
                live.receiver.Send(FixEpoch);
                // RMC is the last sentence of FixEpoch, so waiting for its validity flag means
                // every earlier sentence has been shown.
                TickUntil(live.form, () => live.Text("rmc_valid_value_label") == "Да");

                Assert.Equal("1.8", live.Text("pdop_value_label"));
                Assert.Equal("0.9", live.Text("hdop_value_label"));
                Assert.Equal("1.5", live.Text("vdop_value_label"));
                Assert.Equal("3D", live.Text("gsa_2d_3d_label"));
                // Latitude 5545.12345 is 55 degrees and 45.12345 minutes: 0.12345 × 60 ≈ 7.4
                // seconds, shown as 07''. Longitude 03737.54321 gives 0.54321 × 60 ≈ 32.6, shown
                // as 32'', so seconds are truncated, not rounded.
                Assert.Equal("55° 45' 07'' N", live.Text("latitude_value_label"));
                Assert.Equal("37° 37' 32'' E", live.Text("longitude_value_label"));
                // RMC speed is in knots, and 10.0 × 1.852 = 18.52 km/h. The course keeps the
                // sentence's own text, leading zero included.
                Assert.Equal("18.52 км./ч.", live.Text("speed_value_label"));
                Assert.Equal("045.5°", live.Text("course_value_label"));
                Assert.Equal("151.5 M", live.Text("height_value_label"));
                // The RMC ddmmyy field is rewritten as day.month.four-digit year, and the
                // hhmmss.fff time gets colons.
                Assert.Equal("15.12.2026", live.Text("date_value_label"));
                Assert.Equal("10:15:30.000", live.Text("time_value_label"));

                // A void RMC (status V) marks the fix invalid. The coordinates are replaced by a
                // dash and the flag turns red.
                live.receiver.Send(Sentence("GPRMC,101531.000,V,0000.00000,N,00000.00000,E,0.0,0.0,151226,,,N"));
                TickUntil(live.form, () => live.Text("rmc_valid_value_label") == "Нет");
                Assert.Equal("-", live.Text("latitude_value_label"));
                Assert.Equal(Color.Red, live.Control<Label>("rmc_valid_value_label").BackColor);
            }
        }

        [Fact]
        public void snr_chart_colours_used_satellites_and_clears_after_gsv_stops()
        {
            using (var live = new live_form())
            {
                // Series 1 holds GPS and series 0 GLONASS. A GPS point's index is the PRN minus
                // one, so PRN 2 is point 1 and PRN 25 is point 24, while GLONASS 65 is point 0.
                var gps = live.Control<Chart>("main_chart").Series[1];
                var glonass = live.Control<Chart>("main_chart").Series[0];
                live.receiver.Send(FixEpoch);
                TickUntil(live.form, () => gps.Points[1].YValues[0] == 41 && glonass.Points[0].YValues[0] == 38);

                // Satellites named in a GSA list are coloured, red for GPS and green for GLONASS.
                // GPS 25 appears only in GSV, so it stays light grey with its SNR of 33.
                Assert.Equal(Color.Red, gps.Points[1].Color);
                Assert.Equal(33, gps.Points[24].YValues[0]);
                Assert.Equal(Color.LightGray, gps.Points[24].Color);
                Assert.Equal(Color.Green, glonass.Points[0].Color);

                // GSV больше не приходят: спустя 6 с столбцы гаснут
                Set(live.form, "lastUpdateGPS", DateTime.Now.AddSeconds(-7));
                // Calling the timer handler directly runs one refresh. Only the GPS timestamp is
                // stale, so its bars fall to zero while the GLONASS bar keeps 38.
                Click(live.form, "read_data_timer_Tick");
                Assert.All(gps.Points, p => Assert.Equal(0, p.YValues[0]));
                Assert.Equal(38, glonass.Points[0].YValues[0]);
            }
        }

        [Fact]
        public void satellites_tab_plots_azimuth_and_elevation_with_numbers()
        {
            using (var live = new live_form())
            {
                // The sky plot uses azimuth as X and 90 minus elevation as Y, which puts the
                // zenith at the centre: GPS 2 at 45° elevation sits at 45.
                var gps = live.Control<Chart>("sattelites_chart").Series[1];
                live.receiver.Send(FixEpoch);
                // Two GPS points mean both GSV entries, the used one and the unused one, have been
                // drawn.
                TickUntil(live.form, () => gps.Points.Count == 2);

                Assert.Equal(new[] { "2", "25" }, gps.Points.Select(p => p.Label));
                Assert.Equal(60, gps.Points[0].XValue);
                Assert.Equal(90 - 45, gps.Points[0].YValues[0]);
                Assert.Equal(Color.Red, gps.Points[0].MarkerColor);
                Assert.Equal(Color.LightGray, gps.Points[1].MarkerColor);
                Assert.Equal("65", live.Control<Chart>("sattelites_chart").Series[0].Points.Single().Label);
            }
        }

        [Fact]
        public void every_nmea_line_read_is_appended_to_the_log()
        {
            // The current time makes this line unlikely to match anything the log already holds,
            // so the check after disposal sees this run's write.
            var line = Sentence("GPGGA," + DateTime.Now.ToString("HHmmss.fff") + ",5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,");
            using (var live = new live_form())
            {
                live.receiver.Send(line);
                TickUntil(live.form, () => live.Text("height_value_label") == "151.5 M");
            }

            Assert.Contains(line, NmeaLogLines());
        }
    }
}
