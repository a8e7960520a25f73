using System;
using System.Windows.Forms;

namespace garlavex
{
    static class Program
    {
        /// <summary>
        /// Точка входа в программу.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new main_Form());
        }
    }
}
