/*
 * Runs a main form against a socat pty pair. The port settings point at the receiver's end before
 * the form is built, and the start handler then opens that port.
 */
using System;
using System.Windows.Forms;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    /// <summary>
    /// Главное окно, запущенное кнопкой Пуск на порту, где приемник играет тест.
    /// </summary>
    internal sealed class live_form : IDisposable
    {
        public readonly pty_receiver receiver = new pty_receiver();
        public readonly main_Form form;

        public live_form()
        {
            Properties.Settings.Default.serial_port_name = receiver.port_name;
            Properties.Settings.Default.serial_port_speed = "115200";
            form = new main_Form();
            Click(form, "start_button_Click");
        }

        public T Control<T>(string name)
        {
            // The name must be a field of the form; a wrong one throws MissingFieldException.
            return Get<T>(form, name);
        }

        public string Text(string label_name)
        {
            return Get<Label>(form, label_name).Text;
        }

        /// <summary>
        /// Нажатие кнопки и команда, которую она послала приемнику.
        /// </summary>
        public string ClickAndRead(string handler)
        {
            Click(form, handler);
            // Null when the button sends nothing within five seconds.
            return receiver.ReadCommand();
        }

        public void Dispose()
        {
            // Stops the form while the pty pair still exists and kills socat only after the form
            // is disposed.
            Click(form, "stop_button_Click");
            form.Dispose();
            receiver.Dispose();
        }
    }
}
