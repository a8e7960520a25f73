using System;
using System.IO;

namespace garlavex
{
    /// <summary>
    /// Класс для логгирования сообщений.
    /// </summary>
    public class log_file : IDisposable
    {
        #region Consts
        private const string DefaultLoggingDirectory = "log";
        /// <summary>
        /// 52428800 = 50 × 1024 × 1024 bytes.
        /// </summary>
        private const long DefaultMaxFileSize = 52428800; // 50 мегабайт
        /// <summary>
        /// Rotated copies kept: name.1 (newest) to name.5 (oldest).
        /// </summary>
        private const int MaxHistoryLength = 5; // 5 шт.
        #endregion

        #region Private Data Members
        private StreamWriter sw = null;
        private string fullFileName = null;
        private long maxFileSize = DefaultMaxFileSize;
        #endregion

        #region Constructors
        /// <summary>
        /// Конструктор класса логгирования сообщений.
        /// </summary>
        /// <param name="file_name">
        /// Имя файла для логгирования.
        /// </param>
        /// <param name="log_directory">
        /// Имя директории, в которой необходимо создать файл для
        /// логгирования.
        /// </param>
        /// <param name="max_file_size">
        /// Максимальный размер файла для логгирования.
        /// </param>
        public log_file(string file_name, string log_directory =
            DefaultLoggingDirectory,
            long max_file_size = DefaultMaxFileSize)
        {
            try
            {
                maxFileSize = max_file_size;

                // A relative directory name resolves against the working directory.
                if (!Directory.Exists(log_directory))
                {
                    Directory.CreateDirectory(log_directory);
                }

                fullFileName = Path.Combine(log_directory, file_name);

                // Appends to an existing file, otherwise creates it. AutoFlush writes each line
                // through, so the Length read in CheckFile includes it.
                sw = new StreamWriter(fullFileName,
                    File.Exists(fullFileName));
                sw.AutoFlush = true;
            }
            catch
            {
                // On failure sw stays null and Write does nothing.
                Close();
            }
        }
        ~log_file()
        {
            Close();
        }
        #endregion

        #region Implementations of Disposable Interface
        /// <summary>
        /// Высвобождение области памяти, используемый данными
        /// класса log_file.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Закрытие файла логгирования сообщений.
        /// </summary>
        private void Close()
        {
            try
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }
            }
            finally
            {
                sw = null;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Запись сообщения в файл логгирования.
        /// </summary>
        /// <param name="data_str">
        /// Строка с сообщением.
        /// </param>
        /// <param name="is_add_timestamp">
        /// Добавлять ли к сообщению временную отметку.
        /// </param>
        public void Write(string data_str, bool is_add_timestamp = true)
        {
            try
            {
                if (sw != null)
                {
                    // The timestamp prefix is day.month.year, then 24-hour time with milliseconds,
                    // then ": ".
                    sw.WriteLine((is_add_timestamp ?
                        DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff: ") :
                        "") + data_str);
                }
            }
            catch
            {
            }

            // Runs after every write, even a failed one.
            CheckFile();
        }

        /// <summary>
        /// Проверка файла для логгирования.
        /// </summary>
        private void CheckFile()
        {
            try
            {
                // Проверим, не заполнен ли файл
                if (sw != null)
                {
                    // A file grows past the limit by at most one line before it rotates. The loop
                    // runs from 5 down to 1 so each copy is made before its target is overwritten:
                    // name.4 to name.5, and so on down to name.1 to name.2, then the base file to
                    // name.1. For i = 1 the current name is the base file itself. The old name.5
                    // is lost, and the base file is then recreated empty.
                    if (sw.BaseStream.Length > maxFileSize)
                    {
                        // Закрываем файл для логгирования
                        Close();

                        // Сортируем файлы в порядке убывания их версий
                        for (var i = MaxHistoryLength; i > 0; --i)
                        {
                            // Формируем имена файлов текущего и следующего
                            // по порядку
                            var cur_fname = (i > 1) ? fullFileName + @"." +
                                (i - 1).ToString() : fullFileName;

                            var next_fname = fullFileName + @"." + i.ToString();

                            // Проверяем, есть ли файл с именем
                            // текущего файла
                            if (File.Exists(cur_fname))
                            {
                                // Проверяем, существует ли следующий файл
                                if (!File.Exists(next_fname))
                                {
                                    using (new StreamWriter(
                                        next_fname))
                                    {
                                    }
                                }

                                // Копируем текущий файл на следующий
                                File.Copy(cur_fname, next_fname, true);
                            }
                        }

                        // Создаем новый файл для логгирования
                        sw = new StreamWriter(fullFileName, false);
                        sw.AutoFlush = true;
                    }
                }
            }
            catch
            {
                // Ротация не удалась (например, файл занят): запись продолжается в тот же
                // файл, ротация повторится при следующей записи
                if (sw == null)
                {
                    try
                    {
                        sw = new StreamWriter(fullFileName, true);
                        sw.AutoFlush = true;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
    }
}
