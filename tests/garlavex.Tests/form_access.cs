using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Формы Mono нельзя вести из нескольких нитей сразу
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace garlavex.Tests
{
    /// <summary>
    /// Доступ к закрытым членам форм: обработчики кнопок, элементы и поля.
    /// </summary>
    internal static class form_access
    {
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Поле объекта, в том числе закрытое поле базового класса.
        /// </summary>
        private static FieldInfo Field(object obj, string name)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Flags);
                if (field != null) return field;
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)Field(obj, name).GetValue(obj);
        }

        public static void Set(object obj, string name, object value)
        {
            Field(obj, name).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            var method = obj.GetType().GetMethods(Flags).First(m => m.Name == name &&
                m.GetParameters().Length == args.Length &&
                m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try
            {
                return method.Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Нажатие кнопки: вызов ее обработчика.
        /// </summary>
        public static void Click(Form form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Срабатывания таймера чтения данных, пока условие не выполнится.
        /// </summary>
        public static void TickUntil(Form form, Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            var stopwatch = Stopwatch.StartNew();
            do
            {
                Thread.Sleep(50);
                Click(form, "read_data_timer_Tick");
            }
            while (!condition() && stopwatch.ElapsedMilliseconds < 5000);
            Assert.True(condition(), "Условие в строке " + line + " не выполнилось за 5 с");
        }

        /// <summary>
        /// Действие, открывающее модальное окно: с окном работает таймер, срабатывающий в его
        /// цикле. Таймер тикает и дальше: модальный цикл выходит лишь по следующему сообщению.
        /// </summary>
        public static void WithModal(Action action, Action on_tick)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) => on_tick();
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Тексты окна сообщения, которое показало действие; окно закрывается.
        /// </summary>
        public static string[] CatchMessageBox(Action action)
        {
            var texts = new string[0];
            WithModal(action, () =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (texts.Length > 0 || box == null) return;
                texts = box.GetType().GetFields(Flags).Where(f => f.FieldType == typeof(string))
                    .Select(f => (string)f.GetValue(box)).Concat(new[] { box.Text }).ToArray();
                box.Close();
            });
            return texts;
        }

        /// <summary>
        /// Строка NMEA или ST с контрольной суммой.
        /// </summary>
        public static string Sentence(string body)
        {
            return "$" + body + "*" + gnss_nmea.checksum.Calculate(body).ToString("X2");
        }

        /// <summary>
        /// Строки log/nmea.log, который рабочая нить держит открытым на запись.
        /// </summary>
        public static string[] NmeaLogLines()
        {
            using (var log = new FileStream(Path.Combine("log", "nmea.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(log).ReadToEnd().Split('\n');
            }
        }
    }

    /// <summary>
    /// Приемник, который играет тест: пара pty от socat, программа открывает свой конец по пути
    /// port_name, тест пишет строки в другой конец и читает команды программы.
    /// </summary>
    internal sealed class pty_receiver : IDisposable
    {
        public readonly string directory;
        public readonly string port_name;
        private readonly Process socat;
        private readonly FileStream output;
        private readonly BlockingCollection<string> commands = new BlockingCollection<string>();

        public pty_receiver()
        {
            directory = Path.Combine(Path.GetTempPath(), "garlavex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            port_name = Path.Combine(directory, "COM9");
            var peer = Path.Combine(directory, "peer");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + port_name + " pty,raw,echo=0,link=" + peer) { UseShellExecute = false });
            for (var i = 0; i < 100 && !(File.Exists(port_name) && File.Exists(peer)); i++) Thread.Sleep(50);

            output = new FileStream(peer, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            var input = new StreamReader(new FileStream(peer, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1), Encoding.ASCII);
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = input.ReadLine()) != null)
                    {
                        if (line.Trim().Length > 0) commands.Add(line.Trim());
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Отправка строк программе, каждая с Environment.NewLine.
        /// </summary>
        public void Send(params string[] lines)
        {
            SendRaw(string.Concat(lines.Select(l => l + Environment.NewLine)));
        }

        public void SendRaw(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        /// <summary>
        /// Следующая команда от программы или null, если ее нет за заданное время.
        /// </summary>
        public string ReadCommand(int timeout_ms = 5000)
        {
            string command;
            return commands.TryTake(out command, timeout_ms) ? command : null;
        }

        public void Dispose()
        {
            try
            {
                socat.Kill();
                socat.WaitForExit(2000);
                output.Dispose();
                Directory.Delete(directory, true);
            }
            catch
            {
            }
        }
    }
}
