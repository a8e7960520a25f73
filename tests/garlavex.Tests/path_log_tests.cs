/*
 * Checks the path log tab in three ways: live fixes over the pty, a path loaded from a log file,
 * and the form's private point, offset and scale methods called by reflection. The second point
 * lies 0.0054 minutes of latitude north of the first, which is 10.0008 m at 1852 m per minute,
 * shown as 10.00 м. The valid and invalid counts are kept apart from the plotted points, since a
 * repeated position is counted but drawn once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using gnss_nmea;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class path_log_tests
    {
        private static string Gga(string lat, string lon, int quality)
        {
            // The time is fixed, and the form counts quality 0 as invalid.
            return Sentence("GPGGA,101530.000," + lat + ",N," + lon + ",E," + quality + ",06,0.9,151.5,M,14.0,M,,");
        }

        private static object Location(Form form, string lat, string lon)
        {
            // LocationPoint is a private nested type, so it is built by reflection from two
            // lat_lon_value objects.
            var type = form.GetType().GetNestedType("LocationPoint", System.Reflection.BindingFlags.NonPublic);
            return Activator.CreateInstance(type, new lat_lon_value(lat), new lat_lon_value(lon));
        }

        /// <summary>
        /// Из файла: диалог выбора файла заполняется и закрывается.
        /// </summary>
        private static void LoadFromFile(Form form, string file_name)
        {
            var dialog = Get<OpenFileDialog>(form, "path_log_openFileDialog");
            dialog.InitialDirectory = Path.GetDirectoryName(file_name);
            // ++ticks is reached only when the dialog's form exists and is visible. The file is
            // chosen on the fourth such 300 ms tick, about a second after the dialog shows.
            var ticks = 0;
            WithModal(() => Click(form, "log_path_load_from_file_button_Click"), () =>
            {
                // Нажатие ждет, пока диалог прочитает каталог
                var dialog_form = Get<Form>(dialog, "form");
                if (dialog_form == null || !dialog_form.Visible || ++ticks != 4) return;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = file_name;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        [Fact]
        public void live_path_adds_fixes_skips_repeats_and_keeps_the_stored_message_type()
        {
            // Forces GGA mode whatever an earlier run saved.
            Properties.Settings.Default.path_calculation_message_type = "gga";
            try
            {
                using (var live = new live_form())
                {
                    var points = live.Control<Chart>("path_log_chart").Series[0].Points;
                    // The lines are a fix, the same position again, a fix 10 m north, then a
                    // quality-0 line. This gives 3 valid, 2 points and 1 invalid.
                    live.receiver.Send(Gga("5545.00000", "03737.00000", 1), Gga("5545.00000", "03737.00000", 1),
                        Gga("5545.00540", "03737.00000", 1), Gga("0000.00000", "00000.00000", 0));
                    // Waits on the invalid count because the quality-0 line is sent last.
                    TickUntil(live.form, () => live.Text("invalid_points_number_value_label") == "1");
                    Assert.Equal(2, points.Count);
                    Assert.Equal("3", live.Text("valid_points_number_value_label"));
                    Assert.Equal("10.00 м.", live.Text("path_length_value_label"));

                    // По RMC: GGA больше не добавляют точек
                    live.Control<RadioButton>("path_calculation_message_type_rmc_radioButton").Checked = true;
                    live.receiver.Send(Gga("5545.01080", "03737.00000", 1),
                        Sentence("GPRMC,101531.000,A,5545.01620,N,03737.00000,E,10.0,045.5,151226,,,A"));
                    // The GGA line adds no point here, and the RMC line adds the third.
                    TickUntil(live.form, () => live.Text("valid_points_number_value_label") == "4");
                    Assert.Equal(3, points.Count);
                }

                using (var form = new main_Form())
                {
                    // A new form shows RMC checked, so the choice is kept in the settings.
                    Assert.True(Get<RadioButton>(form, "path_calculation_message_type_rmc_radioButton").Checked);
                }
            }
            finally
            {
                // Saves GGA back so later tests and runs start in GGA mode.
                Properties.Settings.Default.path_calculation_message_type = "gga";
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void scale_sets_the_chart_range_to_plus_minus_the_chosen_metres()
        {
            using (var form = new main_Form())
            {
                // With 50 selected, X starts at -50, Y ends at 50, and the X interval is 25.
                Get<ComboBox>(form, "path_log_scale_comboBox").SelectedItem = "50";
                var area = Get<Chart>(form, "path_log_chart").ChartAreas[0];
                Assert.Equal(-50, area.AxisX.Minimum);
                Assert.Equal(50, area.AxisY.Maximum);
                Assert.Equal(25, area.AxisX.Interval);
            }
        }

        [Fact]
        public void reset_clears_the_path_and_live_points_come_back()
        {
            using (var live = new live_form())
            {
                var points = live.Control<Chart>("path_log_chart").Series[0].Points;
                live.receiver.Send(Gga("5545.00000", "03737.00000", 1), Gga("5545.00540", "03737.00000", 1));
                TickUntil(live.form, () => points.Count == 2);

                // Reset empties the series and zeroes the valid count and the length.
                Click(live.form, "clear_path_log_button_Click");
                Assert.Empty(points);
                Assert.Equal("0", live.Text("valid_points_number_value_label"));
                Assert.Equal("0.00 м.", live.Text("path_length_value_label"));

                live.receiver.Send(Gga("5545.01080", "03737.00000", 1));
                TickUntil(live.form, () => points.Count == 1);
            }
        }

        [Fact]
        public void path_from_a_log_file_is_drawn_and_counted_once_and_live_points_stay_off()
        {
            var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlavex_" + Guid.NewGuid().ToString("N"))).FullName;
            var file = Path.Combine(directory, "nmea.log");
            // The lines in order are an invalid zero position, the first fix, an RMC line, a
            // repeat, a fix 10 m north, and that position again with quality 0.
            File.WriteAllLines(file, new[]
            {
                Gga("0000.00000", "00000.00000", 0),
                Gga("5545.00000", "03737.00000", 1),
                Sentence("GPRMC,101531.000,A,5545.01620,N,03737.00000,E,10.0,045.5,151226,,,A"),
                Gga("5545.00000", "03737.00000", 1),
                Gga("5545.00540", "03737.00000", 1),
                Gga("5545.00540", "03737.00000", 0),
            });
            using (var form = new main_Form())
            {
                form.Show();
                LoadFromFile(form, file);

                var points = Get<Chart>(form, "path_log_chart").Series[0].Points;
                Assert.Equal(2, points.Count);
                // Y is the northward offset from the first point: 10.0008 m, checked to one place.
                Assert.Equal(10.0, points[1].YValues[0], 1);
                // The RMC line is left out of the counts, and each GGA line is counted once: three
                // with a fix, two with quality 0.
                Assert.Equal("3", Get<Label>(form, "valid_points_number_value_label").Text);
                Assert.Equal("2", Get<Label>(form, "invalid_points_number_value_label").Text);
                Assert.Equal("10.00 м.", Get<Label>(form, "path_length_value_label").Text);

                // A live GGA after loading adds no point, so the loaded path stays as it is.
                Call(form, "ParseGGA", nmea_manager.GetNMEAData(Gga("5545.01080", "03737.00000", 1) + Environment.NewLine));
                Assert.Equal(2, points.Count);

                // Строка, которую не разобрать, показывает ошибку
                File.AppendAllText(file, "$GPGGA,101530.000,,N,,E,1,06,0.9,151.5,M,14.0,M,,*7A" + Environment.NewLine);
                // Reloading with a line whose position fields are empty shows an error box with
                // the format message. CatchMessageBox reads the box and closes it.
                Assert.Contains("Неверный формат NMEA сообщения!", CatchMessageBox(() => LoadFromFile(form, file)));
            }
            Directory.Delete(directory, true);
        }

        [Fact]
        public void offset_between_points_is_in_metres_across_a_degree_boundary()
        {
            using (var form = new main_Form())
            {
                var args = new[] { Location(form, "5559.50000", "03759.50000"), Location(form, "5600.50000", "03800.50000"), 0.0, 0.0 };
                // GetXYOffset fills its last two parameters by reference, and reflection writes
                // them back into args[2] and args[3].
                Call(form, "GetXYOffset", args);
                // Each axis moves one minute across a whole degree. Y is 1852 m and X is 1852 ×
                // cos 56°, both checked to six places.
                Assert.Equal(1852 * Math.Cos(56 * Math.PI / 180), (double)args[2], 6);
                Assert.Equal(1852.0, (double)args[3], 6);
            }
        }

        [Fact]
        public void a_repeated_position_adds_no_point_but_counts_and_the_last_point_is_red()
        {
            using (var form = new main_Form())
            {
                var points = Get<Chart>(form, "path_log_chart").Series[0].Points;
                Call(form, "AddPoint", Location(form, "5545.00000", "03737.00000"));
                Call(form, "AddPoint", Location(form, "5545.00000", "03737.00000"));
                Call(form, "AddPoint", Location(form, "5545.00540", "03737.00000"));
                // The repeat adds no point but raises validPointsNumber, so 3 are counted and 2
                // drawn.
                Assert.Equal(2, points.Count);
                Assert.Equal(3, Get<int>(form, "validPointsNumber"));
                Assert.Equal(Color.Blue, points[0].Color);
                // Older points are blue and the newest is red.
                Assert.Equal(Color.Red, points[1].Color);
            }
        }
    }
}
