/*
 * A dialog that edits the serial port name and speed kept in the shared Settings.Default. Each
 * combo box writes its selection into the settings as soon as it changes. OK saves them, and
 * Cancel restores the values captured when the form was created and then saves. It also defines
 * worker_input_data, the fixed name and speed pair handed to the worker.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace garlavex
{
    public partial class serial_port_configuration_Form : Form
    {
        #region Private Data Members
        /// <summary>
        /// Field initializers run before the constructor body, so both values are captured before
        /// InitializeComponent binds the combo boxes to the settings.
        /// </summary>
        private string old_serial_port_name =
            Properties.Settings.Default.serial_port_name;

        private string old_serial_port_speed =
            Properties.Settings.Default.serial_port_speed;
        #endregion

        #region Constructors
        public serial_port_configuration_Form()
        {
            InitializeComponent();
            Init();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Инициализация формы.
        /// </summary>
        private void Init()
        {
            LoadLocale();

            try
            {
                // Port numbers are sorted as zero-padded text. For example "COM10" and "COM3"
                // become "010" and "003", sort as "003", "010", and come back as "COM3", "COM10",
                // whereas a plain sort would list COM10 first. Any failure leaves the list empty.
                var str_list = new List<string>(SerialPort.GetPortNames());

                for (var i = 0; i < str_list.Count; ++i)
                {
                    str_list[i] =
                        str_list[i].Substring(3).PadLeft(3, '0');
                }

                str_list.Sort();

                for (var i = 0; i < str_list.Count; ++i)
                {
                    str_list[i] =
                        "COM" + str_list[i].TrimStart('0');
                }

                name_comboBox.Items.AddRange(str_list.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Загрузка локализации.
        /// </summary>
        private void LoadLocale()
        {
            var locale = garlavex.locale.Instance();
            // Without a locale the designer texts stay as they are.
            if (locale == null) return;

            Text = locale.serial_port_configuration_caption;

            name_label.Text = locale.serial_port_configuration_name;
            speed_label.Text = locale.serial_port_configuration_speed;

            ok_button.Text = locale.save_button;
            cancel_button.Text = locale.cancel_button;
        }
        #endregion

        #region UI Events
        private void cancel_button_Click(object sender, EventArgs e)
        {
            // Only values that changed are restored. Save runs either way, so any edits made in
            // the dialog are undone on disk too.
            if (old_serial_port_name !=
                Properties.Settings.Default.serial_port_name)
            {
                Properties.Settings.Default.serial_port_name =
                    old_serial_port_name;
            }

            if (old_serial_port_speed !=
                Properties.Settings.Default.serial_port_speed)
            {
                Properties.Settings.Default.serial_port_speed =
                    old_serial_port_speed;
            }

            Properties.Settings.Default.Save();
        }

        private void name_comboBox_SelectedIndexChanged(object sender,
           EventArgs e)
        {
            Properties.Settings.Default.serial_port_name =
                name_comboBox.Text;
        }

        private void speed_comboBox_SelectedIndexChanged(object sender,
           EventArgs e)
        {
            Properties.Settings.Default.serial_port_speed =
                speed_comboBox.Text;
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }
        #endregion
    }

    #region Worker
    /// <summary>
    /// Immutable pair handed to the worker constructor, which rejects a blank name or a speed of
    /// zero or less.
    /// </summary>
    internal class worker_input_data
    {
        public readonly string serial_port_name;
        public readonly int serial_port_speed;

        public worker_input_data(string _serial_port_name,
            int _serial_port_speed)
        {
            serial_port_name = _serial_port_name;
            serial_port_speed = _serial_port_speed;
        }
    }
    #endregion
}
