/*
 * Drives the receiver control form's lifecycle: the constructor builds the controls, then Init
 * localizes them and prepares the SNR chart axes and the saved path-calculation mode. Start clears
 * all displayed state through PrepareCleanData, creates a worker on the configured serial port and
 * starts read_data_timer. Each tick pulls one batch from the worker into ProcessData. Stop halts
 * both timers, disposes the worker and re-enables the menu and Start button. Every command handler
 * checks wrk for null, so nothing is sent while stopped.
 */
using System;
using System.Windows.Forms;


using st_nmea;

namespace garlavex
{
    public partial class main_Form : Form
    {
        public main_Form()
        {
            InitializeComponent();
            // Init must run after InitializeComponent because it writes to controls and chart
            // series that InitializeComponent creates.
            Init();
        }

        private void Init()
        {
            LoadLocale();

            // The caption is the localized name, or the built-in fallback when no locale is
            // loaded, followed by the product version.
            this.Text = (locale.Instance() != null ? locale.Instance().main_form_caption : "Навиа ГЛОНАСС + GPS") + " " + Application.ProductVersion;

            UpdateStatusString();

            #region Вкладка graph
            try
            {
                for (int i = 0; i < gps_numbers.Length; i++)
                {
                    // GPS numbers become 1..32. UpdateSNRView places a satellite's SNR at index
                    // number - gps_numbers[0], and IsGPSSatteliteNumber accepts only [0]..[31], so
                    // the values must stay contiguous and ascending. For example, satellite 7 maps
                    // to index 6.
                    gps_numbers[i] = i + 1;
                }

                for (int i = 0; i < glonass_numbers.Length; i++)
                {
                    // GLONASS numbers become 65..96, so satellite 70 lands at index 70 - 65 = 5.
                    glonass_numbers[i] = i + 65;
                }

                // Binding the all-zero SNR arrays draws all 32 empty bars per system before any
                // GSV data arrives.
                main_chart.Series[0].Points.DataBindXY(glonass_numbers, glonass_snr);
                main_chart.Series[1].Points.DataBindXY(gps_numbers, gps_snr);
            }
            catch
            {
            }
            #endregion Вкладка graph

            #region Вкладка path_log
            try
            {
                string str = Properties.Settings.Default.path_calculation_message_type;
                // Any stored value other than the rmc name, including empty, selects gga. Setting
                // Checked raises the radio buttons' CheckedChanged handlers, which write the
                // choice back to settings.
                if (!String.IsNullOrEmpty(str) && str == PathCalculationMessageType.rmc.ToString())
                {
                    pathCalculationMessageType = PathCalculationMessageType.rmc;
                    path_calculation_message_type_gga_radioButton.Checked = false;
                    path_calculation_message_type_rmc_radioButton.Checked = true;
                }
                else
                {
                    pathCalculationMessageType = PathCalculationMessageType.gga;
                    path_calculation_message_type_gga_radioButton.Checked = true;
                    path_calculation_message_type_rmc_radioButton.Checked = false;
                }
            }
            catch
            {
            }
            #endregion Вкладка path_log
        }

        private void UpdateStatusString()
        {
            serial_port_name_toolStripStatusLabel.Text = Properties.Settings.Default.serial_port_name;
            serial_port_speed_toolStripStatusLabel.Text = Properties.Settings.Default.serial_port_speed;
        }

        private void PrepareCleanData()
        {
            try
            {
                #region Вкладка graph
                lock (locker)
                {
                    gps_snr = new int[SattelitesRangeNumber];
                    glonass_snr = new int[SattelitesRangeNumber];
                    gps_data.Clear();
                    glonass_data.Clear();
                    sattelites_in_usage.Clear();

                    gps_data_temp.Clear();
                    glonass_data_temp.Clear();

                    is_update_gps = false;
                    is_update_glonass = false;

                    main_chart.Series[0].Points.DataBindXY(glonass_numbers, glonass_snr);
                    main_chart.Series[1].Points.DataBindXY(gps_numbers, gps_snr);

                    lastUpdateGPS = DateTime.Now;
                }
                #endregion Вкладка graph

                #region Обработка данных
                // Until a message-list reply supplies a mask, the ST checkbox on the messages tab
                // sets and clears the default ST bits.
                currentSTMask = STDefaultMask;
                sattelites_chart.Series[0].Points.Clear();
                sattelites_chart.Series[1].Points.Clear();

                // This re-enables live path points, which a path loaded from file turns off.
                isShowPoints = true;
                #endregion Обработка данных

                #region Вкладка path_log
                CleanPathLogData();
                #endregion Вкладка path_log

                #region Вкладка main
                pdop_value_label.Text = "-";
                hdop_value_label.Text = "-";
                vdop_value_label.Text = "-";

                latitude_value_label.Text = "-";
                longitude_value_label.Text = "-";
                speed_value_label.Text = "-";
                course_value_label.Text = "-";
                height_value_label.Text = "-";

                date_value_label.Text = "-";
                time_value_label.Text = "-";

                rmc_valid_value_label.Text = "-";
                rmc_valid_value_label.BackColor = this.BackColor;
                gsa_2d_3d_label.Text = "-";
                gsa_2d_3d_label.BackColor = this.BackColor;
                #endregion Вкладка main
            }
            catch
            {
            }
        }

        private void EnableControls(bool enable)
        {
            main_menuStrip.Enabled = enable;
            start_button.Enabled = enable;
            // Stop is enabled exactly when Start is disabled, so only one of them can be used at a
            // time.
            stop_button.Enabled = !enable;
        }

        private void exit_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void serial_port_serrings_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (serial_port_configuration_Form portConfigForm = new serial_port_configuration_Form())
            {
                portConfigForm.ShowDialog();
            }

            // The status strip is refreshed after the dialog closes, whatever the dialog's result.
            UpdateStatusString();
        }

        private void start_button_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                // Old data is cleared before the worker exists. If the stored speed fails
                // Int32.Parse or the worker throws, the catch re-enables the controls.
                PrepareCleanData();
                worker_input_data wid = new worker_input_data(Properties.Settings.Default.serial_port_name, Int32.Parse(Properties.Settings.Default.serial_port_speed));
                wrk = new worker(wid);
                read_data_timer.Start();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message, locale.Instance() != null ? locale.Instance().start_error : "Ошибка запуска!");
                EnableControls(true);
            }
        }

        private void stop_button_Click(object sender, EventArgs e)
        {
            try
            {
                read_data_timer.Stop();
                // Stopping this timer keeps queued duplicate restart commands from being sent
                // after the worker is disposed.
                double_restart_command_timer.Stop();
                if (wrk != null)
                {
                    wrk.Dispose();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message, locale.Instance() != null ? locale.Instance().stop_error : "Ошибка завершения работы!");
            }
            finally
            {
                // wrk is set to null even if Dispose throws, so every handler that checks for null
                // treats the form as stopped.
                wrk = null;
                EnableControls(true);
            }
        }

        /// <summary>
        /// This handler is shared by all five save buttons, one on each settings tab.
        /// </summary>
        private void SendSaveCommand(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                wrk.SendCommand(new st_command_savepar(), true);
            }
        }

        private void read_data_timer_Tick(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                // ProcessData ignores a null batch, so a tick with nothing new does no work.
                ProcessData(wrk.GetData());
            }
        }
        
        private void ShowErrorMessage(string err_msg, string err_capt)
        {
            MessageBox.Show(err_msg, err_capt, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowErrorMessage(string err_msg)
        {
            ShowErrorMessage(err_msg, locale.Instance() != null ? locale.Instance().error : "Ошибка!");
        }
    }
}
