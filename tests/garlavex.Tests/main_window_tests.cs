/*
 * Opens the main window after writing a locale file and port settings, then checks that its
 * caption, tab texts, chart points and status labels come from them. The same locale file also
 * gives the port configuration dialog its caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class main_window_tests
    {
        [Fact]
        public void main_window_opens_with_bound_charts_and_locale_texts()
        {
            var loc = new locale();
            loc.main_form_caption = "Тестовый приемник";
            loc.main_tab_resets = "Сбросы";
            loc.serial_port_configuration_caption = "Порт";
            // Saved in the working directory under the configured file name, before either form is
            // built.
            locale.Save(loc, Path.Combine(Environment.CurrentDirectory, Properties.Settings.Default.locale_file_name));
            Properties.Settings.Default.serial_port_name = "COM4";
            Properties.Settings.Default.serial_port_speed = "9600";

            using (var form = new main_Form())
            {
                form.Show();
                Application.DoEvents();

                var version = typeof(main_Form).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                // The caption is the locale caption, a space, then the assembly's informational
                // version.
                Assert.Equal("Тестовый приемник " + version, form.Text);
                var tabs = Get<TabControl>(form, "main_tabControl");
                Assert.Equal(8, tabs.TabPages.Count);
                Assert.Equal("Сбросы", tabs.TabPages[0].Text);
                var chart = Get<Chart>(form, "main_chart");
                // Each series holds 32 points: the first has X from 65 through 96, the second from
                // 1 through 32.
                Assert.Equal(Enumerable.Range(65, 32), chart.Series[0].Points.Select(p => (int)p.XValue));
                Assert.Equal(Enumerable.Range(1, 32), chart.Series[1].Points.Select(p => (int)p.XValue));
                Assert.Equal("COM4", Get<ToolStripStatusLabel>(form, "serial_port_name_toolStripStatusLabel").Text);
                Assert.Equal("9600", Get<ToolStripStatusLabel>(form, "serial_port_speed_toolStripStatusLabel").Text);

                Click(form, "exit_toolStripMenuItem_Click");
                // The exit handler leaves the form disposed.
                Assert.True(form.IsDisposed);
            }

            using (var dialog = new serial_port_configuration_Form())
            {
                Assert.Equal("Порт", dialog.Text);
            }
        }
    }
}
