// Заглушка (stand-in) System.IO.Ports для сборки garlavex вне Windows: SerialPort из Mono
// не вызывает DataReceived, не дает задать ReceivedBytesThreshold и не открывает pty.
// Здесь только члены, которые вызывают worker.cs и serial_port_configuration_Form.cs.
// Порт - это файл: имя открывается как путь относительно рабочего каталога (ссылка на pty),
// данные читаются в фоновой нити (она ждет их через poll и кончается при Close), DataReceived
// вызывается, когда накоплено не меньше ReceivedBytesThreshold символов.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.IO.Ports
{
    public enum SerialData
    {
        Chars = 1,
        Eof = 2
    }

    public class SerialDataReceivedEventArgs : EventArgs
    {
        internal SerialDataReceivedEventArgs(SerialData _event_type)
        {
            EventType = _event_type;
        }

        public SerialData EventType { get; }
    }

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialPort
    {
        #region Private Data Members
        private const short PollIn = 1;
        private const int PollTimeout_ms = 100;

        [StructLayout(LayoutKind.Sequential)]
        private struct pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")]
        private static extern int poll([In, Out] pollfd[] fds, uint nfds, int timeout);

        private readonly string port_name;
        private Thread reader;
        private volatile bool is_closing;
        private FileStream input;
        private FileStream output;
        private readonly StringBuilder received = new StringBuilder();
        private readonly object locker = new object();
        #endregion

        public SerialPort(string _port_name, int _baud_rate)
        {
            port_name = _port_name;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        public Stream BaseStream
        {
            get { return output; }
        }

        /// <summary>
        /// Имена портов рабочего каталога в виде, который им дает Windows: COM1, COM2...
        /// </summary>
        public static string[] GetPortNames()
        {
            var names = new List<string>();
            foreach (var path in Directory.GetFiles("."))
            {
                var name = Path.GetFileName(path);
                if (Regex.IsMatch(name, @"^COM\d+$")) names.Add(name);
            }
            return names.ToArray();
        }

        public void Open()
        {
            input = new FileStream(port_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(port_name, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            is_closing = false;
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
        }

        public void Close()
        {
            // Нить чтения заканчивается до закрытия файла, чтобы не забрать данные у порта,
            // открытого следом на том же pty.
            is_closing = true;
            if (reader != null && reader != Thread.CurrentThread) reader.Join();
            reader = null;

            var streams = new[] { input, output };
            input = null;
            output = null;
            foreach (var stream in streams)
            {
                if (stream != null) stream.Dispose();
            }
        }

        public string ReadExisting()
        {
            lock (locker)
            {
                var res = received.ToString();
                received.Clear();
                return res;
            }
        }

        public void WriteLine(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text + "\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        /// <summary>
        /// Чтение порта до его закрытия.
        /// </summary>
        private void Read()
        {
            var buffer = new byte[4096];
            var fds = new[] { new pollfd { fd = (int)input.SafeFileHandle.DangerousGetHandle(), events = PollIn } };
            try
            {
                while (!is_closing)
                {
                    if (poll(fds, 1, PollTimeout_ms) <= 0) continue;

                    var count = input.Read(buffer, 0, buffer.Length);
                    if (count <= 0) break;

                    bool is_ready;
                    lock (locker)
                    {
                        received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                        is_ready = received.Length >= ReceivedBytesThreshold;
                    }

                    var handler = DataReceived;
                    if (is_ready && handler != null)
                    {
                        handler(this, new SerialDataReceivedEventArgs(SerialData.Chars));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
