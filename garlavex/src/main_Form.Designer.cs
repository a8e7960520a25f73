using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

using st_nmea;
using gnss_nmea;

namespace garlavex
{
    public partial class main_Form : Form
    {
        private const uint EnableGLONASS = 0x000220000;
        private const uint EnableGPS     = 0x000410000;
        private const int SattelitesRangeNumber = 32;
        private const double SeaMile_meters = 1852;
        private const uint STFullMask = 0x1807FF80;
        private const uint STDefaultMask = 0x00004300;

        private System.ComponentModel.IContainer components = null;

        private worker wrk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_Form));
            this.main_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.main_menuStrip = new System.Windows.Forms.MenuStrip();
            this.file_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exit_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settings_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serial_port_serrings_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.start_button = new System.Windows.Forms.Button();
            this.stop_button = new System.Windows.Forms.Button();
            this.main_statusStrip = new System.Windows.Forms.StatusStrip();
            this.serial_port_name_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.serial_port_speed_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.main_tabControl = new System.Windows.Forms.TabControl();
            this.resets_tabPage = new System.Windows.Forms.TabPage();
            this.reset_button = new System.Windows.Forms.Button();
            this.ttf_value_label = new System.Windows.Forms.Label();
            this.ttf_name_label = new System.Windows.Forms.Label();
            this.cold_restart_groupBox = new System.Windows.Forms.GroupBox();
            this.cold_restart_use_mask_checkBox = new System.Windows.Forms.CheckBox();
            this.cold_restart_mask_groupBox = new System.Windows.Forms.GroupBox();
            this.clear_almanac_checkBox = new System.Windows.Forms.CheckBox();
            this.clear_time_checkBox = new System.Windows.Forms.CheckBox();
            this.clear_ephemeris_checkBox = new System.Windows.Forms.CheckBox();
            this.clear_position_checkBox = new System.Windows.Forms.CheckBox();
            this.cold_restart_button = new System.Windows.Forms.Button();
            this.restart_button = new System.Windows.Forms.Button();
            this.warm_restart_button = new System.Windows.Forms.Button();
            this.hot_restart_button = new System.Windows.Forms.Button();
            this.speeds_tabPage = new System.Windows.Forms.TabPage();
            this.nmea_speed_groupBox = new System.Windows.Forms.GroupBox();
            this.nmea_speed_get_button = new System.Windows.Forms.Button();
            this.nmea_speed_comboBox = new System.Windows.Forms.ComboBox();
            this.nmea_speed_label = new System.Windows.Forms.Label();
            this.nmea_speed_set_button = new System.Windows.Forms.Button();
            this.save_0_button = new System.Windows.Forms.Button();
            this.one_pps_tabPage = new System.Windows.Forms.TabPage();
            this.one_pps_duration_groupBox = new System.Windows.Forms.GroupBox();
            this.one_pps_duration_set_button = new System.Windows.Forms.Button();
            this.one_pps_duration_get_button = new System.Windows.Forms.Button();
            this.one_pps_duration_sec_label = new System.Windows.Forms.Label();
            this.one_pps_duration_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.one_pps_duration_name_label = new System.Windows.Forms.Label();
            this.one_pps_enable_groupBox = new System.Windows.Forms.GroupBox();
            this.one_pps_get_button = new System.Windows.Forms.Button();
            this.one_pps_polarity_invertion_checkBox = new System.Windows.Forms.CheckBox();
            this.one_pps_enable_checkBox = new System.Windows.Forms.CheckBox();
            this.one_pps_set_button = new System.Windows.Forms.Button();
            this.one_pps_delay_groupBox = new System.Windows.Forms.GroupBox();
            this.one_pps_delay_get_button = new System.Windows.Forms.Button();
            this.one_pps_delay_sec_label = new System.Windows.Forms.Label();
            this.one_pps_delay_set_button = new System.Windows.Forms.Button();
            this.one_pps_delay_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.one_pps_delay_label = new System.Windows.Forms.Label();
            this.save_2_button = new System.Windows.Forms.Button();
            this.sattelites_tabPage = new System.Windows.Forms.TabPage();
            this.sattelites_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.save_3_button = new System.Windows.Forms.Button();
            this.sattelites_set_groupBox = new System.Windows.Forms.GroupBox();
            this.sattelites_get_button = new System.Windows.Forms.Button();
            this.sattelites_set_button = new System.Windows.Forms.Button();
            this.sattelites_set_gps_checkBox = new System.Windows.Forms.CheckBox();
            this.sattelites_set_glonass_checkBox = new System.Windows.Forms.CheckBox();
            this.nmea_messages_list_tabPage = new System.Windows.Forms.TabPage();
            this.save_4_button = new System.Windows.Forms.Button();
            this.nmea_messages_list_groupBox = new System.Windows.Forms.GroupBox();
            this.st_internal_checkBox = new System.Windows.Forms.CheckBox();
            this.gll_checkBox = new System.Windows.Forms.CheckBox();
            this.gsv_checkBox = new System.Windows.Forms.CheckBox();
            this.rmc_checkBox = new System.Windows.Forms.CheckBox();
            this.vtg_checkBox = new System.Windows.Forms.CheckBox();
            this.gsa_checkBox = new System.Windows.Forms.CheckBox();
            this.gga5_checkBox = new System.Windows.Forms.CheckBox();
            this.gga_checkBox = new System.Windows.Forms.CheckBox();
            this.nmea_messages_list_ask_button = new System.Windows.Forms.Button();
            this.nmea_messages_list_send_button = new System.Windows.Forms.Button();
            this.path_log_tabPage = new System.Windows.Forms.TabPage();
            this.path_calculation_message_type_groupBox = new System.Windows.Forms.GroupBox();
            this.path_calculation_message_type_rmc_radioButton = new System.Windows.Forms.RadioButton();
            this.path_calculation_message_type_gga_radioButton = new System.Windows.Forms.RadioButton();
            this.path_length_value_label = new System.Windows.Forms.Label();
            this.path_length_name_label = new System.Windows.Forms.Label();
            this.log_path_load_from_file_button = new System.Windows.Forms.Button();
            this.invalid_points_number_value_label = new System.Windows.Forms.Label();
            this.invalid_points_number_name_label = new System.Windows.Forms.Label();
            this.valid_points_number_value_label = new System.Windows.Forms.Label();
            this.valid_points_number_name_label = new System.Windows.Forms.Label();
            this.path_log_scale_comboBox = new System.Windows.Forms.ComboBox();
            this.path_log_scale_label = new System.Windows.Forms.Label();
            this.clear_path_log_button = new System.Windows.Forms.Button();
            this.path_log_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.parameters_tabPage = new System.Windows.Forms.TabPage();
            this.restore_button = new System.Windows.Forms.Button();
            this.save_1_button = new System.Windows.Forms.Button();
            this.parameter_groupBox = new System.Windows.Forms.GroupBox();
            this.get_parameter_button = new System.Windows.Forms.Button();
            this.set_value_write_type_comboBox = new System.Windows.Forms.ComboBox();
            this.set_value_write_type_label = new System.Windows.Forms.Label();
            this.set_parameter_id_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.set_parameter_button = new System.Windows.Forms.Button();
            this.set_parameter_value_textBox = new System.Windows.Forms.TextBox();
            this.set_parameter_value_label = new System.Windows.Forms.Label();
            this.set_parameter_id_label = new System.Windows.Forms.Label();
            this.other_tabPage = new System.Windows.Forms.TabPage();
            this.software_version_groupBox = new System.Windows.Forms.GroupBox();
            this.software_version_get_button = new System.Windows.Forms.Button();
            this.compile_date_time_value_label = new System.Windows.Forms.Label();
            this.compile_date_time_name_label = new System.Windows.Forms.Label();
            this.compiler_type_value_label = new System.Windows.Forms.Label();
            this.compiler_type_name_label = new System.Windows.Forms.Label();
            this.library_version_value_label = new System.Windows.Forms.Label();
            this.library_version_name_label = new System.Windows.Forms.Label();
            this.vdop_value_label = new System.Windows.Forms.Label();
            this.vdop_name_label = new System.Windows.Forms.Label();
            this.hdop_value_label = new System.Windows.Forms.Label();
            this.hdop_name_label = new System.Windows.Forms.Label();
            this.pdop_value_label = new System.Windows.Forms.Label();
            this.pdop_name_label = new System.Windows.Forms.Label();
            this.main_control_groupBox = new System.Windows.Forms.GroupBox();
            this.read_data_timer = new System.Windows.Forms.Timer(this.components);
            this.double_restart_command_timer = new System.Windows.Forms.Timer(this.components);
            this.latitude_name_label = new System.Windows.Forms.Label();
            this.latitude_value_label = new System.Windows.Forms.Label();
            this.longitude_name_label = new System.Windows.Forms.Label();
            this.longitude_value_label = new System.Windows.Forms.Label();
            this.speed_name_label = new System.Windows.Forms.Label();
            this.speed_value_label = new System.Windows.Forms.Label();
            this.course_name_label = new System.Windows.Forms.Label();
            this.course_value_label = new System.Windows.Forms.Label();
            this.rmc_valid_name_label = new System.Windows.Forms.Label();
            this.rmc_valid_value_label = new System.Windows.Forms.Label();
            this.path_log_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.height_name_label = new System.Windows.Forms.Label();
            this.height_value_label = new System.Windows.Forms.Label();
            this.gsa_2d_3d_label = new System.Windows.Forms.Label();
            this.date_name_label = new System.Windows.Forms.Label();
            this.date_value_label = new System.Windows.Forms.Label();
            this.time_name_label = new System.Windows.Forms.Label();
            this.time_value_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.main_chart)).BeginInit();
            this.main_menuStrip.SuspendLayout();
            this.main_statusStrip.SuspendLayout();
            this.main_tabControl.SuspendLayout();
            this.resets_tabPage.SuspendLayout();
            this.cold_restart_groupBox.SuspendLayout();
            this.cold_restart_mask_groupBox.SuspendLayout();
            this.speeds_tabPage.SuspendLayout();
            this.nmea_speed_groupBox.SuspendLayout();
            this.one_pps_tabPage.SuspendLayout();
            this.one_pps_duration_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.one_pps_duration_numericUpDown)).BeginInit();
            this.one_pps_enable_groupBox.SuspendLayout();
            this.one_pps_delay_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.one_pps_delay_numericUpDown)).BeginInit();
            this.sattelites_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sattelites_chart)).BeginInit();
            this.sattelites_set_groupBox.SuspendLayout();
            this.nmea_messages_list_tabPage.SuspendLayout();
            this.nmea_messages_list_groupBox.SuspendLayout();
            this.path_log_tabPage.SuspendLayout();
            this.path_calculation_message_type_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.path_log_chart)).BeginInit();
            this.parameters_tabPage.SuspendLayout();
            this.parameter_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_parameter_id_numericUpDown)).BeginInit();
            this.other_tabPage.SuspendLayout();
            this.software_version_groupBox.SuspendLayout();
            this.main_control_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_chart
            // 
            this.main_chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Maximum = 65D;
            chartArea1.AxisY.Title = "ГЛОНАСС";
            chartArea1.Name = "glonass_ChartArea";
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisY.Maximum = 65D;
            chartArea2.AxisY.Title = "GPS";
            chartArea2.Name = "gps_ChartArea";
            this.main_chart.ChartAreas.Add(chartArea1);
            this.main_chart.ChartAreas.Add(chartArea2);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.main_chart.Legends.Add(legend1);
            this.main_chart.Location = new System.Drawing.Point(12, 300);
            this.main_chart.Name = "main_chart";
            series1.ChartArea = "glonass_ChartArea";
            series1.Color = System.Drawing.Color.Green;
            series1.Legend = "Legend1";
            series1.LegendText = "GLONASS";
            series1.Name = "glonass_Series";
            series2.ChartArea = "gps_ChartArea";
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.LegendText = "GPS";
            series2.Name = "gps_Series";
            this.main_chart.Series.Add(series1);
            this.main_chart.Series.Add(series2);
            this.main_chart.Size = new System.Drawing.Size(506, 191);
            this.main_chart.TabIndex = 1;
            this.main_chart.Text = "main_chart";
            // 
            // main_menuStrip
            // 
            this.main_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file_toolStripMenuItem,
            this.settings_toolStripMenuItem});
            this.main_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.main_menuStrip.Name = "main_menuStrip";
            this.main_menuStrip.Size = new System.Drawing.Size(692, 24);
            this.main_menuStrip.TabIndex = 1;
            this.main_menuStrip.Text = "menuStrip1";
            // 
            // file_toolStripMenuItem
            // 
            this.file_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exit_toolStripMenuItem});
            this.file_toolStripMenuItem.Name = "file_toolStripMenuItem";
            this.file_toolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.file_toolStripMenuItem.Text = "Файл";
            // 
            // exit_toolStripMenuItem
            // 
            this.exit_toolStripMenuItem.Name = "exit_toolStripMenuItem";
            this.exit_toolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.exit_toolStripMenuItem.Text = "Выход";
            this.exit_toolStripMenuItem.Click += new System.EventHandler(this.exit_toolStripMenuItem_Click);
            // 
            // settings_toolStripMenuItem
            // 
            this.settings_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serial_port_serrings_toolStripMenuItem});
            this.settings_toolStripMenuItem.Name = "settings_toolStripMenuItem";
            this.settings_toolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.settings_toolStripMenuItem.Text = "Настройки";
            // 
            // serial_port_serrings_toolStripMenuItem
            // 
            this.serial_port_serrings_toolStripMenuItem.Name = "serial_port_serrings_toolStripMenuItem";
            this.serial_port_serrings_toolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.serial_port_serrings_toolStripMenuItem.Text = "Последовательный порт...";
            this.serial_port_serrings_toolStripMenuItem.Click += new System.EventHandler(this.serial_port_serrings_toolStripMenuItem_Click);
            // 
            // start_button
            // 
            this.start_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.start_button.Location = new System.Drawing.Point(524, 468);
            this.start_button.Name = "start_button";
            this.start_button.Size = new System.Drawing.Size(75, 23);
            this.start_button.TabIndex = 2;
            this.start_button.Text = "Пуск";
            this.start_button.UseVisualStyleBackColor = true;
            this.start_button.Click += new System.EventHandler(this.start_button_Click);
            // 
            // stop_button
            // 
            this.stop_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stop_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stop_button.Enabled = false;
            this.stop_button.Location = new System.Drawing.Point(605, 468);
            this.stop_button.Name = "stop_button";
            this.stop_button.Size = new System.Drawing.Size(75, 23);
            this.stop_button.TabIndex = 3;
            this.stop_button.Text = "Стоп";
            this.stop_button.UseVisualStyleBackColor = true;
            this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
            // 
            // main_statusStrip
            // 
            this.main_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serial_port_name_toolStripStatusLabel,
            this.serial_port_speed_toolStripStatusLabel});
            this.main_statusStrip.Location = new System.Drawing.Point(0, 494);
            this.main_statusStrip.Name = "main_statusStrip";
            this.main_statusStrip.Size = new System.Drawing.Size(692, 22);
            this.main_statusStrip.TabIndex = 4;
            this.main_statusStrip.Text = "statusStrip1";
            // 
            // serial_port_name_toolStripStatusLabel
            // 
            this.serial_port_name_toolStripStatusLabel.AutoSize = false;
            this.serial_port_name_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.serial_port_name_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.serial_port_name_toolStripStatusLabel.Name = "serial_port_name_toolStripStatusLabel";
            this.serial_port_name_toolStripStatusLabel.Size = new System.Drawing.Size(50, 17);
            this.serial_port_name_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serial_port_speed_toolStripStatusLabel
            // 
            this.serial_port_speed_toolStripStatusLabel.AutoSize = false;
            this.serial_port_speed_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.serial_port_speed_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.serial_port_speed_toolStripStatusLabel.Name = "serial_port_speed_toolStripStatusLabel";
            this.serial_port_speed_toolStripStatusLabel.Size = new System.Drawing.Size(50, 17);
            this.serial_port_speed_toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // main_tabControl
            // 
            this.main_tabControl.Controls.Add(this.resets_tabPage);
            this.main_tabControl.Controls.Add(this.speeds_tabPage);
            this.main_tabControl.Controls.Add(this.one_pps_tabPage);
            this.main_tabControl.Controls.Add(this.sattelites_tabPage);
            this.main_tabControl.Controls.Add(this.nmea_messages_list_tabPage);
            this.main_tabControl.Controls.Add(this.path_log_tabPage);
            this.main_tabControl.Controls.Add(this.parameters_tabPage);
            this.main_tabControl.Controls.Add(this.other_tabPage);
            this.main_tabControl.Location = new System.Drawing.Point(6, 19);
            this.main_tabControl.Name = "main_tabControl";
            this.main_tabControl.SelectedIndex = 0;
            this.main_tabControl.Size = new System.Drawing.Size(656, 242);
            this.main_tabControl.TabIndex = 0;
            // 
            // resets_tabPage
            // 
            this.resets_tabPage.Controls.Add(this.reset_button);
            this.resets_tabPage.Controls.Add(this.ttf_value_label);
            this.resets_tabPage.Controls.Add(this.ttf_name_label);
            this.resets_tabPage.Controls.Add(this.cold_restart_groupBox);
            this.resets_tabPage.Controls.Add(this.restart_button);
            this.resets_tabPage.Controls.Add(this.warm_restart_button);
            this.resets_tabPage.Controls.Add(this.hot_restart_button);
            this.resets_tabPage.Location = new System.Drawing.Point(4, 22);
            this.resets_tabPage.Name = "resets_tabPage";
            this.resets_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.resets_tabPage.Size = new System.Drawing.Size(648, 216);
            this.resets_tabPage.TabIndex = 0;
            this.resets_tabPage.Text = "Перезапуск";
            this.resets_tabPage.UseVisualStyleBackColor = true;
            // 
            // reset_button
            // 
            this.reset_button.Location = new System.Drawing.Point(6, 141);
            this.reset_button.Name = "reset_button";
            this.reset_button.Size = new System.Drawing.Size(75, 23);
            this.reset_button.TabIndex = 7;
            this.reset_button.Text = "Сброс";
            this.reset_button.UseVisualStyleBackColor = true;
            this.reset_button.Click += new System.EventHandler(this.reset_button_Click);
            // 
            // ttf_value_label
            // 
            this.ttf_value_label.AutoSize = true;
            this.ttf_value_label.Location = new System.Drawing.Point(42, 200);
            this.ttf_value_label.Name = "ttf_value_label";
            this.ttf_value_label.Size = new System.Drawing.Size(16, 13);
            this.ttf_value_label.TabIndex = 6;
            this.ttf_value_label.Text = " - ";
            // 
            // ttf_name_label
            // 
            this.ttf_name_label.AutoSize = true;
            this.ttf_name_label.Location = new System.Drawing.Point(6, 200);
            this.ttf_name_label.Name = "ttf_name_label";
            this.ttf_name_label.Size = new System.Drawing.Size(30, 13);
            this.ttf_name_label.TabIndex = 5;
            this.ttf_name_label.Text = "TTF:";
            // 
            // cold_restart_groupBox
            // 
            this.cold_restart_groupBox.Controls.Add(this.cold_restart_use_mask_checkBox);
            this.cold_restart_groupBox.Controls.Add(this.cold_restart_mask_groupBox);
            this.cold_restart_groupBox.Controls.Add(this.cold_restart_button);
            this.cold_restart_groupBox.Location = new System.Drawing.Point(6, 35);
            this.cold_restart_groupBox.Name = "cold_restart_groupBox";
            this.cold_restart_groupBox.Size = new System.Drawing.Size(555, 100);
            this.cold_restart_groupBox.TabIndex = 2;
            this.cold_restart_groupBox.TabStop = false;
            this.cold_restart_groupBox.Text = "Параметры холодного перезапуска:";
            // 
            // cold_restart_use_mask_checkBox
            // 
            this.cold_restart_use_mask_checkBox.AutoSize = true;
            this.cold_restart_use_mask_checkBox.Location = new System.Drawing.Point(87, 23);
            this.cold_restart_use_mask_checkBox.Name = "cold_restart_use_mask_checkBox";
            this.cold_restart_use_mask_checkBox.Size = new System.Drawing.Size(133, 17);
            this.cold_restart_use_mask_checkBox.TabIndex = 5;
            this.cold_restart_use_mask_checkBox.Text = "Использовать маску";
            this.cold_restart_use_mask_checkBox.UseVisualStyleBackColor = true;
            // 
            // cold_restart_mask_groupBox
            // 
            this.cold_restart_mask_groupBox.Controls.Add(this.clear_almanac_checkBox);
            this.cold_restart_mask_groupBox.Controls.Add(this.clear_time_checkBox);
            this.cold_restart_mask_groupBox.Controls.Add(this.clear_ephemeris_checkBox);
            this.cold_restart_mask_groupBox.Controls.Add(this.clear_position_checkBox);
            this.cold_restart_mask_groupBox.Location = new System.Drawing.Point(6, 48);
            this.cold_restart_mask_groupBox.Name = "cold_restart_mask_groupBox";
            this.cold_restart_mask_groupBox.Size = new System.Drawing.Size(543, 45);
            this.cold_restart_mask_groupBox.TabIndex = 6;
            this.cold_restart_mask_groupBox.TabStop = false;
            this.cold_restart_mask_groupBox.Text = "Маска:";
            // 
            // clear_almanac_checkBox
            // 
            this.clear_almanac_checkBox.AutoSize = true;
            this.clear_almanac_checkBox.Location = new System.Drawing.Point(6, 19);
            this.clear_almanac_checkBox.Name = "clear_almanac_checkBox";
            this.clear_almanac_checkBox.Size = new System.Drawing.Size(126, 17);
            this.clear_almanac_checkBox.TabIndex = 0;
            this.clear_almanac_checkBox.Text = "Сбросить альманах";
            this.clear_almanac_checkBox.UseVisualStyleBackColor = true;
            // 
            // clear_time_checkBox
            // 
            this.clear_time_checkBox.AutoSize = true;
            this.clear_time_checkBox.Checked = true;
            this.clear_time_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clear_time_checkBox.Location = new System.Drawing.Point(425, 19);
            this.clear_time_checkBox.Name = "clear_time_checkBox";
            this.clear_time_checkBox.Size = new System.Drawing.Size(109, 17);
            this.clear_time_checkBox.TabIndex = 3;
            this.clear_time_checkBox.Text = "Сбросить время";
            this.clear_time_checkBox.UseVisualStyleBackColor = true;
            // 
            // clear_ephemeris_checkBox
            // 
            this.clear_ephemeris_checkBox.AutoSize = true;
            this.clear_ephemeris_checkBox.Checked = true;
            this.clear_ephemeris_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clear_ephemeris_checkBox.Location = new System.Drawing.Point(138, 19);
            this.clear_ephemeris_checkBox.Name = "clear_ephemeris_checkBox";
            this.clear_ephemeris_checkBox.Size = new System.Drawing.Size(137, 17);
            this.clear_ephemeris_checkBox.TabIndex = 1;
            this.clear_ephemeris_checkBox.Text = "Сбросить эфемериды";
            this.clear_ephemeris_checkBox.UseVisualStyleBackColor = true;
            // 
            // clear_position_checkBox
            // 
            this.clear_position_checkBox.AutoSize = true;
            this.clear_position_checkBox.Checked = true;
            this.clear_position_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clear_position_checkBox.Location = new System.Drawing.Point(281, 19);
            this.clear_position_checkBox.Name = "clear_position_checkBox";
            this.clear_position_checkBox.Size = new System.Drawing.Size(138, 17);
            this.clear_position_checkBox.TabIndex = 2;
            this.clear_position_checkBox.Text = "Сбросить координаты";
            this.clear_position_checkBox.UseVisualStyleBackColor = true;
            // 
            // cold_restart_button
            // 
            this.cold_restart_button.Location = new System.Drawing.Point(6, 19);
            this.cold_restart_button.Name = "cold_restart_button";
            this.cold_restart_button.Size = new System.Drawing.Size(75, 23);
            this.cold_restart_button.TabIndex = 4;
            this.cold_restart_button.Text = "Холодный";
            this.cold_restart_button.UseVisualStyleBackColor = true;
            this.cold_restart_button.Click += new System.EventHandler(this.cold_restart_button_Click);
            // 
            // restart_button
            // 
            this.restart_button.Location = new System.Drawing.Point(87, 141);
            this.restart_button.Name = "restart_button";
            this.restart_button.Size = new System.Drawing.Size(85, 23);
            this.restart_button.TabIndex = 3;
            this.restart_button.Text = "Перезапуск";
            this.restart_button.UseVisualStyleBackColor = true;
            this.restart_button.Click += new System.EventHandler(this.restart_button_Click);
            // 
            // warm_restart_button
            // 
            this.warm_restart_button.Location = new System.Drawing.Point(87, 6);
            this.warm_restart_button.Name = "warm_restart_button";
            this.warm_restart_button.Size = new System.Drawing.Size(75, 23);
            this.warm_restart_button.TabIndex = 1;
            this.warm_restart_button.Text = "Теплый";
            this.warm_restart_button.UseVisualStyleBackColor = true;
            this.warm_restart_button.Click += new System.EventHandler(this.warm_restart_button_Click);
            // 
            // hot_restart_button
            // 
            this.hot_restart_button.Location = new System.Drawing.Point(6, 6);
            this.hot_restart_button.Name = "hot_restart_button";
            this.hot_restart_button.Size = new System.Drawing.Size(75, 23);
            this.hot_restart_button.TabIndex = 0;
            this.hot_restart_button.Text = "Горячий";
            this.hot_restart_button.UseVisualStyleBackColor = true;
            this.hot_restart_button.Click += new System.EventHandler(this.hot_restart_button_Click);
            // 
            // speeds_tabPage
            // 
            this.speeds_tabPage.Controls.Add(this.nmea_speed_groupBox);
            this.speeds_tabPage.Controls.Add(this.save_0_button);
            this.speeds_tabPage.Location = new System.Drawing.Point(4, 22);
            this.speeds_tabPage.Name = "speeds_tabPage";
            this.speeds_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.speeds_tabPage.Size = new System.Drawing.Size(648, 216);
            this.speeds_tabPage.TabIndex = 1;
            this.speeds_tabPage.Text = "Скорость обмена";
            this.speeds_tabPage.UseVisualStyleBackColor = true;
            // 
            // nmea_speed_groupBox
            // 
            this.nmea_speed_groupBox.Controls.Add(this.nmea_speed_get_button);
            this.nmea_speed_groupBox.Controls.Add(this.nmea_speed_comboBox);
            this.nmea_speed_groupBox.Controls.Add(this.nmea_speed_label);
            this.nmea_speed_groupBox.Controls.Add(this.nmea_speed_set_button);
            this.nmea_speed_groupBox.Location = new System.Drawing.Point(6, 6);
            this.nmea_speed_groupBox.Name = "nmea_speed_groupBox";
            this.nmea_speed_groupBox.Size = new System.Drawing.Size(310, 50);
            this.nmea_speed_groupBox.TabIndex = 4;
            this.nmea_speed_groupBox.TabStop = false;
            this.nmea_speed_groupBox.Text = "Порт NMEA:";
            // 
            // nmea_speed_get_button
            // 
            this.nmea_speed_get_button.Location = new System.Drawing.Point(148, 17);
            this.nmea_speed_get_button.Name = "nmea_speed_get_button";
            this.nmea_speed_get_button.Size = new System.Drawing.Size(75, 23);
            this.nmea_speed_get_button.TabIndex = 2;
            this.nmea_speed_get_button.Text = "Запросить";
            this.nmea_speed_get_button.UseVisualStyleBackColor = true;
            this.nmea_speed_get_button.Click += new System.EventHandler(this.nmea_speed_get_button_Click);
            // 
            // nmea_speed_comboBox
            // 
            this.nmea_speed_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nmea_speed_comboBox.FormattingEnabled = true;
            this.nmea_speed_comboBox.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.nmea_speed_comboBox.Location = new System.Drawing.Point(70, 19);
            this.nmea_speed_comboBox.MaxDropDownItems = 10;
            this.nmea_speed_comboBox.Name = "nmea_speed_comboBox";
            this.nmea_speed_comboBox.Size = new System.Drawing.Size(70, 21);
            this.nmea_speed_comboBox.TabIndex = 1;
            // 
            // nmea_speed_label
            // 
            this.nmea_speed_label.AutoSize = true;
            this.nmea_speed_label.Location = new System.Drawing.Point(6, 22);
            this.nmea_speed_label.Name = "nmea_speed_label";
            this.nmea_speed_label.Size = new System.Drawing.Size(58, 13);
            this.nmea_speed_label.TabIndex = 0;
            this.nmea_speed_label.Text = "Скорость:";
            // 
            // nmea_speed_set_button
            // 
            this.nmea_speed_set_button.Location = new System.Drawing.Point(229, 17);
            this.nmea_speed_set_button.Name = "nmea_speed_set_button";
            this.nmea_speed_set_button.Size = new System.Drawing.Size(75, 23);
            this.nmea_speed_set_button.TabIndex = 3;
            this.nmea_speed_set_button.Text = "Установить";
            this.nmea_speed_set_button.UseVisualStyleBackColor = true;
            this.nmea_speed_set_button.Click += new System.EventHandler(this.nmea_speed_set_button_Click);
            // 
            // save_0_button
            // 
            this.save_0_button.Location = new System.Drawing.Point(3, 190);
            this.save_0_button.Name = "save_0_button";
            this.save_0_button.Size = new System.Drawing.Size(75, 23);
            this.save_0_button.TabIndex = 3;
            this.save_0_button.Text = "Сохранить";
            this.save_0_button.UseVisualStyleBackColor = true;
            this.save_0_button.Click += new System.EventHandler(this.SendSaveCommand);
            // 
            // one_pps_tabPage
            // 
            this.one_pps_tabPage.Controls.Add(this.one_pps_duration_groupBox);
            this.one_pps_tabPage.Controls.Add(this.one_pps_enable_groupBox);
            this.one_pps_tabPage.Controls.Add(this.one_pps_delay_groupBox);
            this.one_pps_tabPage.Controls.Add(this.save_2_button);
            this.one_pps_tabPage.Location = new System.Drawing.Point(4, 22);
            this.one_pps_tabPage.Name = "one_pps_tabPage";
            this.one_pps_tabPage.Size = new System.Drawing.Size(648, 216);
            this.one_pps_tabPage.TabIndex = 3;
            this.one_pps_tabPage.Text = "1 PPS";
            this.one_pps_tabPage.UseVisualStyleBackColor = true;
            // 
            // one_pps_duration_groupBox
            // 
            this.one_pps_duration_groupBox.Controls.Add(this.one_pps_duration_set_button);
            this.one_pps_duration_groupBox.Controls.Add(this.one_pps_duration_get_button);
            this.one_pps_duration_groupBox.Controls.Add(this.one_pps_duration_sec_label);
            this.one_pps_duration_groupBox.Controls.Add(this.one_pps_duration_numericUpDown);
            this.one_pps_duration_groupBox.Controls.Add(this.one_pps_duration_name_label);
            this.one_pps_duration_groupBox.Location = new System.Drawing.Point(3, 130);
            this.one_pps_duration_groupBox.Name = "one_pps_duration_groupBox";
            this.one_pps_duration_groupBox.Size = new System.Drawing.Size(370, 50);
            this.one_pps_duration_groupBox.TabIndex = 5;
            this.one_pps_duration_groupBox.TabStop = false;
            this.one_pps_duration_groupBox.Text = "Длительность импульса сигнала PPS:";
            // 
            // one_pps_duration_set_button
            // 
            this.one_pps_duration_set_button.Location = new System.Drawing.Point(289, 16);
            this.one_pps_duration_set_button.Name = "one_pps_duration_set_button";
            this.one_pps_duration_set_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_duration_set_button.TabIndex = 4;
            this.one_pps_duration_set_button.Text = "Установить";
            this.one_pps_duration_set_button.UseVisualStyleBackColor = true;
            this.one_pps_duration_set_button.Click += new System.EventHandler(this.one_pps_duration_set_button_Click);
            // 
            // one_pps_duration_get_button
            // 
            this.one_pps_duration_get_button.Location = new System.Drawing.Point(208, 16);
            this.one_pps_duration_get_button.Name = "one_pps_duration_get_button";
            this.one_pps_duration_get_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_duration_get_button.TabIndex = 3;
            this.one_pps_duration_get_button.Text = "Запросить";
            this.one_pps_duration_get_button.UseVisualStyleBackColor = true;
            this.one_pps_duration_get_button.Click += new System.EventHandler(this.one_pps_duration_get_button_Click);
            // 
            // one_pps_duration_sec_label
            // 
            this.one_pps_duration_sec_label.AutoSize = true;
            this.one_pps_duration_sec_label.Location = new System.Drawing.Point(171, 21);
            this.one_pps_duration_sec_label.Name = "one_pps_duration_sec_label";
            this.one_pps_duration_sec_label.Size = new System.Drawing.Size(28, 13);
            this.one_pps_duration_sec_label.TabIndex = 2;
            this.one_pps_duration_sec_label.Text = "сек.";
            // 
            // one_pps_duration_numericUpDown
            // 
            this.one_pps_duration_numericUpDown.DecimalPlaces = 6;
            this.one_pps_duration_numericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.one_pps_duration_numericUpDown.Location = new System.Drawing.Point(95, 19);
            this.one_pps_duration_numericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.one_pps_duration_numericUpDown.Name = "one_pps_duration_numericUpDown";
            this.one_pps_duration_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.one_pps_duration_numericUpDown.TabIndex = 1;
            // 
            // one_pps_duration_name_label
            // 
            this.one_pps_duration_name_label.AutoSize = true;
            this.one_pps_duration_name_label.Location = new System.Drawing.Point(6, 21);
            this.one_pps_duration_name_label.Name = "one_pps_duration_name_label";
            this.one_pps_duration_name_label.Size = new System.Drawing.Size(83, 13);
            this.one_pps_duration_name_label.TabIndex = 0;
            this.one_pps_duration_name_label.Text = "Длительность:";
            // 
            // one_pps_enable_groupBox
            // 
            this.one_pps_enable_groupBox.Controls.Add(this.one_pps_get_button);
            this.one_pps_enable_groupBox.Controls.Add(this.one_pps_polarity_invertion_checkBox);
            this.one_pps_enable_groupBox.Controls.Add(this.one_pps_enable_checkBox);
            this.one_pps_enable_groupBox.Controls.Add(this.one_pps_set_button);
            this.one_pps_enable_groupBox.Location = new System.Drawing.Point(3, 3);
            this.one_pps_enable_groupBox.Name = "one_pps_enable_groupBox";
            this.one_pps_enable_groupBox.Size = new System.Drawing.Size(370, 65);
            this.one_pps_enable_groupBox.TabIndex = 4;
            this.one_pps_enable_groupBox.TabStop = false;
            this.one_pps_enable_groupBox.Text = "Режим работы сигнала PPS:";
            // 
            // one_pps_get_button
            // 
            this.one_pps_get_button.Location = new System.Drawing.Point(208, 19);
            this.one_pps_get_button.Name = "one_pps_get_button";
            this.one_pps_get_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_get_button.TabIndex = 3;
            this.one_pps_get_button.Text = "Запросить";
            this.one_pps_get_button.UseVisualStyleBackColor = true;
            this.one_pps_get_button.Click += new System.EventHandler(this.one_pps_get_button_Click);
            // 
            // one_pps_polarity_invertion_checkBox
            // 
            this.one_pps_polarity_invertion_checkBox.AutoSize = true;
            this.one_pps_polarity_invertion_checkBox.Location = new System.Drawing.Point(6, 46);
            this.one_pps_polarity_invertion_checkBox.Name = "one_pps_polarity_invertion_checkBox";
            this.one_pps_polarity_invertion_checkBox.Size = new System.Drawing.Size(139, 17);
            this.one_pps_polarity_invertion_checkBox.TabIndex = 2;
            this.one_pps_polarity_invertion_checkBox.Text = "Изменить полярность";
            this.one_pps_polarity_invertion_checkBox.UseVisualStyleBackColor = true;
            // 
            // one_pps_enable_checkBox
            // 
            this.one_pps_enable_checkBox.AutoSize = true;
            this.one_pps_enable_checkBox.Location = new System.Drawing.Point(6, 23);
            this.one_pps_enable_checkBox.Name = "one_pps_enable_checkBox";
            this.one_pps_enable_checkBox.Size = new System.Drawing.Size(102, 17);
            this.one_pps_enable_checkBox.TabIndex = 0;
            this.one_pps_enable_checkBox.Text = "1 PPS включен";
            this.one_pps_enable_checkBox.UseVisualStyleBackColor = true;
            // 
            // one_pps_set_button
            // 
            this.one_pps_set_button.Location = new System.Drawing.Point(289, 19);
            this.one_pps_set_button.Name = "one_pps_set_button";
            this.one_pps_set_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_set_button.TabIndex = 1;
            this.one_pps_set_button.Text = "Установить";
            this.one_pps_set_button.UseVisualStyleBackColor = true;
            this.one_pps_set_button.Click += new System.EventHandler(this.one_pps_set_button_Click);
            // 
            // one_pps_delay_groupBox
            // 
            this.one_pps_delay_groupBox.Controls.Add(this.one_pps_delay_get_button);
            this.one_pps_delay_groupBox.Controls.Add(this.one_pps_delay_sec_label);
            this.one_pps_delay_groupBox.Controls.Add(this.one_pps_delay_set_button);
            this.one_pps_delay_groupBox.Controls.Add(this.one_pps_delay_numericUpDown);
            this.one_pps_delay_groupBox.Controls.Add(this.one_pps_delay_label);
            this.one_pps_delay_groupBox.Location = new System.Drawing.Point(3, 74);
            this.one_pps_delay_groupBox.Name = "one_pps_delay_groupBox";
            this.one_pps_delay_groupBox.Size = new System.Drawing.Size(370, 50);
            this.one_pps_delay_groupBox.TabIndex = 3;
            this.one_pps_delay_groupBox.TabStop = false;
            this.one_pps_delay_groupBox.Text = "Задержка сигнала PPS:";
            // 
            // one_pps_delay_get_button
            // 
            this.one_pps_delay_get_button.Location = new System.Drawing.Point(208, 16);
            this.one_pps_delay_get_button.Name = "one_pps_delay_get_button";
            this.one_pps_delay_get_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_delay_get_button.TabIndex = 4;
            this.one_pps_delay_get_button.Text = "Запросить";
            this.one_pps_delay_get_button.UseVisualStyleBackColor = true;
            this.one_pps_delay_get_button.Click += new System.EventHandler(this.one_pps_delay_get_button_Click);
            // 
            // one_pps_delay_sec_label
            // 
            this.one_pps_delay_sec_label.AutoSize = true;
            this.one_pps_delay_sec_label.Location = new System.Drawing.Point(171, 21);
            this.one_pps_delay_sec_label.Name = "one_pps_delay_sec_label";
            this.one_pps_delay_sec_label.Size = new System.Drawing.Size(28, 13);
            this.one_pps_delay_sec_label.TabIndex = 3;
            this.one_pps_delay_sec_label.Text = "сек.";
            // 
            // one_pps_delay_set_button
            // 
            this.one_pps_delay_set_button.Location = new System.Drawing.Point(289, 16);
            this.one_pps_delay_set_button.Name = "one_pps_delay_set_button";
            this.one_pps_delay_set_button.Size = new System.Drawing.Size(75, 23);
            this.one_pps_delay_set_button.TabIndex = 2;
            this.one_pps_delay_set_button.Text = "Установить";
            this.one_pps_delay_set_button.UseVisualStyleBackColor = true;
            this.one_pps_delay_set_button.Click += new System.EventHandler(this.one_pps_delay_set_button_Click);
            // 
            // one_pps_delay_numericUpDown
            // 
            this.one_pps_delay_numericUpDown.DecimalPlaces = 6;
            this.one_pps_delay_numericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.one_pps_delay_numericUpDown.Location = new System.Drawing.Point(95, 19);
            this.one_pps_delay_numericUpDown.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            393216});
            this.one_pps_delay_numericUpDown.Name = "one_pps_delay_numericUpDown";
            this.one_pps_delay_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.one_pps_delay_numericUpDown.TabIndex = 1;
            // 
            // one_pps_delay_label
            // 
            this.one_pps_delay_label.AutoSize = true;
            this.one_pps_delay_label.Location = new System.Drawing.Point(6, 21);
            this.one_pps_delay_label.Name = "one_pps_delay_label";
            this.one_pps_delay_label.Size = new System.Drawing.Size(61, 13);
            this.one_pps_delay_label.TabIndex = 0;
            this.one_pps_delay_label.Text = "Задержка:";
            // 
            // save_2_button
            // 
            this.save_2_button.Location = new System.Drawing.Point(3, 190);
            this.save_2_button.Name = "save_2_button";
            this.save_2_button.Size = new System.Drawing.Size(75, 23);
            this.save_2_button.TabIndex = 2;
            this.save_2_button.Text = "Сохранить";
            this.save_2_button.UseVisualStyleBackColor = true;
            this.save_2_button.Click += new System.EventHandler(this.SendSaveCommand);
            // 
            // sattelites_tabPage
            // 
            this.sattelites_tabPage.Controls.Add(this.sattelites_chart);
            this.sattelites_tabPage.Controls.Add(this.save_3_button);
            this.sattelites_tabPage.Controls.Add(this.sattelites_set_groupBox);
            this.sattelites_tabPage.Location = new System.Drawing.Point(4, 22);
            this.sattelites_tabPage.Name = "sattelites_tabPage";
            this.sattelites_tabPage.Size = new System.Drawing.Size(648, 216);
            this.sattelites_tabPage.TabIndex = 4;
            this.sattelites_tabPage.Text = "Спутники";
            this.sattelites_tabPage.UseVisualStyleBackColor = true;
            // 
            // sattelites_chart
            // 
            chartArea3.AxisX.Interval = 90D;
            chartArea3.AxisX.LabelStyle.Enabled = false;
            chartArea3.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisX.MajorTickMark.Enabled = false;
            chartArea3.AxisX.Maximum = 360D;
            chartArea3.AxisX.Minimum = 0D;
            chartArea3.AxisY.Interval = 30D;
            chartArea3.AxisY.LabelStyle.Enabled = false;
            chartArea3.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY.MajorTickMark.Enabled = false;
            chartArea3.AxisY.Maximum = 90D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.Name = "sattelites_ChartArea";
            this.sattelites_chart.ChartAreas.Add(chartArea3);
            legend2.Enabled = false;
            legend2.Name = "Legend1";
            this.sattelites_chart.Legends.Add(legend2);
            this.sattelites_chart.Location = new System.Drawing.Point(435, 3);
            this.sattelites_chart.Name = "sattelites_chart";
            series3.ChartArea = "sattelites_ChartArea";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series3.Color = System.Drawing.Color.Green;
            series3.CustomProperties = "PolarDrawingStyle=Marker, LabelStyle=Center";
            series3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            series3.Legend = "Legend1";
            series3.LegendText = "ГЛОНАСС";
            series3.MarkerBorderColor = System.Drawing.Color.Green;
            series3.MarkerBorderWidth = 2;
            series3.MarkerColor = System.Drawing.Color.Green;
            series3.MarkerSize = 17;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series3.Name = "glonass_Series";
            series4.ChartArea = "sattelites_ChartArea";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series4.Color = System.Drawing.Color.Red;
            series4.CustomProperties = "PolarDrawingStyle=Marker, LabelStyle=Center";
            series4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            series4.Legend = "Legend1";
            series4.LegendText = "GPS";
            series4.MarkerBorderColor = System.Drawing.Color.Red;
            series4.MarkerBorderWidth = 2;
            series4.MarkerColor = System.Drawing.Color.Red;
            series4.MarkerSize = 17;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "gps_Series";
            this.sattelites_chart.Series.Add(series3);
            this.sattelites_chart.Series.Add(series4);
            this.sattelites_chart.Size = new System.Drawing.Size(210, 210);
            this.sattelites_chart.TabIndex = 2;
            this.sattelites_chart.Text = "sattelites_chart";
            // 
            // save_3_button
            // 
            this.save_3_button.Location = new System.Drawing.Point(3, 190);
            this.save_3_button.Name = "save_3_button";
            this.save_3_button.Size = new System.Drawing.Size(75, 23);
            this.save_3_button.TabIndex = 1;
            this.save_3_button.Text = "Сохранить";
            this.save_3_button.UseVisualStyleBackColor = true;
            this.save_3_button.Click += new System.EventHandler(this.SendSaveCommand);
            // 
            // sattelites_set_groupBox
            // 
            this.sattelites_set_groupBox.Controls.Add(this.sattelites_get_button);
            this.sattelites_set_groupBox.Controls.Add(this.sattelites_set_button);
            this.sattelites_set_groupBox.Controls.Add(this.sattelites_set_gps_checkBox);
            this.sattelites_set_groupBox.Controls.Add(this.sattelites_set_glonass_checkBox);
            this.sattelites_set_groupBox.Location = new System.Drawing.Point(3, 3);
            this.sattelites_set_groupBox.Name = "sattelites_set_groupBox";
            this.sattelites_set_groupBox.Size = new System.Drawing.Size(320, 65);
            this.sattelites_set_groupBox.TabIndex = 0;
            this.sattelites_set_groupBox.TabStop = false;
            this.sattelites_set_groupBox.Text = "Спутниковые группировки:";
            // 
            // sattelites_get_button
            // 
            this.sattelites_get_button.Location = new System.Drawing.Point(158, 15);
            this.sattelites_get_button.Name = "sattelites_get_button";
            this.sattelites_get_button.Size = new System.Drawing.Size(75, 23);
            this.sattelites_get_button.TabIndex = 3;
            this.sattelites_get_button.Text = "Запросить";
            this.sattelites_get_button.UseVisualStyleBackColor = true;
            this.sattelites_get_button.Click += new System.EventHandler(this.sattelites_get_button_Click);
            // 
            // sattelites_set_button
            // 
            this.sattelites_set_button.Location = new System.Drawing.Point(239, 15);
            this.sattelites_set_button.Name = "sattelites_set_button";
            this.sattelites_set_button.Size = new System.Drawing.Size(75, 23);
            this.sattelites_set_button.TabIndex = 2;
            this.sattelites_set_button.Text = "Установить";
            this.sattelites_set_button.UseVisualStyleBackColor = true;
            this.sattelites_set_button.Click += new System.EventHandler(this.sattelites_set_button_Click);
            // 
            // sattelites_set_gps_checkBox
            // 
            this.sattelites_set_gps_checkBox.AutoSize = true;
            this.sattelites_set_gps_checkBox.Location = new System.Drawing.Point(6, 42);
            this.sattelites_set_gps_checkBox.Name = "sattelites_set_gps_checkBox";
            this.sattelites_set_gps_checkBox.Size = new System.Drawing.Size(114, 17);
            this.sattelites_set_gps_checkBox.TabIndex = 1;
            this.sattelites_set_gps_checkBox.Text = "Используем GPS";
            this.sattelites_set_gps_checkBox.UseVisualStyleBackColor = true;
            // 
            // sattelites_set_glonass_checkBox
            // 
            this.sattelites_set_glonass_checkBox.AutoSize = true;
            this.sattelites_set_glonass_checkBox.Location = new System.Drawing.Point(6, 19);
            this.sattelites_set_glonass_checkBox.Name = "sattelites_set_glonass_checkBox";
            this.sattelites_set_glonass_checkBox.Size = new System.Drawing.Size(143, 17);
            this.sattelites_set_glonass_checkBox.TabIndex = 0;
            this.sattelites_set_glonass_checkBox.Text = "Используем ГЛОНАСС";
            this.sattelites_set_glonass_checkBox.UseVisualStyleBackColor = true;
            // 
            // nmea_messages_list_tabPage
            // 
            this.nmea_messages_list_tabPage.Controls.Add(this.save_4_button);
            this.nmea_messages_list_tabPage.Controls.Add(this.nmea_messages_list_groupBox);
            this.nmea_messages_list_tabPage.Location = new System.Drawing.Point(4, 22);
            this.nmea_messages_list_tabPage.Name = "nmea_messages_list_tabPage";
            this.nmea_messages_list_tabPage.Size = new System.Drawing.Size(648, 216);
            this.nmea_messages_list_tabPage.TabIndex = 7;
            this.nmea_messages_list_tabPage.Text = "Сообщения";
            this.nmea_messages_list_tabPage.UseVisualStyleBackColor = true;
            // 
            // save_4_button
            // 
            this.save_4_button.Location = new System.Drawing.Point(3, 190);
            this.save_4_button.Name = "save_4_button";
            this.save_4_button.Size = new System.Drawing.Size(75, 23);
            this.save_4_button.TabIndex = 1;
            this.save_4_button.Text = "Сохранить";
            this.save_4_button.UseVisualStyleBackColor = true;
            this.save_4_button.Click += new System.EventHandler(this.SendSaveCommand);
            // 
            // nmea_messages_list_groupBox
            // 
            this.nmea_messages_list_groupBox.Controls.Add(this.st_internal_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.gll_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.gsv_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.rmc_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.vtg_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.gsa_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.gga5_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.gga_checkBox);
            this.nmea_messages_list_groupBox.Controls.Add(this.nmea_messages_list_ask_button);
            this.nmea_messages_list_groupBox.Controls.Add(this.nmea_messages_list_send_button);
            this.nmea_messages_list_groupBox.Location = new System.Drawing.Point(3, 3);
            this.nmea_messages_list_groupBox.Name = "nmea_messages_list_groupBox";
            this.nmea_messages_list_groupBox.Size = new System.Drawing.Size(380, 180);
            this.nmea_messages_list_groupBox.TabIndex = 0;
            this.nmea_messages_list_groupBox.TabStop = false;
            this.nmea_messages_list_groupBox.Text = "Список передаваемых сообщений NMEA:";
            // 
            // st_internal_checkBox
            // 
            this.st_internal_checkBox.AutoSize = true;
            this.st_internal_checkBox.Location = new System.Drawing.Point(80, 19);
            this.st_internal_checkBox.Name = "st_internal_checkBox";
            this.st_internal_checkBox.Size = new System.Drawing.Size(101, 17);
            this.st_internal_checkBox.TabIndex = 9;
            this.st_internal_checkBox.Text = "Сообщения ST";
            this.st_internal_checkBox.UseVisualStyleBackColor = true;
            // 
            // gll_checkBox
            // 
            this.gll_checkBox.AutoSize = true;
            this.gll_checkBox.Location = new System.Drawing.Point(6, 157);
            this.gll_checkBox.Name = "gll_checkBox";
            this.gll_checkBox.Size = new System.Drawing.Size(46, 17);
            this.gll_checkBox.TabIndex = 8;
            this.gll_checkBox.Text = "GLL";
            this.gll_checkBox.UseVisualStyleBackColor = true;
            // 
            // gsv_checkBox
            // 
            this.gsv_checkBox.AutoSize = true;
            this.gsv_checkBox.Location = new System.Drawing.Point(6, 134);
            this.gsv_checkBox.Name = "gsv_checkBox";
            this.gsv_checkBox.Size = new System.Drawing.Size(48, 17);
            this.gsv_checkBox.TabIndex = 7;
            this.gsv_checkBox.Text = "GSV";
            this.gsv_checkBox.UseVisualStyleBackColor = true;
            // 
            // rmc_checkBox
            // 
            this.rmc_checkBox.AutoSize = true;
            this.rmc_checkBox.Location = new System.Drawing.Point(6, 111);
            this.rmc_checkBox.Name = "rmc_checkBox";
            this.rmc_checkBox.Size = new System.Drawing.Size(50, 17);
            this.rmc_checkBox.TabIndex = 6;
            this.rmc_checkBox.Text = "RMC";
            this.rmc_checkBox.UseVisualStyleBackColor = true;
            // 
            // vtg_checkBox
            // 
            this.vtg_checkBox.AutoSize = true;
            this.vtg_checkBox.Location = new System.Drawing.Point(6, 88);
            this.vtg_checkBox.Name = "vtg_checkBox";
            this.vtg_checkBox.Size = new System.Drawing.Size(48, 17);
            this.vtg_checkBox.TabIndex = 5;
            this.vtg_checkBox.Text = "VTG";
            this.vtg_checkBox.UseVisualStyleBackColor = true;
            // 
            // gsa_checkBox
            // 
            this.gsa_checkBox.AutoSize = true;
            this.gsa_checkBox.Location = new System.Drawing.Point(6, 65);
            this.gsa_checkBox.Name = "gsa_checkBox";
            this.gsa_checkBox.Size = new System.Drawing.Size(48, 17);
            this.gsa_checkBox.TabIndex = 4;
            this.gsa_checkBox.Text = "GSA";
            this.gsa_checkBox.UseVisualStyleBackColor = true;
            // 
            // gga5_checkBox
            // 
            this.gga5_checkBox.AutoSize = true;
            this.gga5_checkBox.Location = new System.Drawing.Point(6, 42);
            this.gga5_checkBox.Name = "gga5_checkBox";
            this.gga5_checkBox.Size = new System.Drawing.Size(55, 17);
            this.gga5_checkBox.TabIndex = 3;
            this.gga5_checkBox.Text = "GGA5";
            this.gga5_checkBox.UseVisualStyleBackColor = true;
            // 
            // gga_checkBox
            // 
            this.gga_checkBox.AutoSize = true;
            this.gga_checkBox.Location = new System.Drawing.Point(6, 19);
            this.gga_checkBox.Name = "gga_checkBox";
            this.gga_checkBox.Size = new System.Drawing.Size(49, 17);
            this.gga_checkBox.TabIndex = 2;
            this.gga_checkBox.Text = "GGA";
            this.gga_checkBox.UseVisualStyleBackColor = true;
            // 
            // nmea_messages_list_ask_button
            // 
            this.nmea_messages_list_ask_button.Location = new System.Drawing.Point(218, 15);
            this.nmea_messages_list_ask_button.Name = "nmea_messages_list_ask_button";
            this.nmea_messages_list_ask_button.Size = new System.Drawing.Size(75, 23);
            this.nmea_messages_list_ask_button.TabIndex = 1;
            this.nmea_messages_list_ask_button.Text = "Запросить";
            this.nmea_messages_list_ask_button.UseVisualStyleBackColor = true;
            this.nmea_messages_list_ask_button.Click += new System.EventHandler(this.nmea_messages_list_ask_button_Click);
            // 
            // nmea_messages_list_send_button
            // 
            this.nmea_messages_list_send_button.Location = new System.Drawing.Point(299, 15);
            this.nmea_messages_list_send_button.Name = "nmea_messages_list_send_button";
            this.nmea_messages_list_send_button.Size = new System.Drawing.Size(75, 23);
            this.nmea_messages_list_send_button.TabIndex = 0;
            this.nmea_messages_list_send_button.Text = "Установить";
            this.nmea_messages_list_send_button.UseVisualStyleBackColor = true;
            this.nmea_messages_list_send_button.Click += new System.EventHandler(this.nmea_messages_list_send_button_Click);
            // 
            // path_log_tabPage
            // 
            this.path_log_tabPage.Controls.Add(this.path_calculation_message_type_groupBox);
            this.path_log_tabPage.Controls.Add(this.path_length_value_label);
            this.path_log_tabPage.Controls.Add(this.path_length_name_label);
            this.path_log_tabPage.Controls.Add(this.log_path_load_from_file_button);
            this.path_log_tabPage.Controls.Add(this.invalid_points_number_value_label);
            this.path_log_tabPage.Controls.Add(this.invalid_points_number_name_label);
            this.path_log_tabPage.Controls.Add(this.valid_points_number_value_label);
            this.path_log_tabPage.Controls.Add(this.valid_points_number_name_label);
            this.path_log_tabPage.Controls.Add(this.path_log_scale_comboBox);
            this.path_log_tabPage.Controls.Add(this.path_log_scale_label);
            this.path_log_tabPage.Controls.Add(this.clear_path_log_button);
            this.path_log_tabPage.Controls.Add(this.path_log_chart);
            this.path_log_tabPage.Location = new System.Drawing.Point(4, 22);
            this.path_log_tabPage.Name = "path_log_tabPage";
            this.path_log_tabPage.Size = new System.Drawing.Size(648, 216);
            this.path_log_tabPage.TabIndex = 6;
            this.path_log_tabPage.Text = "Путь";
            this.path_log_tabPage.UseVisualStyleBackColor = true;
            // 
            // path_calculation_message_type_groupBox
            // 
            this.path_calculation_message_type_groupBox.Controls.Add(this.path_calculation_message_type_rmc_radioButton);
            this.path_calculation_message_type_groupBox.Controls.Add(this.path_calculation_message_type_gga_radioButton);
            this.path_calculation_message_type_groupBox.Location = new System.Drawing.Point(485, 3);
            this.path_calculation_message_type_groupBox.Name = "path_calculation_message_type_groupBox";
            this.path_calculation_message_type_groupBox.Size = new System.Drawing.Size(160, 65);
            this.path_calculation_message_type_groupBox.TabIndex = 11;
            this.path_calculation_message_type_groupBox.TabStop = false;
            this.path_calculation_message_type_groupBox.Text = "Считаем по сообщениям:";
            // 
            // path_calculation_message_type_rmc_radioButton
            // 
            this.path_calculation_message_type_rmc_radioButton.AutoSize = true;
            this.path_calculation_message_type_rmc_radioButton.Location = new System.Drawing.Point(6, 42);
            this.path_calculation_message_type_rmc_radioButton.Name = "path_calculation_message_type_rmc_radioButton";
            this.path_calculation_message_type_rmc_radioButton.Size = new System.Drawing.Size(68, 17);
            this.path_calculation_message_type_rmc_radioButton.TabIndex = 1;
            this.path_calculation_message_type_rmc_radioButton.Text = "$GxRMC";
            this.path_calculation_message_type_rmc_radioButton.UseVisualStyleBackColor = true;
            this.path_calculation_message_type_rmc_radioButton.CheckedChanged += new System.EventHandler(this.path_calculation_message_type_rmc_radioButton_CheckedChanged);
            // 
            // path_calculation_message_type_gga_radioButton
            // 
            this.path_calculation_message_type_gga_radioButton.AutoSize = true;
            this.path_calculation_message_type_gga_radioButton.Checked = true;
            this.path_calculation_message_type_gga_radioButton.Location = new System.Drawing.Point(6, 19);
            this.path_calculation_message_type_gga_radioButton.Name = "path_calculation_message_type_gga_radioButton";
            this.path_calculation_message_type_gga_radioButton.Size = new System.Drawing.Size(67, 17);
            this.path_calculation_message_type_gga_radioButton.TabIndex = 0;
            this.path_calculation_message_type_gga_radioButton.TabStop = true;
            this.path_calculation_message_type_gga_radioButton.Text = "$GxGGA";
            this.path_calculation_message_type_gga_radioButton.UseVisualStyleBackColor = true;
            this.path_calculation_message_type_gga_radioButton.CheckedChanged += new System.EventHandler(this.path_calculation_message_type_gga_radioButton_CheckedChanged);
            // 
            // path_length_value_label
            // 
            this.path_length_value_label.AutoSize = true;
            this.path_length_value_label.Location = new System.Drawing.Point(362, 55);
            this.path_length_value_label.Name = "path_length_value_label";
            this.path_length_value_label.Size = new System.Drawing.Size(10, 13);
            this.path_length_value_label.TabIndex = 10;
            this.path_length_value_label.Text = "-";
            // 
            // path_length_name_label
            // 
            this.path_length_name_label.AutoSize = true;
            this.path_length_name_label.Location = new System.Drawing.Point(239, 55);
            this.path_length_name_label.Name = "path_length_name_label";
            this.path_length_name_label.Size = new System.Drawing.Size(99, 13);
            this.path_length_name_label.TabIndex = 9;
            this.path_length_name_label.Text = "Пройденный путь:";
            // 
            // log_path_load_from_file_button
            // 
            this.log_path_load_from_file_button.Location = new System.Drawing.Point(320, 190);
            this.log_path_load_from_file_button.Name = "log_path_load_from_file_button";
            this.log_path_load_from_file_button.Size = new System.Drawing.Size(75, 23);
            this.log_path_load_from_file_button.TabIndex = 8;
            this.log_path_load_from_file_button.Text = "Из файла";
            this.log_path_load_from_file_button.UseVisualStyleBackColor = true;
            this.log_path_load_from_file_button.Click += new System.EventHandler(this.log_path_load_from_file_button_Click);
            // 
            // invalid_points_number_value_label
            // 
            this.invalid_points_number_value_label.AutoSize = true;
            this.invalid_points_number_value_label.Location = new System.Drawing.Point(362, 42);
            this.invalid_points_number_value_label.Name = "invalid_points_number_value_label";
            this.invalid_points_number_value_label.Size = new System.Drawing.Size(10, 13);
            this.invalid_points_number_value_label.TabIndex = 7;
            this.invalid_points_number_value_label.Text = "-";
            // 
            // invalid_points_number_name_label
            // 
            this.invalid_points_number_name_label.AutoSize = true;
            this.invalid_points_number_name_label.Location = new System.Drawing.Point(239, 42);
            this.invalid_points_number_name_label.Name = "invalid_points_number_name_label";
            this.invalid_points_number_name_label.Size = new System.Drawing.Size(117, 13);
            this.invalid_points_number_name_label.TabIndex = 6;
            this.invalid_points_number_name_label.Text = "Неправильные точки:";
            // 
            // valid_points_number_value_label
            // 
            this.valid_points_number_value_label.AutoSize = true;
            this.valid_points_number_value_label.Location = new System.Drawing.Point(362, 29);
            this.valid_points_number_value_label.Name = "valid_points_number_value_label";
            this.valid_points_number_value_label.Size = new System.Drawing.Size(10, 13);
            this.valid_points_number_value_label.TabIndex = 5;
            this.valid_points_number_value_label.Text = "-";
            // 
            // valid_points_number_name_label
            // 
            this.valid_points_number_name_label.AutoSize = true;
            this.valid_points_number_name_label.Location = new System.Drawing.Point(239, 29);
            this.valid_points_number_name_label.Name = "valid_points_number_name_label";
            this.valid_points_number_name_label.Size = new System.Drawing.Size(105, 13);
            this.valid_points_number_name_label.TabIndex = 4;
            this.valid_points_number_name_label.Text = "Правильные точки:";
            // 
            // path_log_scale_comboBox
            // 
            this.path_log_scale_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.path_log_scale_comboBox.FormattingEnabled = true;
            this.path_log_scale_comboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000"});
            this.path_log_scale_comboBox.Location = new System.Drawing.Point(301, 5);
            this.path_log_scale_comboBox.MaxDropDownItems = 10;
            this.path_log_scale_comboBox.Name = "path_log_scale_comboBox";
            this.path_log_scale_comboBox.Size = new System.Drawing.Size(50, 21);
            this.path_log_scale_comboBox.TabIndex = 3;
            this.path_log_scale_comboBox.SelectedIndexChanged += new System.EventHandler(this.path_log_scale_comboBox_SelectedIndexChanged);
            // 
            // path_log_scale_label
            // 
            this.path_log_scale_label.AutoSize = true;
            this.path_log_scale_label.Location = new System.Drawing.Point(239, 8);
            this.path_log_scale_label.Name = "path_log_scale_label";
            this.path_log_scale_label.Size = new System.Drawing.Size(56, 13);
            this.path_log_scale_label.TabIndex = 2;
            this.path_log_scale_label.Text = "Масштаб:";
            // 
            // clear_path_log_button
            // 
            this.clear_path_log_button.Location = new System.Drawing.Point(239, 190);
            this.clear_path_log_button.Name = "clear_path_log_button";
            this.clear_path_log_button.Size = new System.Drawing.Size(75, 23);
            this.clear_path_log_button.TabIndex = 1;
            this.clear_path_log_button.Text = "Сброс";
            this.clear_path_log_button.UseVisualStyleBackColor = true;
            this.clear_path_log_button.Click += new System.EventHandler(this.clear_path_log_button_Click);
            // 
            // path_log_chart
            // 
            chartArea4.AxisX.Crossing = 0D;
            chartArea4.AxisX.Interval = 5D;
            chartArea4.AxisX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisX.IsMarginVisible = false;
            chartArea4.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisX.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea4.AxisX.Maximum = 10D;
            chartArea4.AxisX.Minimum = -10D;
            chartArea4.AxisY.Crossing = 0D;
            chartArea4.AxisY.Interval = 5D;
            chartArea4.AxisY.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea4.AxisY.IsMarginVisible = false;
            chartArea4.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisY.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea4.AxisY.Maximum = 10D;
            chartArea4.AxisY.Minimum = -10D;
            chartArea4.Name = "path_log_ChartArea";
            this.path_log_chart.ChartAreas.Add(chartArea4);
            legend3.Enabled = false;
            legend3.Name = "Legend1";
            this.path_log_chart.Legends.Add(legend3);
            this.path_log_chart.Location = new System.Drawing.Point(3, 3);
            this.path_log_chart.Name = "path_log_chart";
            series5.ChartArea = "path_log_ChartArea";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Color = System.Drawing.Color.Blue;
            series5.Legend = "Legend1";
            series5.Name = "path_log_Series";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.path_log_chart.Series.Add(series5);
            this.path_log_chart.Size = new System.Drawing.Size(230, 210);
            this.path_log_chart.TabIndex = 0;
            this.path_log_chart.Text = "chart1";
            // 
            // parameters_tabPage
            // 
            this.parameters_tabPage.Controls.Add(this.restore_button);
            this.parameters_tabPage.Controls.Add(this.save_1_button);
            this.parameters_tabPage.Controls.Add(this.parameter_groupBox);
            this.parameters_tabPage.Location = new System.Drawing.Point(4, 22);
            this.parameters_tabPage.Name = "parameters_tabPage";
            this.parameters_tabPage.Size = new System.Drawing.Size(648, 216);
            this.parameters_tabPage.TabIndex = 2;
            this.parameters_tabPage.Text = "Параметры";
            this.parameters_tabPage.UseVisualStyleBackColor = true;
            // 
            // restore_button
            // 
            this.restore_button.Location = new System.Drawing.Point(525, 190);
            this.restore_button.Name = "restore_button";
            this.restore_button.Size = new System.Drawing.Size(120, 23);
            this.restore_button.TabIndex = 2;
            this.restore_button.Text = "Сброс настроек";
            this.restore_button.UseVisualStyleBackColor = true;
            this.restore_button.Click += new System.EventHandler(this.restore_button_Click);
            // 
            // save_1_button
            // 
            this.save_1_button.Location = new System.Drawing.Point(3, 190);
            this.save_1_button.Name = "save_1_button";
            this.save_1_button.Size = new System.Drawing.Size(75, 23);
            this.save_1_button.TabIndex = 1;
            this.save_1_button.Text = "Сохранить";
            this.save_1_button.UseVisualStyleBackColor = true;
            this.save_1_button.Click += new System.EventHandler(this.SendSaveCommand);
            // 
            // parameter_groupBox
            // 
            this.parameter_groupBox.Controls.Add(this.get_parameter_button);
            this.parameter_groupBox.Controls.Add(this.set_value_write_type_comboBox);
            this.parameter_groupBox.Controls.Add(this.set_value_write_type_label);
            this.parameter_groupBox.Controls.Add(this.set_parameter_id_numericUpDown);
            this.parameter_groupBox.Controls.Add(this.set_parameter_button);
            this.parameter_groupBox.Controls.Add(this.set_parameter_value_textBox);
            this.parameter_groupBox.Controls.Add(this.set_parameter_value_label);
            this.parameter_groupBox.Controls.Add(this.set_parameter_id_label);
            this.parameter_groupBox.Location = new System.Drawing.Point(3, 3);
            this.parameter_groupBox.Name = "parameter_groupBox";
            this.parameter_groupBox.Size = new System.Drawing.Size(480, 75);
            this.parameter_groupBox.TabIndex = 0;
            this.parameter_groupBox.TabStop = false;
            this.parameter_groupBox.Text = "Параметр:";
            // 
            // get_parameter_button
            // 
            this.get_parameter_button.Location = new System.Drawing.Point(318, 17);
            this.get_parameter_button.Name = "get_parameter_button";
            this.get_parameter_button.Size = new System.Drawing.Size(75, 23);
            this.get_parameter_button.TabIndex = 8;
            this.get_parameter_button.Text = "Запросить";
            this.get_parameter_button.UseVisualStyleBackColor = true;
            this.get_parameter_button.Click += new System.EventHandler(this.get_parameter_button_Click);
            // 
            // set_value_write_type_comboBox
            // 
            this.set_value_write_type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.set_value_write_type_comboBox.FormattingEnabled = true;
            this.set_value_write_type_comboBox.Items.AddRange(new object[] {
            "Перезаписать",
            "OR",
            "AND с инверсией значения"});
            this.set_value_write_type_comboBox.Location = new System.Drawing.Point(139, 48);
            this.set_value_write_type_comboBox.Name = "set_value_write_type_comboBox";
            this.set_value_write_type_comboBox.Size = new System.Drawing.Size(171, 21);
            this.set_value_write_type_comboBox.TabIndex = 7;
            // 
            // set_value_write_type_label
            // 
            this.set_value_write_type_label.AutoSize = true;
            this.set_value_write_type_label.Location = new System.Drawing.Point(49, 51);
            this.set_value_write_type_label.Name = "set_value_write_type_label";
            this.set_value_write_type_label.Size = new System.Drawing.Size(84, 13);
            this.set_value_write_type_label.TabIndex = 6;
            this.set_value_write_type_label.Text = "Режим записи:";
            // 
            // set_parameter_id_numericUpDown
            // 
            this.set_parameter_id_numericUpDown.Location = new System.Drawing.Point(80, 20);
            this.set_parameter_id_numericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.set_parameter_id_numericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.set_parameter_id_numericUpDown.Name = "set_parameter_id_numericUpDown";
            this.set_parameter_id_numericUpDown.Size = new System.Drawing.Size(50, 20);
            this.set_parameter_id_numericUpDown.TabIndex = 5;
            this.set_parameter_id_numericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // set_parameter_button
            // 
            this.set_parameter_button.Location = new System.Drawing.Point(399, 17);
            this.set_parameter_button.Name = "set_parameter_button";
            this.set_parameter_button.Size = new System.Drawing.Size(75, 23);
            this.set_parameter_button.TabIndex = 4;
            this.set_parameter_button.Text = "Установить";
            this.set_parameter_button.UseVisualStyleBackColor = true;
            this.set_parameter_button.Click += new System.EventHandler(this.set_parameter_button_Click);
            // 
            // set_parameter_value_textBox
            // 
            this.set_parameter_value_textBox.Location = new System.Drawing.Point(200, 19);
            this.set_parameter_value_textBox.Name = "set_parameter_value_textBox";
            this.set_parameter_value_textBox.Size = new System.Drawing.Size(110, 20);
            this.set_parameter_value_textBox.TabIndex = 3;
            // 
            // set_parameter_value_label
            // 
            this.set_parameter_value_label.AutoSize = true;
            this.set_parameter_value_label.Location = new System.Drawing.Point(136, 22);
            this.set_parameter_value_label.Name = "set_parameter_value_label";
            this.set_parameter_value_label.Size = new System.Drawing.Size(58, 13);
            this.set_parameter_value_label.TabIndex = 2;
            this.set_parameter_value_label.Text = "Значение:";
            // 
            // set_parameter_id_label
            // 
            this.set_parameter_id_label.AutoSize = true;
            this.set_parameter_id_label.Location = new System.Drawing.Point(6, 22);
            this.set_parameter_id_label.Name = "set_parameter_id_label";
            this.set_parameter_id_label.Size = new System.Drawing.Size(61, 13);
            this.set_parameter_id_label.TabIndex = 0;
            this.set_parameter_id_label.Text = "Параметр:";
            // 
            // other_tabPage
            // 
            this.other_tabPage.Controls.Add(this.software_version_groupBox);
            this.other_tabPage.Location = new System.Drawing.Point(4, 22);
            this.other_tabPage.Name = "other_tabPage";
            this.other_tabPage.Size = new System.Drawing.Size(648, 216);
            this.other_tabPage.TabIndex = 5;
            this.other_tabPage.Text = "Прочее";
            this.other_tabPage.UseVisualStyleBackColor = true;
            // 
            // software_version_groupBox
            // 
            this.software_version_groupBox.Controls.Add(this.software_version_get_button);
            this.software_version_groupBox.Controls.Add(this.compile_date_time_value_label);
            this.software_version_groupBox.Controls.Add(this.compile_date_time_name_label);
            this.software_version_groupBox.Controls.Add(this.compiler_type_value_label);
            this.software_version_groupBox.Controls.Add(this.compiler_type_name_label);
            this.software_version_groupBox.Controls.Add(this.library_version_value_label);
            this.software_version_groupBox.Controls.Add(this.library_version_name_label);
            this.software_version_groupBox.Location = new System.Drawing.Point(3, 3);
            this.software_version_groupBox.Name = "software_version_groupBox";
            this.software_version_groupBox.Size = new System.Drawing.Size(400, 60);
            this.software_version_groupBox.TabIndex = 0;
            this.software_version_groupBox.TabStop = false;
            this.software_version_groupBox.Text = "Версия программного обеспечения:";
            // 
            // software_version_get_button
            // 
            this.software_version_get_button.Location = new System.Drawing.Point(319, 11);
            this.software_version_get_button.Name = "software_version_get_button";
            this.software_version_get_button.Size = new System.Drawing.Size(75, 23);
            this.software_version_get_button.TabIndex = 8;
            this.software_version_get_button.Text = "Запросить";
            this.software_version_get_button.UseVisualStyleBackColor = true;
            this.software_version_get_button.Click += new System.EventHandler(this.software_version_bet_button_Click);
            // 
            // compile_date_time_value_label
            // 
            this.compile_date_time_value_label.AutoSize = true;
            this.compile_date_time_value_label.Location = new System.Drawing.Point(120, 42);
            this.compile_date_time_value_label.Name = "compile_date_time_value_label";
            this.compile_date_time_value_label.Size = new System.Drawing.Size(16, 13);
            this.compile_date_time_value_label.TabIndex = 5;
            this.compile_date_time_value_label.Text = " - ";
            // 
            // compile_date_time_name_label
            // 
            this.compile_date_time_name_label.AutoSize = true;
            this.compile_date_time_name_label.Location = new System.Drawing.Point(6, 42);
            this.compile_date_time_name_label.Name = "compile_date_time_name_label";
            this.compile_date_time_name_label.Size = new System.Drawing.Size(108, 13);
            this.compile_date_time_name_label.TabIndex = 4;
            this.compile_date_time_name_label.Text = "Время компиляции:";
            // 
            // compiler_type_value_label
            // 
            this.compiler_type_value_label.AutoSize = true;
            this.compiler_type_value_label.Location = new System.Drawing.Point(120, 29);
            this.compiler_type_value_label.Name = "compiler_type_value_label";
            this.compiler_type_value_label.Size = new System.Drawing.Size(16, 13);
            this.compiler_type_value_label.TabIndex = 3;
            this.compiler_type_value_label.Text = " - ";
            // 
            // compiler_type_name_label
            // 
            this.compiler_type_name_label.AutoSize = true;
            this.compiler_type_name_label.Location = new System.Drawing.Point(6, 29);
            this.compiler_type_name_label.Name = "compiler_type_name_label";
            this.compiler_type_name_label.Size = new System.Drawing.Size(99, 13);
            this.compiler_type_name_label.TabIndex = 2;
            this.compiler_type_name_label.Text = "Тип компилятора:";
            // 
            // library_version_value_label
            // 
            this.library_version_value_label.AutoSize = true;
            this.library_version_value_label.Location = new System.Drawing.Point(120, 16);
            this.library_version_value_label.Name = "library_version_value_label";
            this.library_version_value_label.Size = new System.Drawing.Size(16, 13);
            this.library_version_value_label.TabIndex = 1;
            this.library_version_value_label.Text = " - ";
            // 
            // library_version_name_label
            // 
            this.library_version_name_label.AutoSize = true;
            this.library_version_name_label.Location = new System.Drawing.Point(6, 16);
            this.library_version_name_label.Name = "library_version_name_label";
            this.library_version_name_label.Size = new System.Drawing.Size(70, 13);
            this.library_version_name_label.TabIndex = 0;
            this.library_version_name_label.Text = "Библиотека:";
            // 
            // vdop_value_label
            // 
            this.vdop_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vdop_value_label.AutoSize = true;
            this.vdop_value_label.Location = new System.Drawing.Point(588, 326);
            this.vdop_value_label.Name = "vdop_value_label";
            this.vdop_value_label.Size = new System.Drawing.Size(10, 13);
            this.vdop_value_label.TabIndex = 7;
            this.vdop_value_label.Text = "-";
            // 
            // vdop_name_label
            // 
            this.vdop_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vdop_name_label.AutoSize = true;
            this.vdop_name_label.Location = new System.Drawing.Point(524, 326);
            this.vdop_name_label.Name = "vdop_name_label";
            this.vdop_name_label.Size = new System.Drawing.Size(40, 13);
            this.vdop_name_label.TabIndex = 6;
            this.vdop_name_label.Text = "VDOP:";
            // 
            // hdop_value_label
            // 
            this.hdop_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hdop_value_label.AutoSize = true;
            this.hdop_value_label.Location = new System.Drawing.Point(588, 313);
            this.hdop_value_label.Name = "hdop_value_label";
            this.hdop_value_label.Size = new System.Drawing.Size(10, 13);
            this.hdop_value_label.TabIndex = 5;
            this.hdop_value_label.Text = "-";
            // 
            // hdop_name_label
            // 
            this.hdop_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hdop_name_label.AutoSize = true;
            this.hdop_name_label.Location = new System.Drawing.Point(524, 313);
            this.hdop_name_label.Name = "hdop_name_label";
            this.hdop_name_label.Size = new System.Drawing.Size(41, 13);
            this.hdop_name_label.TabIndex = 4;
            this.hdop_name_label.Text = "HDOP:";
            // 
            // pdop_value_label
            // 
            this.pdop_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pdop_value_label.AutoSize = true;
            this.pdop_value_label.Location = new System.Drawing.Point(588, 300);
            this.pdop_value_label.Name = "pdop_value_label";
            this.pdop_value_label.Size = new System.Drawing.Size(10, 13);
            this.pdop_value_label.TabIndex = 3;
            this.pdop_value_label.Text = "-";
            // 
            // pdop_name_label
            // 
            this.pdop_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pdop_name_label.AutoSize = true;
            this.pdop_name_label.Location = new System.Drawing.Point(524, 300);
            this.pdop_name_label.Name = "pdop_name_label";
            this.pdop_name_label.Size = new System.Drawing.Size(40, 13);
            this.pdop_name_label.TabIndex = 2;
            this.pdop_name_label.Text = "PDOP:";
            // 
            // main_control_groupBox
            // 
            this.main_control_groupBox.Controls.Add(this.main_tabControl);
            this.main_control_groupBox.Location = new System.Drawing.Point(12, 27);
            this.main_control_groupBox.Name = "main_control_groupBox";
            this.main_control_groupBox.Size = new System.Drawing.Size(668, 267);
            this.main_control_groupBox.TabIndex = 0;
            this.main_control_groupBox.TabStop = false;
            this.main_control_groupBox.Text = "Управление:";
            // 
            // read_data_timer
            // 
            this.read_data_timer.Interval = 500;
            this.read_data_timer.Tick += new System.EventHandler(this.read_data_timer_Tick);
            // 
            // double_restart_command_timer
            // 
            this.double_restart_command_timer.Interval = 3000;
            this.double_restart_command_timer.Tick += new System.EventHandler(this.double_restart_command_timer_Tick);
            // 
            // latitude_name_label
            // 
            this.latitude_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.latitude_name_label.AutoSize = true;
            this.latitude_name_label.Location = new System.Drawing.Point(524, 339);
            this.latitude_name_label.Name = "latitude_name_label";
            this.latitude_name_label.Size = new System.Drawing.Size(48, 13);
            this.latitude_name_label.TabIndex = 8;
            this.latitude_name_label.Text = "Широта:";
            // 
            // latitude_value_label
            // 
            this.latitude_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.latitude_value_label.AutoSize = true;
            this.latitude_value_label.Location = new System.Drawing.Point(588, 339);
            this.latitude_value_label.Name = "latitude_value_label";
            this.latitude_value_label.Size = new System.Drawing.Size(10, 13);
            this.latitude_value_label.TabIndex = 9;
            this.latitude_value_label.Text = "-";
            // 
            // longitude_name_label
            // 
            this.longitude_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.longitude_name_label.AutoSize = true;
            this.longitude_name_label.Location = new System.Drawing.Point(524, 352);
            this.longitude_name_label.Name = "longitude_name_label";
            this.longitude_name_label.Size = new System.Drawing.Size(53, 13);
            this.longitude_name_label.TabIndex = 10;
            this.longitude_name_label.Text = "Долгота:";
            // 
            // longitude_value_label
            // 
            this.longitude_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.longitude_value_label.AutoSize = true;
            this.longitude_value_label.Location = new System.Drawing.Point(588, 352);
            this.longitude_value_label.Name = "longitude_value_label";
            this.longitude_value_label.Size = new System.Drawing.Size(10, 13);
            this.longitude_value_label.TabIndex = 11;
            this.longitude_value_label.Text = "-";
            // 
            // speed_name_label
            // 
            this.speed_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speed_name_label.AutoSize = true;
            this.speed_name_label.Location = new System.Drawing.Point(524, 365);
            this.speed_name_label.Name = "speed_name_label";
            this.speed_name_label.Size = new System.Drawing.Size(58, 13);
            this.speed_name_label.TabIndex = 12;
            this.speed_name_label.Text = "Скорость:";
            // 
            // speed_value_label
            // 
            this.speed_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speed_value_label.AutoSize = true;
            this.speed_value_label.Location = new System.Drawing.Point(588, 365);
            this.speed_value_label.Name = "speed_value_label";
            this.speed_value_label.Size = new System.Drawing.Size(10, 13);
            this.speed_value_label.TabIndex = 13;
            this.speed_value_label.Text = "-";
            // 
            // course_name_label
            // 
            this.course_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.course_name_label.AutoSize = true;
            this.course_name_label.Location = new System.Drawing.Point(524, 378);
            this.course_name_label.Name = "course_name_label";
            this.course_name_label.Size = new System.Drawing.Size(34, 13);
            this.course_name_label.TabIndex = 14;
            this.course_name_label.Text = "Курс:";
            // 
            // course_value_label
            // 
            this.course_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.course_value_label.AutoSize = true;
            this.course_value_label.Location = new System.Drawing.Point(588, 378);
            this.course_value_label.Name = "course_value_label";
            this.course_value_label.Size = new System.Drawing.Size(10, 13);
            this.course_value_label.TabIndex = 15;
            this.course_value_label.Text = "-";
            // 
            // rmc_valid_name_label
            // 
            this.rmc_valid_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rmc_valid_name_label.AutoSize = true;
            this.rmc_valid_name_label.Location = new System.Drawing.Point(524, 430);
            this.rmc_valid_name_label.Name = "rmc_valid_name_label";
            this.rmc_valid_name_label.Size = new System.Drawing.Size(86, 13);
            this.rmc_valid_name_label.TabIndex = 16;
            this.rmc_valid_name_label.Text = "Данные верны:";
            // 
            // rmc_valid_value_label
            // 
            this.rmc_valid_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rmc_valid_value_label.Location = new System.Drawing.Point(616, 430);
            this.rmc_valid_value_label.Name = "rmc_valid_value_label";
            this.rmc_valid_value_label.Size = new System.Drawing.Size(30, 13);
            this.rmc_valid_value_label.TabIndex = 17;
            this.rmc_valid_value_label.Text = "-";
            this.rmc_valid_value_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // path_log_openFileDialog
            // 
            this.path_log_openFileDialog.FileName = "openFileDialog1";
            this.path_log_openFileDialog.SupportMultiDottedExtensions = true;
            // 
            // height_name_label
            // 
            this.height_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.height_name_label.AutoSize = true;
            this.height_name_label.Location = new System.Drawing.Point(524, 391);
            this.height_name_label.Name = "height_name_label";
            this.height_name_label.Size = new System.Drawing.Size(48, 13);
            this.height_name_label.TabIndex = 18;
            this.height_name_label.Text = "Высота:";
            // 
            // height_value_label
            // 
            this.height_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.height_value_label.AutoSize = true;
            this.height_value_label.Location = new System.Drawing.Point(588, 391);
            this.height_value_label.Name = "height_value_label";
            this.height_value_label.Size = new System.Drawing.Size(10, 13);
            this.height_value_label.TabIndex = 19;
            this.height_value_label.Text = "-";
            // 
            // gsa_2d_3d_label
            // 
            this.gsa_2d_3d_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gsa_2d_3d_label.AutoSize = true;
            this.gsa_2d_3d_label.Location = new System.Drawing.Point(652, 430);
            this.gsa_2d_3d_label.Name = "gsa_2d_3d_label";
            this.gsa_2d_3d_label.Size = new System.Drawing.Size(10, 13);
            this.gsa_2d_3d_label.TabIndex = 20;
            this.gsa_2d_3d_label.Text = "-";
            // 
            // date_name_label
            // 
            this.date_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.date_name_label.AutoSize = true;
            this.date_name_label.Location = new System.Drawing.Point(524, 404);
            this.date_name_label.Name = "date_name_label";
            this.date_name_label.Size = new System.Drawing.Size(36, 13);
            this.date_name_label.TabIndex = 21;
            this.date_name_label.Text = "Дата:";
            // 
            // date_value_label
            // 
            this.date_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.date_value_label.AutoSize = true;
            this.date_value_label.Location = new System.Drawing.Point(588, 404);
            this.date_value_label.Name = "date_value_label";
            this.date_value_label.Size = new System.Drawing.Size(10, 13);
            this.date_value_label.TabIndex = 22;
            this.date_value_label.Text = "-";
            // 
            // time_name_label
            // 
            this.time_name_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.time_name_label.AutoSize = true;
            this.time_name_label.Location = new System.Drawing.Point(524, 417);
            this.time_name_label.Name = "time_name_label";
            this.time_name_label.Size = new System.Drawing.Size(43, 13);
            this.time_name_label.TabIndex = 23;
            this.time_name_label.Text = "Время:";
            // 
            // time_value_label
            // 
            this.time_value_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.time_value_label.AutoSize = true;
            this.time_value_label.Location = new System.Drawing.Point(588, 417);
            this.time_value_label.Name = "time_value_label";
            this.time_value_label.Size = new System.Drawing.Size(10, 13);
            this.time_value_label.TabIndex = 24;
            this.time_value_label.Text = "-";
            // 
            // main_Form
            // 
            this.AcceptButton = this.start_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stop_button;
            this.ClientSize = new System.Drawing.Size(692, 516);
            this.Controls.Add(this.time_value_label);
            this.Controls.Add(this.time_name_label);
            this.Controls.Add(this.date_value_label);
            this.Controls.Add(this.date_name_label);
            this.Controls.Add(this.gsa_2d_3d_label);
            this.Controls.Add(this.height_value_label);
            this.Controls.Add(this.height_name_label);
            this.Controls.Add(this.rmc_valid_value_label);
            this.Controls.Add(this.rmc_valid_name_label);
            this.Controls.Add(this.course_value_label);
            this.Controls.Add(this.course_name_label);
            this.Controls.Add(this.speed_value_label);
            this.Controls.Add(this.speed_name_label);
            this.Controls.Add(this.longitude_value_label);
            this.Controls.Add(this.longitude_name_label);
            this.Controls.Add(this.latitude_value_label);
            this.Controls.Add(this.latitude_name_label);
            this.Controls.Add(this.vdop_value_label);
            this.Controls.Add(this.main_control_groupBox);
            this.Controls.Add(this.vdop_name_label);
            this.Controls.Add(this.main_statusStrip);
            this.Controls.Add(this.hdop_value_label);
            this.Controls.Add(this.stop_button);
            this.Controls.Add(this.hdop_name_label);
            this.Controls.Add(this.start_button);
            this.Controls.Add(this.pdop_value_label);
            this.Controls.Add(this.main_chart);
            this.Controls.Add(this.pdop_name_label);
            this.Controls.Add(this.main_menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.main_menuStrip;
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "main_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Навиа ГЛОНАСС + GPS";
            ((System.ComponentModel.ISupportInitialize)(this.main_chart)).EndInit();
            this.main_menuStrip.ResumeLayout(false);
            this.main_menuStrip.PerformLayout();
            this.main_statusStrip.ResumeLayout(false);
            this.main_statusStrip.PerformLayout();
            this.main_tabControl.ResumeLayout(false);
            this.resets_tabPage.ResumeLayout(false);
            this.resets_tabPage.PerformLayout();
            this.cold_restart_groupBox.ResumeLayout(false);
            this.cold_restart_groupBox.PerformLayout();
            this.cold_restart_mask_groupBox.ResumeLayout(false);
            this.cold_restart_mask_groupBox.PerformLayout();
            this.speeds_tabPage.ResumeLayout(false);
            this.nmea_speed_groupBox.ResumeLayout(false);
            this.nmea_speed_groupBox.PerformLayout();
            this.one_pps_tabPage.ResumeLayout(false);
            this.one_pps_duration_groupBox.ResumeLayout(false);
            this.one_pps_duration_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.one_pps_duration_numericUpDown)).EndInit();
            this.one_pps_enable_groupBox.ResumeLayout(false);
            this.one_pps_enable_groupBox.PerformLayout();
            this.one_pps_delay_groupBox.ResumeLayout(false);
            this.one_pps_delay_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.one_pps_delay_numericUpDown)).EndInit();
            this.sattelites_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sattelites_chart)).EndInit();
            this.sattelites_set_groupBox.ResumeLayout(false);
            this.sattelites_set_groupBox.PerformLayout();
            this.nmea_messages_list_tabPage.ResumeLayout(false);
            this.nmea_messages_list_groupBox.ResumeLayout(false);
            this.nmea_messages_list_groupBox.PerformLayout();
            this.path_log_tabPage.ResumeLayout(false);
            this.path_log_tabPage.PerformLayout();
            this.path_calculation_message_type_groupBox.ResumeLayout(false);
            this.path_calculation_message_type_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.path_log_chart)).EndInit();
            this.parameters_tabPage.ResumeLayout(false);
            this.parameter_groupBox.ResumeLayout(false);
            this.parameter_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.set_parameter_id_numericUpDown)).EndInit();
            this.other_tabPage.ResumeLayout(false);
            this.software_version_groupBox.ResumeLayout(false);
            this.software_version_groupBox.PerformLayout();
            this.main_control_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        #region Основные вкладки
        private void hot_restart_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command cmd = new st_command_hot();
                wrk.SendCommand(cmd, false);
                AddDoubleRestartCommand(cmd);
                ttf_value_label.Text = " - ";
            }
        }

        private void warm_restart_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command cmd = new st_command_warm();
                wrk.SendCommand(cmd, false);
                AddDoubleRestartCommand(cmd);
                ttf_value_label.Text = " - ";
            }
        }

        private void cold_restart_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command cmd;
                if (cold_restart_use_mask_checkBox.Checked)
                {
                    cmd = new st_command_cold(clear_almanac_checkBox.Checked, clear_ephemeris_checkBox.Checked, clear_position_checkBox.Checked, clear_time_checkBox.Checked);
                }
                else
                {
                    cmd = new st_command_cold();
                }
                wrk.SendCommand(cmd, false);
                AddDoubleRestartCommand(cmd);
                ttf_value_label.Text = " - ";
            }
        }

        private void restart_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                wrk.SendCommand(new st_command_gpsrestart(), false);
                ttf_value_label.Text = " - ";
            }
        }

        private void reset_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command cmd = new st_command_gpsreset();
                wrk.SendCommand(cmd, false);
                AddDoubleRestartCommand(cmd);
                ttf_value_label.Text = " - ";
            }
        }
        
        private List<st_command> doubling_commands = new List<st_command>();

        private void AddDoubleRestartCommand(st_command cmd)
        {
            try
            {
                lock (doubling_commands)
                {
                    doubling_commands.Add(cmd);

                    if (!double_restart_command_timer.Enabled)
                    {
                        double_restart_command_timer.Start();
                    }
                }
            }
            catch
            {
            }
        }

        private void double_restart_command_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (doubling_commands)
                {
                    if (doubling_commands.Count > 0)
                    {
                        wrk.SendCommand(doubling_commands[0], false);
                        doubling_commands.RemoveAt(0);
                        if (doubling_commands.Count == 0)
                        {
                            double_restart_command_timer.Stop();
                            ttf_reset_date_time = DateTime.Now;
                            is_calculating_ttf = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                double_restart_command_timer.Stop();
                ShowErrorMessage(ex.Message, locale.Instance() != null ? locale.Instance().double_restart_error : "Ошибка отправки дублирующей команды сброса!");
            }
        }
        
        private bool is_calculating_ttf = false;
        private DateTime ttf_reset_date_time = DateTime.Now;
        #endregion Основные вкладки

        #region Вкладка graph
        int[] gps_numbers = new int[SattelitesRangeNumber];
        int[] gps_snr = new int[SattelitesRangeNumber];
        int[] glonass_numbers = new int[SattelitesRangeNumber];
        int[] glonass_snr = new int[SattelitesRangeNumber];
        
        private List<nmea_data_gsv.sattelite_data> gps_data = new List<nmea_data_gsv.sattelite_data>();
        private List<nmea_data_gsv.sattelite_data> glonass_data = new List<nmea_data_gsv.sattelite_data>();
        private List<int> sattelites_in_usage = new List<int>();

        private List<nmea_data_gsv.sattelite_data> gps_data_temp = new List<nmea_data_gsv.sattelite_data>();
        private List<nmea_data_gsv.sattelite_data> glonass_data_temp = new List<nmea_data_gsv.sattelite_data>();
        
        private bool is_update_gps = false;
        private bool is_update_glonass = false;

        private DateTime lastUpdateGLONASS = DateTime.Now;
        private DateTime lastUpdateGPS = DateTime.Now;
        private static TimeSpan UpdateTimeout = new TimeSpan(0, 0, 6);
        private object locker = new Object();
        
        private void UpdateSNRView()
        {
            try
            {
                lock (locker)
                {
                    if (is_update_glonass)
                    {
                        glonass_snr = new int[SattelitesRangeNumber];

                        for (int i = 0; i < glonass_data.Count; i++)
                        {
                            if (glonass_data[i].snr > 0)
                            {
                                glonass_snr[glonass_data[i].number - glonass_numbers[0]] = glonass_data[i].snr;
                            }
                        }

                        main_chart.Series[0].Points.DataBindXY(glonass_numbers, glonass_snr);

                        for (int i = 0; i < glonass_snr.Length; i++)
                        {
                            if (glonass_snr[i] > 0)
                            {
                                if (sattelites_in_usage.Contains(glonass_numbers[i]))
                                {
                                    main_chart.Series[0].Points[i].Color = Color.Green;
                                }
                                else
                                {
                                    main_chart.Series[0].Points[i].Color = Color.LightGray;
                                }
                            }
                        }

                        lastUpdateGLONASS = DateTime.Now;
                    }
                    else
                    {
                        if (DateTime.Now - lastUpdateGLONASS > UpdateTimeout)
                        {
                            glonass_snr = new int[SattelitesRangeNumber];
                            main_chart.Series[0].Points.DataBindXY(glonass_numbers, glonass_snr);
                        }
                    }

                    if (is_update_gps)
                    {
                        gps_snr = new int[SattelitesRangeNumber];

                        for (int i = 0; i < gps_data.Count; i++)
                        {
                            if (gps_data[i].snr > 0)
                            {
                                gps_snr[gps_data[i].number - gps_numbers[0]] = gps_data[i].snr;
                            }
                        }

                        main_chart.Series[1].Points.DataBindXY(gps_numbers, gps_snr);

                        for (int i = 0; i < gps_snr.Length; i++)
                        {
                            if (gps_snr[i] > 0)
                            {
                                if (sattelites_in_usage.Contains(gps_numbers[i]) )
                                {
                                    main_chart.Series[1].Points[i].Color = Color.Red;
                                }
                                else
                                {
                                    main_chart.Series[1].Points[i].Color = Color.LightGray;
                                }
                            }
                        }

                        lastUpdateGPS = DateTime.Now;
                    }
                    else
                    {
                        if (DateTime.Now - lastUpdateGPS > UpdateTimeout)
                        {
                            gps_snr = new int[SattelitesRangeNumber];
                            main_chart.Series[1].Points.DataBindXY(gps_numbers, gps_snr);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion Вкладка graph

        #region Вкладка parameters, messages
        bool is_show_parameter_value = false;
        private uint currentSTMask = STDefaultMask;

        private void AskParameter(int param_num)
        {
            if (wrk != null)
            {
                st_command_parameter_value param = new st_command_parameter_value(param_num, "");
                st_command cmd = new st_command_getpar(param);

                wrk.SendCommand(cmd, true);
            }
        }

        private void SetParameter(int num, string val_str)
        {
            if (wrk != null)
            {
                st_command_parameter_value param = new st_command_parameter_value(num, val_str);
                st_command cmd = new st_command_setpar(param);

                wrk.SendCommand(cmd, true);
            }
        }

        private void SetParameter(int num, byte[] val, st_command_parameter_value.WriteMode wr_mod = st_command_parameter_value.WriteMode.overwrite, bool is_reverse = true)
        {
            if (wrk != null)
            {
                List<byte> b = new List<byte>(val);

                if(is_reverse)
                {
                    b.Reverse();
                }
                
                st_command_parameter_value param = new st_command_parameter_value(num, b.ToArray(), wr_mod);
                st_command cmd = new st_command_setpar(param);

                wrk.SendCommand(cmd, true);
            }
        }

        private void LoadLocale()
        {
            locale loc = locale.Instance();

            if (loc == null) return;

            file_toolStripMenuItem.Text = loc.main_menu_file;
            exit_toolStripMenuItem.Text = loc.main_menu_file_exit;
            settings_toolStripMenuItem.Text = loc.main_menu_settings;
            serial_port_serrings_toolStripMenuItem.Text = loc.main_menu_settings_serial_port;

            main_control_groupBox.Text = loc.main_control_group;

            #region Вкладка resets
            resets_tabPage.Text = loc.main_tab_resets;

            hot_restart_button.Text = loc.main_tab_resets_hot_restart_button;

            warm_restart_button.Text = loc.main_tab_resets_warm_restart_button;

            cold_restart_groupBox.Text = loc.main_tab_resets_cold_restart_group;
            cold_restart_button.Text = loc.main_tab_resets_cold_restart_button;

            cold_restart_use_mask_checkBox.Text = loc.main_tab_resets_cold_restart_use_mask;
            cold_restart_mask_groupBox.Text = loc.main_tab_resets_cold_restart_use_mask_group;
            clear_almanac_checkBox.Text = loc.main_tab_resets_cold_restart_mask_reset_almanac;
            clear_ephemeris_checkBox.Text = loc.main_tab_resets_cold_restart_mask_reset_ephemeris;
            clear_position_checkBox.Text = loc.main_tab_resets_cold_restart_mask_reset_coordinates;
            clear_time_checkBox.Text = loc.main_tab_resets_cold_restart_mask_reset_time;

            reset_button.Text = loc.main_tab_resets_reset_button;
            restart_button.Text = loc.main_tab_resets_restart_button;

            ttf_name_label.Text = loc.main_tab_resets_time_to_fix;
            #endregion Вкладка resets

            #region Вкладка speeds
            speeds_tabPage.Text = loc.main_tab_speeds;

            nmea_speed_groupBox.Text = loc.main_tab_speeds_nmea_speed_group;
            nmea_speed_label.Text = loc.main_tab_speeds_speed;
            nmea_speed_get_button.Text = loc.ask_button;
            nmea_speed_set_button.Text = loc.set_button;
            save_0_button.Text = loc.save_button;
            #endregion Вкладка speeds

            #region Вкладка one_pps
            one_pps_tabPage.Text = loc.main_tab_one_pps;

            one_pps_enable_groupBox.Text = loc.main_tab_one_pps_signal_mode_group;
            one_pps_enable_checkBox.Text = loc.main_tab_one_pps_signal_on;
            one_pps_polarity_invertion_checkBox.Text = loc.main_tab_one_pps_signal_change_polarity;
            one_pps_get_button.Text = loc.ask_button;
            one_pps_set_button.Text = loc.set_button;

            one_pps_delay_groupBox.Text = loc.main_tab_one_pps_signal_delay_group;
            one_pps_delay_label.Text = loc.main_tab_one_pps_signal_delay;
            one_pps_delay_sec_label.Text = loc.seconds;
            one_pps_delay_get_button.Text = loc.ask_button;
            one_pps_delay_set_button.Text = loc.set_button;

            one_pps_duration_groupBox.Text = loc.main_tab_one_pps_signal_pulse_duration_group;
            one_pps_duration_name_label.Text = loc.main_tab_one_pps_signal_pulse_duration;
            one_pps_duration_sec_label.Text = loc.seconds;
            one_pps_duration_get_button.Text = loc.ask_button;
            one_pps_duration_set_button.Text = loc.set_button;

            save_2_button.Text = loc.save_button;
            #endregion Вкладка one_pps

            #region Вкладка satellites
            sattelites_tabPage.Text = loc.main_tab_sattelites;
            sattelites_set_groupBox.Text = loc.main_tab_sattelites_alignment_group;
            sattelites_set_glonass_checkBox.Text = loc.main_tab_sattelites_use_glonass;
            sattelites_set_gps_checkBox.Text = loc.main_tab_sattelites_use_gps;
            sattelites_get_button.Text = loc.ask_button;
            sattelites_set_button.Text = loc.set_button;
            save_3_button.Text = loc.save_button;
            #endregion Вкладка satellites

            #region Вкладка messages (NMEA)
            nmea_messages_list_tabPage.Text = loc.main_tab_nmea_messages;
            nmea_messages_list_groupBox.Text = loc.main_tab_nmea_messages_list_group;
            gga_checkBox.Text = loc.main_tab_nmea_messages_gga;
            gga5_checkBox.Text = loc.main_tab_nmea_messages_gga5;
            gsa_checkBox.Text = loc.main_tab_nmea_messages_gsa;
            vtg_checkBox.Text = loc.main_tab_nmea_messages_vtg;
            rmc_checkBox.Text = loc.main_tab_nmea_messages_rmc;
            gsv_checkBox.Text = loc.main_tab_nmea_messages_gsv;
            gll_checkBox.Text = loc.main_tab_nmea_messages_gll;
            st_internal_checkBox.Text = loc.main_tab_nmea_messages_st;
            nmea_messages_list_ask_button.Text = loc.ask_button;
            nmea_messages_list_send_button.Text = loc.set_button;
            save_4_button.Text = loc.save_button;
            #endregion Вкладка messages (NMEA)

            #region Вкладка path_log
            path_log_tabPage.Text = loc.main_tab_path_log;
            path_log_scale_label.Text = loc.main_tab_path_log_scale;
            valid_points_number_name_label.Text = loc.main_tab_path_log_valid_points;
            invalid_points_number_name_label.Text = loc.main_tab_path_log_invalid_points;
            path_length_name_label.Text = loc.main_tab_path_log_distance;
            clear_path_log_button.Text = loc.main_tab_path_log_reset_button;
            log_path_load_from_file_button.Text = loc.main_tab_path_log_from_file_button;
            path_calculation_message_type_groupBox.Text = loc.main_tab_path_log_use_messages;
            #endregion Вкладка path_log

            #region Вкладка parameters
            parameters_tabPage.Text = loc.main_tab_parameters;
            parameter_groupBox.Text = loc.main_tab_parameters_parameter_group;
            set_parameter_id_label.Text = loc.main_tab_parameters_parameter;
            set_parameter_value_label.Text = loc.main_tab_parameters_value;
            set_value_write_type_label.Text = loc.main_tab_parameters_write_mode;
            get_parameter_button.Text = loc.ask_button;
            set_parameter_button.Text = loc.set_button;
            save_1_button.Text = loc.save_button;
            restore_button.Text = loc.main_tab_parameters_reset_settings_button;

            set_value_write_type_comboBox.Items.Clear();
            set_value_write_type_comboBox.Items.Add(loc.main_tab_parameters_write_mode_overwrite);
            set_value_write_type_comboBox.Items.Add(loc.main_tab_parameters_write_mode_or);
            set_value_write_type_comboBox.Items.Add(loc.main_tab_parameters_write_mode_and_with_value_invertion);
            #endregion Вкладка parameters

            #region Вкладка other
            other_tabPage.Text = loc.main_tab_other;
            software_version_groupBox.Text = loc.main_tab_other_version_group;
            library_version_name_label.Text = loc.main_tab_other_library;
            compiler_type_name_label.Text = loc.main_tab_other_compiler_type;
            compile_date_time_name_label.Text = loc.main_tab_other_compile_time;
            software_version_get_button.Text = loc.ask_button;
            #endregion Вкладка other

            main_chart.ChartAreas[0].AxisY.Title = loc.glonass;
            main_chart.ChartAreas[1].AxisY.Title = loc.gps;
            pdop_name_label.Text = loc.main_form_pdop;
            hdop_name_label.Text = loc.main_form_hdop;
            vdop_name_label.Text = loc.main_form_vdop;
            latitude_name_label.Text = loc.main_form_latitude;
            longitude_name_label.Text = loc.main_form_longitude;
            speed_name_label.Text = loc.main_form_speed;
            course_name_label.Text = loc.main_form_course;
            height_name_label.Text = loc.main_form_height;

            date_name_label.Text = loc.main_form_date;
            time_name_label.Text = loc.main_form_time;
            rmc_valid_name_label.Text = loc.main_form_data_valid;

            start_button.Text = loc.main_form_start;
            stop_button.Text = loc.main_form_stop;
        }

        private void nmea_messages_list_ask_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_NMEA_Message_List);
        }

        private void nmea_messages_list_send_button_Click(object sender, EventArgs e)
        {
            try
            {
                UInt32 clean_mask = 0;
                UInt32 value = 0;

                value |= gga_checkBox.Checked ? 0x00000001 : (uint)0;
                clean_mask |= gga_checkBox.Checked ? (uint)0 : 0x00000001;

                value |= gga5_checkBox.Checked ? 0x00000002 : (uint)0;
                clean_mask |= !gga5_checkBox.Checked ? 0x00000002 : (uint)0;
                
                value |= gsa_checkBox.Checked ? 0x00000004 : (uint)0;
                clean_mask |= !gsa_checkBox.Checked ? 0x00000004 : (uint)0;

                value |= vtg_checkBox.Checked ? 0x00000010 : (uint)0;
                clean_mask |= !vtg_checkBox.Checked ? 0x00000010 : (uint)0;

                value |= rmc_checkBox.Checked ? 0x00000040 : (uint)0;
                clean_mask |= !rmc_checkBox.Checked ? 0x00000040 : (uint)0;

                value |= gsv_checkBox.Checked ? 0x00080000 : (uint)0;
                clean_mask |= !gsv_checkBox.Checked ? 0x00080000 : (uint)0;

                value |= gll_checkBox.Checked ? 0x00100000 : (uint)0;
                clean_mask |= !gll_checkBox.Checked ? 0x00100000 : (uint)0;

                value |= st_internal_checkBox.Checked ? currentSTMask : 0;
                clean_mask |= !st_internal_checkBox.Checked ? currentSTMask : 0;

                if (clean_mask != 0)
                {
                    SetParameter(st_defines.Parameter_NMEA_Message_List, BitConverter.GetBytes(clean_mask), st_command_parameter_value.WriteMode.bit_to_bit_not_and);
                }

                if (value != 0)
                {
                    SetParameter(st_defines.Parameter_NMEA_Message_List, BitConverter.GetBytes(value), st_command_parameter_value.WriteMode.bit_to_bit_or);
                }
            }
            catch
            {
            }
        }

        private void nmea_speed_set_button_Click(object sender, EventArgs e)
        {
            if (nmea_speed_comboBox.SelectedIndex >= 0)
            {
                SetParameter(st_defines.Parameter_NMEA_Port_Baudrate, new byte[1] { (byte)(nmea_speed_comboBox.SelectedIndex) });
            }
            else
            {
                if (wrk != null)
                {
                    ShowErrorMessage(locale.Instance() != null ? locale.Instance().no_nmea_port_speed_error : "Не указана скорость обмена по порту NMEA!");
                }
            }
        }

        private void nmea_speed_get_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_NMEA_Port_Baudrate);
        }

        private void software_version_bet_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                library_version_value_label.Text = " - ";
                compiler_type_value_label.Text = " - ";
                compile_date_time_value_label.Text = " - ";

                wrk.SendCommand(new st_command_getswver(), true);
            }
        }

        private void sattelites_set_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                if (!sattelites_set_glonass_checkBox.Checked || !sattelites_set_gps_checkBox.Checked)
                {
                    UInt32 val = 0;
                    val |= !sattelites_set_glonass_checkBox.Checked ? EnableGLONASS : 0; 
                    val |= !sattelites_set_gps_checkBox.Checked ? EnableGPS : 0;

                    SetParameter(st_defines.Parameter_Application_ON_OFF, BitConverter.GetBytes(val), st_command_parameter_value.WriteMode.bit_to_bit_not_and);

                }

                if (sattelites_set_glonass_checkBox.Checked || sattelites_set_gps_checkBox.Checked)
                {
                    UInt32 val = 0;
                    val |= sattelites_set_glonass_checkBox.Checked ? EnableGLONASS : 0;
                    val |= sattelites_set_gps_checkBox.Checked ? EnableGPS : 0;

                    SetParameter(st_defines.Parameter_Application_ON_OFF, BitConverter.GetBytes(val), st_command_parameter_value.WriteMode.bit_to_bit_or);
                }
            }
        }

        private void sattelites_get_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_Application_ON_OFF);
        }
        #endregion Вкладка parameters, messages


        #region Вкладка satellites
        private void UpdateSatteliteLocationView()
        {
            try
            {
                lock (locker)
                {
                    if (is_update_glonass)
                    {
                        sattelites_chart.Series[0].Points.Clear();

                        if (DateTime.Now - lastUpdateGLONASS < UpdateTimeout)
                        {
                            for (int i = 0; i < glonass_data.Count; i++)
                            {
                                if (glonass_data[i].snr > 0 && glonass_data[i].azimuth > 0 && glonass_data[i].elevation > 0)
                                {
                                    if (sattelites_in_usage.Contains(glonass_data[i].number))
                                    {
                                        AddPoint(glonass_data[i], Color.Green, 0);
                                    }
                                    else
                                    {
                                        AddPoint(glonass_data[i], Color.LightGray, 0);
                                    }
                                }
                            }
                        }
                    }

                    if (is_update_gps)
                    {
                        sattelites_chart.Series[1].Points.Clear();

                        if (DateTime.Now - lastUpdateGPS < UpdateTimeout)
                        {
                            for (int i = 0; i < gps_data.Count; i++)
                            {
                                if (gps_data[i].snr > 0 && gps_data[i].azimuth > 0 && gps_data[i].elevation > 0)
                                {
                                    if (sattelites_in_usage.Contains(gps_data[i].number))
                                    {
                                        AddPoint(gps_data[i], Color.Red, 1);
                                    }
                                    else
                                    {
                                        AddPoint(gps_data[i], Color.LightGray, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void AddPoint(nmea_data_gsv.sattelite_data sat_data, Color color, int series)
        {
            try
            {
                lock (locker)
                {
                    DataPoint dataPoint = new DataPoint();

                    dataPoint.XValue = sat_data.azimuth;
                    dataPoint.YValues[0] = 90 - sat_data.elevation;
                    dataPoint.Label = sat_data.number.ToString();
                    dataPoint.MarkerColor = sattelites_in_usage.Contains(sat_data.number) ? color : Color.LightGray;
                    sattelites_chart.Series[series].Points.Add(dataPoint);
                }
            }
            catch
            {
            }
        }
        #endregion Вкладка satellites
        #region Обработка данных

        // Получение и обработка данных ===================================================================================================
        private void ProcessData(worker_report_data wrd)
        {
            if (wrd != null)
            {
				try 
				{
                    if (wrd.gnssNMEA != null)
                    {
                        for (int i = 0; i < wrd.gnssNMEA.Count; i++)
                        {
                            ParseGSV(wrd.gnssNMEA[i]);
                            ParseGSA(wrd.gnssNMEA[i]);
                            ParseRMC(wrd.gnssNMEA[i]);
                            ParseGGA(wrd.gnssNMEA[i]);
                        }
                    }

                    if (wrd.stNMEA != null)
                    {
                        for (int i = 0; i < wrd.stNMEA.Count; i++)
                        {
                            ParsePSTMTS(wrd.stNMEA[i]);
                        }
                    }

                    if (wrd.processedCommands != null)
                    {
                        for (int i = 0; i < wrd.processedCommands.Count; i++)
                        {
                            ParseCommand(wrd.processedCommands[i]);
                        }
                    }

                    UpdateSNRView();
                    UpdateSatteliteLocationView();
                    PostProcessData();
				}
				catch
				{
				}
			}
        }

        private void PostProcessData()
        {
			try 
			{
				lock(locker)
				{
                    is_update_glonass = false;
                    is_update_gps = false;
				}
			}
			catch
			{
			}
        }

        private void ParseGSV(nmea_data nmea)
        {
			try 
			{
				nmea_data_gsv gsv_data = nmea as nmea_data_gsv;
				
				if(gsv_data != null)
				{
                    lock (locker)
                    {
                        for (int i = 0; i < gsv_data.data.Length; i++)
                        {
                            if (gsv_data.data_fields[0].Contains("GL") && IsGLONASSSatteliteNumber(gsv_data.data[i].number))
                            {
                                glonass_data_temp.Add(gsv_data.data[i]);
                            }
                            else if (gsv_data.data_fields[0].Contains("GP") && IsGPSSatteliteNumber(gsv_data.data[i].number))
                            {
                                gps_data_temp.Add(gsv_data.data[i]);
                            }
                        }

                        if (gsv_data.continued_message_number == gsv_data.total_messages_amount)
                        {
                            if (gsv_data.data_fields[0].Contains("GL"))
                            {
                                is_update_glonass = true;
                                glonass_data = glonass_data_temp;
                                glonass_data_temp = new List<nmea_data_gsv.sattelite_data>();
                            }
                            else if (gsv_data.data_fields[0].Contains("GP"))
                            {
                                is_update_gps = true;
                                gps_data = gps_data_temp;
                                gps_data_temp = new List<nmea_data_gsv.sattelite_data>();
                            }
                        }

                        indexGSA = 0;
                    }
				}
			}
			catch
			{
			}
        }

        private bool IsGLONASSSatteliteNumber(int sat_num)
        {
            if (sat_num >= glonass_numbers[0] && sat_num <= glonass_numbers[31])
            {
                return true;
            }

            return false;
        }

        private bool IsGPSSatteliteNumber(int sat_num)
        {
            if (sat_num >= gps_numbers[0] && sat_num <= gps_numbers[31])
            {
                return true;
            }

            return false;
        }

        private int indexGSA = 0;
        private void ParseGSA(nmea_data nmea)
        {
			try 
			{
				nmea_data_gsa gsa_data = nmea as nmea_data_gsa;

                if (gsa_data != null)
				{
                    lock (locker)
                    {
                        pdop_value_label.Text = gsa_data.position_dilution_of_precision.ToString();
                        hdop_value_label.Text = gsa_data.horisontal_dilution_of_precision.ToString();
                        vdop_value_label.Text = gsa_data.vertical_dilution_of_precision.ToString();

                        if (indexGSA == 0)
                        {
                            sattelites_in_usage.Clear();
                        }

                        sattelites_in_usage.AddRange(gsa_data.sattelites_numbers);
                        indexGSA++;
                    }

                    try
                    {
                        switch (gsa_data.current_mode)
                        {
                            case "2":
                                gsa_2d_3d_label.Text = "2D";
                                gsa_2d_3d_label.BackColor = Color.Yellow;
                                break;

                            case "3":
                                gsa_2d_3d_label.Text = "3D";
                                gsa_2d_3d_label.BackColor = Color.Green;
                                break;

                            default:
                                gsa_2d_3d_label.Text = "-";
                                gsa_2d_3d_label.BackColor = this.BackColor;
                                break;
                        }
                    }
                    catch
                    {
                        gsa_2d_3d_label.Text = "-";
                        gsa_2d_3d_label.BackColor = this.BackColor;
                    }
				}
			}
			catch
			{
			}
        }

        private void ParseRMC(nmea_data nmea) 
		{
			try 
			{
				nmea_data_rmc rmc_data = nmea as nmea_data_rmc;
				
				if(rmc_data != null)
				{
					// координаты
                    if (rmc_data.status == "A")
					{
                        if (is_calculating_ttf)
                        {
                            ttf_value_label.Text = (DateTime.Now - ttf_reset_date_time).ToString("hh\\:mm\\:ss\\.fff");
                            is_calculating_ttf = false;
                        }
                        
                        latitude_value_label.Text = rmc_data.latitude.degree.ToString("00") + "° " + rmc_data.latitude.minutes.ToString("00") + "' " + rmc_data.latitude.seconds.ToString("00") + "'' " + rmc_data.latitude_direction;
                        longitude_value_label.Text = rmc_data.longitude.degree.ToString("00") + "° " + rmc_data.longitude.minutes.ToString("00") + "' " + rmc_data.longitude.seconds.ToString("00") + "'' " + rmc_data.longitude_direction;
                        speed_value_label.Text = (rmc_data.speed * 1.852).ToString("0.00") + " " + (locale.Instance() != null ? locale.Instance().km_per_hour : "км./ч.");
                        course_value_label.Text = rmc_data.course.ToString("000.0") + "°";

                        rmc_valid_value_label.Text = locale.Instance() != null ? locale.Instance().yes : "Да";
                        rmc_valid_value_label.BackColor = Color.Green;

                        if (pathCalculationMessageType == PathCalculationMessageType.rmc)
                        {
                            AddPoint(new LocationPoint(rmc_data.latitude, rmc_data.longitude));
                        }
					}
					else
					{
                        if (pathCalculationMessageType == PathCalculationMessageType.rmc)
                        {
                            AddInvalidPathLogPoint();
                        }

                        latitude_value_label.Text = "-";
                        longitude_value_label.Text = "-";
                        speed_value_label.Text = "-";
                        course_value_label.Text = "-";

                        rmc_valid_value_label.Text = locale.Instance() != null ? locale.Instance().no : "Нет";
                        rmc_valid_value_label.BackColor = Color.Red;
				    }

                    date_value_label.Text = rmc_data.date_time.ToString("dd.MM.yyyy");
                    time_value_label.Text = rmc_data.date_time.ToString("HH:mm:ss.fff");

                    UpdatePathLogText();

                    indexGSA = 0;
				}
			}
			catch
			{
			}
        }

        private void ParseGGA(nmea_data nmea)
        {
			try 
			{
				nmea_data_gga gga_data = nmea as nmea_data_gga;
				
				if(gga_data != null)
				{
                    if (gga_data.data_quality > 0)
                    {
                        if (pathCalculationMessageType == PathCalculationMessageType.gga)
                        {
                            AddPoint(new LocationPoint(gga_data.latitude, gga_data.longitude));
                        }
                        
                        height_value_label.Text = gga_data.antenna_altitude + " " + gga_data.units_of_antenna_altitude;
                    }
                    else
                    {
                        if (pathCalculationMessageType == PathCalculationMessageType.gga)
                        {
                            AddInvalidPathLogPoint();
                        }

                        height_value_label.Text = "-";
                    }

                    UpdatePathLogText();

                    indexGSA =0;
				}
			}
			catch
			{
			}
        }

        private void ParsePSTMTS(st_data st_nmea)
        {
			try 
			{
				st_data_ts ts_data = st_nmea as st_data_ts;

				if(ts_data != null)
				{
					lock(locker)
					{
					}
				}
			}
			catch
			{
			}
		}

        private void ParseCommand(worker_command_data wcd)
        {
			try 
			{
                if (wcd.response != null)
                {
                    ParsePSTMGETPAR(wcd);
                    ParsePSTMGETSWVER(wcd);
                }
                else
                {

                }
			}
			catch
			{
			}
        }

        private void ParsePSTMGETPAR(worker_command_data wcd)
        {
			try 
			{
                st_command_getpar getpar_data = wcd.command as st_command_getpar;

                if (getpar_data != null)
                {
                    st_command_parameter_value param = wcd.response as st_command_parameter_value;

                    if (param != null)
                    {
                        switch (param.parameter_id)
                        {
                            case st_defines.Parameter_Application_ON_OFF: ParseValue_Parameter_Application_ON_OFF(param.parameter_value); break;
                            case st_defines.Parameter_PPS_Delay_Correction: ParseValue_Parameter_PPS_Delay_Correction(param.parameter_value); break;
                            case st_defines.Parameter_PPS_Pulse_Duration: ParseValue_Parameter_PPS_Pulse_Duration(param.parameter_value); break;
                            case st_defines.Parameter_NMEA_Port_Baudrate: ParseValue_Parameter_NMEA_Port_Baudrate(param.parameter_value); break;
                            case st_defines.Parameter_NMEA_Message_List: ParseValue_Parameter_NMEA_Message_List(param.parameter_value); break;
                            default: break;
                        }

                        if (is_show_parameter_value)
                        {
                            set_parameter_id_numericUpDown.Value = param.parameter_id;

                            if (!String.IsNullOrEmpty(param.parameter_value))
                            {
                                string str_val = param.parameter_value;

                                if (str_val.IndexOf("0x") == 0)
                                {
                                    str_val = str_val.Substring(2);
                                }

                                set_parameter_value_textBox.Text = str_val;
                            }
                            else
                            {
                                set_parameter_value_textBox.Text = "";
                            }

                            is_show_parameter_value = false;
                        }
                    }
                }
            }
			catch
			{
			}
        }

        private void ParseValue_Parameter_Application_ON_OFF(string param_val_str)
        {
			try 
			{
                if (param_val_str.Contains("0x"))
                {
                    param_val_str = param_val_str.Substring(2);
                }

                uint param_val_uint = UInt32.Parse(param_val_str, System.Globalization.NumberStyles.HexNumber);

                sattelites_set_glonass_checkBox.Checked = (param_val_uint & EnableGLONASS) == EnableGLONASS;
                sattelites_set_gps_checkBox.Checked = (param_val_uint & EnableGPS) == EnableGPS;
                one_pps_enable_checkBox.Checked = ((param_val_uint & st_defines.PPS_ENABLE) != 0);
                one_pps_polarity_invertion_checkBox.Checked = ((param_val_uint & st_defines.PPS_POLARITY_INVERSION) != 0);
            }
			catch
			{
			}
        }

        private void ParseValue_Parameter_PPS_Delay_Correction(string param_val_str)
        {
			try 
			{
                one_pps_delay_numericUpDown.Value = Decimal.Parse(param_val_str, System.Globalization.CultureInfo.InvariantCulture);
            }
			catch
			{
			}
        }

        private void ParseValue_Parameter_PPS_Pulse_Duration(string param_val_str)
        {
			try 
			{
                one_pps_duration_numericUpDown.Value = Decimal.Parse(param_val_str, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
			}
        }

        private void ParseValue_Parameter_NMEA_Port_Baudrate(string param_val_str)
        {
			try 
			{
                if (param_val_str.Contains("0x"))
                {
                    param_val_str = param_val_str.Substring(2);
                }

                nmea_speed_comboBox.SelectedIndex = Int32.Parse(param_val_str, System.Globalization.NumberStyles.HexNumber);
			}
			catch
			{
                nmea_speed_comboBox.SelectedIndex = -1;
			}
        }

        private void ParseValue_Parameter_NMEA_Message_List(string param_val_str)
        {
            try
            {
                if (param_val_str.Contains("0x"))
                {
                    param_val_str = param_val_str.Substring(2);
                }

                uint param_val_uint = UInt32.Parse(param_val_str, System.Globalization.NumberStyles.HexNumber);

                gga_checkBox.Checked = ((param_val_uint & 0x00000001) != 0);
                gga5_checkBox.Checked = ((param_val_uint & 0x00000002) != 0);
                gsa_checkBox.Checked = ((param_val_uint & 0x00000004) != 0);
                vtg_checkBox.Checked = ((param_val_uint & 0x00000010) != 0);
                rmc_checkBox.Checked = ((param_val_uint & 0x00000040) != 0);
                gsv_checkBox.Checked = ((param_val_uint & 0x00080000) != 0);
                gll_checkBox.Checked = ((param_val_uint & 0x00100000) != 0);

                if ((param_val_uint & STFullMask) != 0)
                {
                    st_internal_checkBox.Checked = true;
                    currentSTMask = param_val_uint & STFullMask;
                }
                else
                {
                    st_internal_checkBox.Checked = false;
                }
            }
            catch
            {
            }
        }

        private void ParsePSTMGETSWVER(worker_command_data wcd)
        {
			try 
			{
                st_command_getswver getswver_data = wcd.command as st_command_getswver;

                if (getswver_data != null)
                {
                    st_command_software_version sw_ver = wcd.response as st_command_software_version;

                    if (sw_ver != null)
                    {
                        library_version_value_label.Text = sw_ver.library_version;
                        compiler_type_value_label.Text = sw_ver.compiler_type;
                        compile_date_time_value_label.Text = sw_ver.comlpile_date_time == DateTime.MinValue ? "" : sw_ver.comlpile_date_time.ToString();
                    }
                }
            }
			catch
			{
			}
        }


        private void one_pps_get_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_Application_ON_OFF);
        }

        private void one_pps_set_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                if (!one_pps_enable_checkBox.Checked || !one_pps_polarity_invertion_checkBox.Checked)
                {
                    UInt32 val = 0;
                    val |= !one_pps_enable_checkBox.Checked ? st_defines.PPS_ENABLE : 0;
                    val |= !one_pps_polarity_invertion_checkBox.Checked ? st_defines.PPS_POLARITY_INVERSION : 0;

                    SetParameter(st_defines.Parameter_Application_ON_OFF, BitConverter.GetBytes(val), st_command_parameter_value.WriteMode.bit_to_bit_not_and);

                }

                if (one_pps_enable_checkBox.Checked || one_pps_polarity_invertion_checkBox.Checked)
                {
                    UInt32 val = 0;
                    val |= one_pps_enable_checkBox.Checked ? st_defines.PPS_ENABLE : 0;
                    val |= one_pps_polarity_invertion_checkBox.Checked ? st_defines.PPS_POLARITY_INVERSION : 0;

                    SetParameter(st_defines.Parameter_Application_ON_OFF, BitConverter.GetBytes(val), st_command_parameter_value.WriteMode.bit_to_bit_or);
                }
            }
        }

        private void one_pps_delay_get_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_PPS_Delay_Correction);
        }

        private void one_pps_delay_set_button_Click(object sender, EventArgs e)
        {
            SetParameter(st_defines.Parameter_PPS_Delay_Correction, one_pps_delay_numericUpDown.Value.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture));
        }

        private void one_pps_duration_get_button_Click(object sender, EventArgs e)
        {
            AskParameter(st_defines.Parameter_PPS_Pulse_Duration);
        }

        private void one_pps_duration_set_button_Click(object sender, EventArgs e)
        {
            SetParameter(st_defines.Parameter_PPS_Pulse_Duration, one_pps_duration_numericUpDown.Value.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture));
        }
        #endregion Обработка данных

        #region Вкладка path_log

        private struct LocationPoint
        {
            public readonly gnss_nmea.lat_lon_value latitude;
            public readonly gnss_nmea.lat_lon_value longitude;

            public LocationPoint(gnss_nmea.lat_lon_value lat, gnss_nmea.lat_lon_value lon)
            {
                latitude = lat;
                longitude = lon;
            }
        }

        private List<LocationPoint> pathLog = new List<LocationPoint>();
        private int validPointsNumber = 0;
        private int invalidPointsNumber = 0;
        private bool isShowPoints = true;
        private double pathLength = 0;

        private enum PathCalculationMessageType
        {
            gga, rmc
        }
        private PathCalculationMessageType pathCalculationMessageType = PathCalculationMessageType.gga;

        private void clear_path_log_button_Click(object sender, EventArgs e)
        {
            try
            {
                lock (locker)
                {
                    CleanPathLogData();
                    isShowPoints = true;
                }
            }
            catch
            {
            }
        }

        private void CleanPathLogData()
        {
            try
            {
                lock (locker)
                {
                    pathLog.Clear();
                    validPointsNumber = 0;
                    invalidPointsNumber = 0;
                    pathLength = 0;

                    UpdatePathLogText();

                    path_log_chart.Series[0].Points.Clear();
                }
            }
            catch
            {
            }
        }

        private void UpdatePathLogText()
        {
            lock (locker)
            {
                valid_points_number_value_label.Text = validPointsNumber.ToString();
                invalid_points_number_value_label.Text = invalidPointsNumber.ToString();
                path_length_value_label.Text = pathLength.ToString("F2") + " " + (locale.Instance() != null ? locale.Instance().meters : "м.");
            }
        }

        private void AddPoint(LocationPoint loc_point)
        {
            try
            {
                lock (locker)
                {
                    if (isShowPoints)
                    {
                        bool sameAsPrevious = false;

                        if (pathLog.Count > 0)
                        {
                            sameAsPrevious = pathLog[pathLog.Count - 1].longitude.IsEqual(loc_point.longitude) && pathLog[pathLog.Count - 1].latitude.IsEqual(loc_point.latitude);
                        }

                        if (!sameAsPrevious)
                        {
                            if (pathLog.Count == 0)
                            {
                                path_log_chart.Series[0].Points.AddXY(0.001, 0.001);
                                path_log_chart.Series[0].Points[path_log_chart.Series[0].Points.Count - 1].Color = Color.Red;
                            }
                            else
                            {
                                double x = 0, y = 0;
                                GetXYOffset(pathLog[0], loc_point, ref x, ref y);

                                path_log_chart.Series[0].Points[path_log_chart.Series[0].Points.Count - 1].Color = Color.Blue;
                                path_log_chart.Series[0].Points.AddXY(x, y);

                                path_log_chart.Series[0].Points[path_log_chart.Series[0].Points.Count - 1].Color = Color.Red;
                            }

                            pathLog.Add(loc_point);

                            UpdateLogPath();
                        }

                        validPointsNumber++;
                    }
                }
            }
            catch
            {
            }
        }

        private void GetXYOffset(LocationPoint lp0, LocationPoint lp1, ref double x_offset, ref double y_offset)
        {
            try
            {
                double d_lat_min = (lp1.latitude.degree * 60 + (lp1.latitude.Minutes)) - (lp0.latitude.degree * 60 + (lp0.latitude.Minutes));
                double d_lon_min = (lp1.longitude.degree * 60 + (lp1.longitude.Minutes)) - (lp0.longitude.degree * 60 + (lp0.longitude.Minutes));
                double cos = Math.Cos(lp1.latitude.degree * Math.PI / 180);

                double lon = d_lon_min * cos;

                x_offset = lon * SeaMile_meters;
                y_offset = d_lat_min * SeaMile_meters;
            }
            catch
            {
            }
        }

        private void UpdateLogPath()
        {
            try
            {
                if (pathLog.Count > 1)
                {
                    double dx = 0;
                    double dy = 0;

                    GetXYOffset(pathLog[pathLog.Count - 2], pathLog[pathLog.Count - 1], ref dx, ref dy);

                    pathLength += Math.Sqrt(dx * dx + dy * dy);
                }
            }
            catch
            {
            }
        }

        private void AddInvalidPathLogPoint()
        {
            lock (locker)
            {
                if (isShowPoints)
                {
                    invalidPointsNumber++;
                }
            }
        }

        private void path_log_scale_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                double scale = double.Parse(path_log_scale_comboBox.Items[path_log_scale_comboBox.SelectedIndex].ToString());

                path_log_chart.ChartAreas[0].AxisX.Minimum = -scale;
                path_log_chart.ChartAreas[0].AxisX.Maximum = scale;
                path_log_chart.ChartAreas[0].AxisX.Interval = scale / 2;
                path_log_chart.ChartAreas[0].AxisY.Minimum = -scale;
                path_log_chart.ChartAreas[0].AxisY.Maximum = scale;
                path_log_chart.ChartAreas[0].AxisY.Interval = scale / 2;
            }
            catch
            {
            }
        }

        private void log_path_load_from_file_button_Click(object sender, EventArgs e)
        {
            try
            {
                if (path_log_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    lock (locker)
                    {
                        isShowPoints = true;
                        CleanPathLogData();
                    }

                    List<nmea_data_gga> data = new List<nmea_data_gga>();

                    using (System.IO.StreamReader sr = new System.IO.StreamReader(path_log_openFileDialog.FileName))
                    {
                        string str = "";
                        while ((str = sr.ReadLine()) != null)
                        {
                            nmea_data nmea_data = gnss_nmea.nmea_manager.GetNMEAData(str + Environment.NewLine);

                            if (nmea_data != null)
                            {
                                nmea_data_gga nmea_data_typed = nmea_data as nmea_data_gga;

                                if (nmea_data_typed != null)
                                {
                                    if (nmea_data_typed.data_quality > 0)
                                    {
                                        data.Add(nmea_data_typed);
                                    }
                                    else
                                    {
                                        invalidPointsNumber++;
                                    }
                                }
                            }
                        }
                    }

                    lock (locker)
                    {
                        // AddPoint рисует и считает правильные точки файла, затем точки
                        // с приемника не добавляются до Пуск или Сброс
                        for (int i = 0; i < data.Count; i++)
                        {
                            AddPoint(new LocationPoint(data[i].latitude, data[i].longitude));
                        }

                        isShowPoints = false;
                        UpdatePathLogText();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void path_calculation_message_type_gga_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (path_calculation_message_type_gga_radioButton.Checked)
                {
                    pathCalculationMessageType = PathCalculationMessageType.gga;
                    garlavex.Properties.Settings.Default.path_calculation_message_type = PathCalculationMessageType.gga.ToString();
                    garlavex.Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
        }

        private void path_calculation_message_type_rmc_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (path_calculation_message_type_rmc_radioButton.Checked)
                {
                    pathCalculationMessageType = PathCalculationMessageType.rmc;
                    garlavex.Properties.Settings.Default.path_calculation_message_type = PathCalculationMessageType.rmc.ToString();
                    garlavex.Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
        }
        #endregion Вкладка path_log

        #region Вкладка parameters
        private void set_parameter_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command_parameter_value.WriteMode wrt_md = st_command_parameter_value.WriteMode.overwrite;

                switch (set_value_write_type_comboBox.SelectedIndex)
                {
                    case 1:
                        wrt_md = st_command_parameter_value.WriteMode.bit_to_bit_or;
                        break;

                    case 2:
                        wrt_md = st_command_parameter_value.WriteMode.bit_to_bit_not_and;
                        break;

                    default:
                        wrt_md = st_command_parameter_value.WriteMode.overwrite;
                        break;
                }

                st_command_parameter_value param = new st_command_parameter_value(st_command_parameter.ConfigurationBlock.current_configuration, (int)set_parameter_id_numericUpDown.Value, set_parameter_value_textBox.Text, wrt_md);
                st_command cmd = new st_command_setpar(param);

                wrk.SendCommand(cmd, true);
            }
        }

        private void get_parameter_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command_parameter_value param = new st_command_parameter_value((int)set_parameter_id_numericUpDown.Value, "");
                st_command cmd = new st_command_getpar(param);

                wrk.SendCommand(cmd, true);

                is_show_parameter_value = true;
            }
        }

        private void restore_button_Click(object sender, EventArgs e)
        {
            if (wrk != null)
            {
                st_command cmd = new st_command_restorepar();

                wrk.SendCommand(cmd, true);
            }
        }
        #endregion Вкладка parameters

        private System.Windows.Forms.DataVisualization.Charting.Chart main_chart;
        private System.Windows.Forms.MenuStrip main_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem file_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exit_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settings_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serial_port_serrings_toolStripMenuItem;
        private System.Windows.Forms.Button start_button;
        private System.Windows.Forms.Button stop_button;
        private System.Windows.Forms.StatusStrip main_statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel serial_port_name_toolStripStatusLabel;
        private System.Windows.Forms.TabControl main_tabControl;
        private System.Windows.Forms.TabPage resets_tabPage;
        private System.Windows.Forms.Button restart_button;
        private System.Windows.Forms.Button cold_restart_button;
        private System.Windows.Forms.Button warm_restart_button;
        private System.Windows.Forms.Button hot_restart_button;
        private System.Windows.Forms.TabPage speeds_tabPage;
        private System.Windows.Forms.GroupBox main_control_groupBox;
        private System.Windows.Forms.GroupBox cold_restart_groupBox;
        private System.Windows.Forms.CheckBox clear_time_checkBox;
        private System.Windows.Forms.CheckBox clear_position_checkBox;
        private System.Windows.Forms.CheckBox clear_ephemeris_checkBox;
        private System.Windows.Forms.CheckBox clear_almanac_checkBox;
        private System.Windows.Forms.Button nmea_speed_set_button;
        private System.Windows.Forms.ComboBox nmea_speed_comboBox;
        private System.Windows.Forms.Label nmea_speed_label;
        private System.Windows.Forms.Button save_0_button;
        private System.Windows.Forms.TabPage parameters_tabPage;
        private System.Windows.Forms.Button save_1_button;
        private System.Windows.Forms.GroupBox parameter_groupBox;
        private System.Windows.Forms.Button set_parameter_button;
        private System.Windows.Forms.TextBox set_parameter_value_textBox;
        private System.Windows.Forms.Label set_parameter_value_label;
        private System.Windows.Forms.Label set_parameter_id_label;
        private System.Windows.Forms.NumericUpDown set_parameter_id_numericUpDown;
        private System.Windows.Forms.ComboBox set_value_write_type_comboBox;
        private System.Windows.Forms.Label set_value_write_type_label;
        private System.Windows.Forms.Button restore_button;
        private System.Windows.Forms.GroupBox nmea_speed_groupBox;
        private System.Windows.Forms.TabPage one_pps_tabPage;
        private System.Windows.Forms.Button one_pps_set_button;
        private System.Windows.Forms.CheckBox one_pps_enable_checkBox;
        private System.Windows.Forms.Button save_2_button;
        private System.Windows.Forms.GroupBox one_pps_delay_groupBox;
        private System.Windows.Forms.Label one_pps_delay_sec_label;
        private System.Windows.Forms.Button one_pps_delay_set_button;
        private System.Windows.Forms.NumericUpDown one_pps_delay_numericUpDown;
        private System.Windows.Forms.Label one_pps_delay_label;
        private System.Windows.Forms.GroupBox sattelites_set_groupBox;
        private System.Windows.Forms.Button sattelites_set_button;
        private System.Windows.Forms.CheckBox sattelites_set_gps_checkBox;
        private System.Windows.Forms.CheckBox sattelites_set_glonass_checkBox;
        private System.Windows.Forms.Button save_3_button;
        private System.Windows.Forms.GroupBox one_pps_enable_groupBox;
        private System.Windows.Forms.Timer read_data_timer;
        private System.Windows.Forms.Button sattelites_get_button;
        private System.Windows.Forms.CheckBox cold_restart_use_mask_checkBox;
        private System.Windows.Forms.GroupBox cold_restart_mask_groupBox;
        private System.Windows.Forms.Timer double_restart_command_timer;
        private System.Windows.Forms.Label ttf_value_label;
        private System.Windows.Forms.Label ttf_name_label;
        private System.Windows.Forms.Label vdop_value_label;
        private System.Windows.Forms.Label vdop_name_label;
        private System.Windows.Forms.Label hdop_value_label;
        private System.Windows.Forms.Label hdop_name_label;
        private System.Windows.Forms.Label pdop_value_label;
        private System.Windows.Forms.Label pdop_name_label;
        private System.Windows.Forms.ToolStripStatusLabel serial_port_speed_toolStripStatusLabel;
        private System.Windows.Forms.Button one_pps_get_button;
        private System.Windows.Forms.CheckBox one_pps_polarity_invertion_checkBox;
        private System.Windows.Forms.Button one_pps_delay_get_button;
        private System.Windows.Forms.GroupBox one_pps_duration_groupBox;
        private System.Windows.Forms.Button one_pps_duration_set_button;
        private System.Windows.Forms.Button one_pps_duration_get_button;
        private System.Windows.Forms.Label one_pps_duration_sec_label;
        private System.Windows.Forms.NumericUpDown one_pps_duration_numericUpDown;
        private System.Windows.Forms.Label one_pps_duration_name_label;
        private System.Windows.Forms.Button nmea_speed_get_button;
        private System.Windows.Forms.TabPage other_tabPage;
        private System.Windows.Forms.GroupBox software_version_groupBox;
        private System.Windows.Forms.Button software_version_get_button;
        private System.Windows.Forms.Label compile_date_time_value_label;
        private System.Windows.Forms.Label compile_date_time_name_label;
        private System.Windows.Forms.Label compiler_type_value_label;
        private System.Windows.Forms.Label compiler_type_name_label;
        private System.Windows.Forms.Label library_version_value_label;
        private System.Windows.Forms.Label library_version_name_label;
        private System.Windows.Forms.Label latitude_name_label;
        private System.Windows.Forms.Label latitude_value_label;
        private System.Windows.Forms.Label longitude_name_label;
        private System.Windows.Forms.Label longitude_value_label;
        private System.Windows.Forms.Label speed_name_label;
        private System.Windows.Forms.Label speed_value_label;
        private System.Windows.Forms.Label course_name_label;
        private System.Windows.Forms.Label course_value_label;
        private System.Windows.Forms.Button reset_button;
        private System.Windows.Forms.Button get_parameter_button;
        private System.Windows.Forms.TabPage path_log_tabPage;
        private System.Windows.Forms.DataVisualization.Charting.Chart path_log_chart;
        private System.Windows.Forms.Button clear_path_log_button;
        private System.Windows.Forms.ComboBox path_log_scale_comboBox;
        private System.Windows.Forms.Label path_log_scale_label;
        private System.Windows.Forms.Label rmc_valid_name_label;
        private System.Windows.Forms.Label rmc_valid_value_label;
        private System.Windows.Forms.Label invalid_points_number_value_label;
        private System.Windows.Forms.Label invalid_points_number_name_label;
        private System.Windows.Forms.Label valid_points_number_value_label;
        private System.Windows.Forms.Label valid_points_number_name_label;
        private System.Windows.Forms.Button log_path_load_from_file_button;
        private System.Windows.Forms.OpenFileDialog path_log_openFileDialog;
        private System.Windows.Forms.TabPage nmea_messages_list_tabPage;
        private System.Windows.Forms.GroupBox nmea_messages_list_groupBox;
        private System.Windows.Forms.Button nmea_messages_list_ask_button;
        private System.Windows.Forms.Button nmea_messages_list_send_button;
        private System.Windows.Forms.CheckBox gll_checkBox;
        private System.Windows.Forms.CheckBox gsv_checkBox;
        private System.Windows.Forms.CheckBox rmc_checkBox;
        private System.Windows.Forms.CheckBox vtg_checkBox;
        private System.Windows.Forms.CheckBox gsa_checkBox;
        private System.Windows.Forms.CheckBox gga5_checkBox;
        private System.Windows.Forms.CheckBox gga_checkBox;
        private System.Windows.Forms.Button save_4_button;
        private System.Windows.Forms.CheckBox st_internal_checkBox;
        private System.Windows.Forms.Label height_name_label;
        private System.Windows.Forms.Label height_value_label;
        private System.Windows.Forms.DataVisualization.Charting.Chart sattelites_chart;
        private System.Windows.Forms.Label path_length_value_label;
        private System.Windows.Forms.Label path_length_name_label;
        private System.Windows.Forms.Label gsa_2d_3d_label;
        private System.Windows.Forms.GroupBox path_calculation_message_type_groupBox;
        private System.Windows.Forms.RadioButton path_calculation_message_type_rmc_radioButton;
        private System.Windows.Forms.RadioButton path_calculation_message_type_gga_radioButton;
        private System.Windows.Forms.Label date_name_label;
        private System.Windows.Forms.Label date_value_label;
        private System.Windows.Forms.Label time_name_label;
        private System.Windows.Forms.Label time_value_label;
        private System.Windows.Forms.TabPage sattelites_tabPage;
    }
}
