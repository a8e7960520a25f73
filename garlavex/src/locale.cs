/*
 * Holds every user-interface string as a public field with a built-in Russian default, and reads
 * or writes the whole set as XML through XmlSerializer. Instance loads the file named by the
 * locale_file_name user setting once and caches the result for the rest of the program. Load and
 * Instance return null on any failure, so every caller falls back to its own text, as the settings
 * dialog and the worker do. XmlSerializer builds the object with the default constructor before
 * filling it, so a file that omits an element leaves that field at its default.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace garlavex
{
    /// <summary>
    /// Класс с локализованными данными.
    /// </summary>
    public class locale
    {
        #region Static members
        /// <summary>
        /// Cached result of Instance; stays null until a load succeeds.
        /// </summary>
        static locale self = null;

        /// <summary>
        /// Returns null for a blank name without touching the disk, and also when the file is
        /// missing or unreadable or its XML does not match the class, because every exception is
        /// swallowed.
        /// </summary>
        public static locale Load(string file_name)
        {
            locale res = null;

            try
            {
                if (!string.IsNullOrWhiteSpace(file_name))
                {
                    // DTD processing is prohibited and no resolver is set, so a file containing a
                    // DOCTYPE fails to parse and Load returns null; nothing outside the file is
                    // fetched.
                    using (StreamReader streamReader =
                        new StreamReader(file_name))
                    using (XmlReader xmlReader = XmlReader.Create(
                        streamReader, new XmlReaderSettings
                        {
                            DtdProcessing = DtdProcessing.Prohibit,
                            XmlResolver = null
                        }))
                    {
                        // By default the root element must be named after the type, "locale", and
                        // each field maps to an element with the same name. Renaming a field
                        // therefore stops existing files from filling it.
                        var xmlSerializer = new XmlSerializer(typeof(locale));
                        res = (locale)xmlSerializer.Deserialize(xmlReader);
                    }
                }
            }
            catch
            {
            }

            return res;
        }

        /// <summary>
        /// Does nothing when the name is blank or the data is null, and overwrites an existing
        /// file. Write errors are swallowed, so the caller cannot tell whether the file was
        /// written.
        /// </summary>
        public static void Save(locale locale_data, string file_name)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(file_name) &&
                    locale_data != null)
                {
                    using (StreamWriter streamWriter =
                        new StreamWriter(file_name))
                    {
                        var xmlSerializer =
                            new XmlSerializer(typeof(locale));
                        xmlSerializer.Serialize(streamWriter, locale_data);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A failed load leaves self null, so the next call tries to read the file again rather
        /// than caching the failure. A relative setting such as the default "ru.locale.xml"
        /// resolves against the current working directory.
        /// </summary>
        public static locale Instance()
        {
            try
            {
                if (self == null)
                {
                    self = locale.Load(
                        Properties.Settings.Default.locale_file_name);
                }
            }
            catch
            {
            }

            return self;
        }
        #endregion

        #region Data members
        // Описания кнопок
        public string ask_button = "Запросить";
        public string set_button = "Установить";
        /// <summary>
        /// Also used as the text of the OK button in the serial port dialog.
        /// </summary>
        public string save_button = "Сохранить";
        public string cancel_button = "Отмена";
         
        // Описания некоторых слов
        public string seconds = "сек.";
        public string meters = "м.";
        public string glonass = "ГЛОНАСС";
        public string gps = "GPS";
        public string yes = "Да";
        public string no = "Нет";
        public string error = "Ошибка!";
        public string km_per_hour = "км./ч.";

        // Специфичные описания компонентов главного окна программы
        public string main_form_caption = "Talnovik ГЛОНАСС + GPS";

        // Описания для элементов меню "Файл"
        public string main_menu_file = "Файл";
        public string main_menu_file_exit = "Выход";

        // Описания для элементов меню "Настройки"
        public string main_menu_settings = "Настройки";
        public string main_menu_settings_serial_port =
            "Последовательный порт...";
         
        // Описания для главного окна
        public string main_control_group = "Управление:";

        /// <summary>
        /// Field names double as XML element names in locale files, so changing one means changing
        /// every file.
        /// </summary>
        public string main_tab_resets = "Перезапуск";
        public string main_tab_resets_hot_restart_button = "Горячий";
        public string main_tab_resets_warm_restart_button = "Теплый";
        public string main_tab_resets_cold_restart_group =
            "Параметры холодного перезапуска:";
        public string main_tab_resets_cold_restart_button = "Холодный";
        public string main_tab_resets_cold_restart_use_mask =
            "Использовать маску";
        public string main_tab_resets_cold_restart_use_mask_group = "Маска";
        public string main_tab_resets_cold_restart_mask_reset_almanac =
            "Сбросить альманах";
        public string main_tab_resets_cold_restart_mask_reset_ephemeris =
            "Сбросить эфемериды";
        public string main_tab_resets_cold_restart_mask_reset_coordinates =
            "Сбросить координаты";
        public string main_tab_resets_cold_restart_mask_reset_time =
            "Сбросить время";
        public string main_tab_resets_reset_button = "Сброс";
        public string main_tab_resets_restart_button = "Перезапуск";
        public string main_tab_resets_time_to_fix = "TTF:";

        public string main_tab_speeds = "Скорость обмена";
        public string main_tab_speeds_nmea_speed_group = "Порт NMEA:";
        public string main_tab_speeds_speed = "Скорость:";

        public string main_tab_one_pps = "1 PPS";
        public string main_tab_one_pps_signal_mode_group =
            "Режим работы сигнала PPS:";
        public string main_tab_one_pps_signal_on = "1 PPS включен";
        public string main_tab_one_pps_signal_change_polarity =
            "Изменить полярность";
        public string main_tab_one_pps_signal_delay_group =
            "Задержка сигнала PPS:";
        public string main_tab_one_pps_signal_delay = "Задержка:";
        public string main_tab_one_pps_signal_pulse_duration_group =
            "Длительность импульса сигнала PPS:";
        public string main_tab_one_pps_signal_pulse_duration = "Длительность:";

        public string main_tab_sattelites = "Спутники";
        public string main_tab_sattelites_alignment_group =
            "Спутниковые группировки:";
        public string main_tab_sattelites_use_glonass = "Используем ГЛОНАСС";
        public string main_tab_sattelites_use_gps = "Используем GPS";

        public string main_tab_nmea_messages = "Сообщения";
        public string main_tab_nmea_messages_list_group =
            "Список передаваемых сообщений NMEA:";
        public string main_tab_nmea_messages_gga = "GGA";
        public string main_tab_nmea_messages_gga5 = "GGA5";
        public string main_tab_nmea_messages_gsa = "GSA";
        public string main_tab_nmea_messages_vtg = "VTG";
        public string main_tab_nmea_messages_rmc = "RMC";
        public string main_tab_nmea_messages_gsv = "GSV";
        public string main_tab_nmea_messages_gll = "GLL";
        public string main_tab_nmea_messages_st = "Сообщения ST";

        public string main_tab_path_log = "Путь";
        public string main_tab_path_log_scale = "Масштаб:";
        public string main_tab_path_log_valid_points = "Правильные точки:";
        public string main_tab_path_log_invalid_points = "Неправильные точки:";
        public string main_tab_path_log_distance = "Пройденный путь:";
        public string main_tab_path_log_reset_button = "Сброс";
        public string main_tab_path_log_from_file_button = "Из файла";
        public string main_tab_path_log_use_messages =
            "Считаем по сообщениям:";

        public string main_tab_parameters = "Параметры";
        public string main_tab_parameters_parameter_group = "Параметр:";
        public string main_tab_parameters_parameter = "Параметр:";
        public string main_tab_parameters_value = "Значение:";
        public string main_tab_parameters_write_mode = "Режим записи:";
        public string main_tab_parameters_reset_settings_button =
            "Сброс настроек";
        public string main_tab_parameters_write_mode_overwrite =
            "Перезаписать";
        public string main_tab_parameters_write_mode_or = "OR";
        public string main_tab_parameters_write_mode_and_with_value_invertion =
            "AND с инверсией значения";

        public string main_tab_other = "Прочее";
        public string main_tab_other_version_group =
            "Версия программного обеспечения:";
        public string main_tab_other_library = "Библиотека:";
        public string main_tab_other_compiler_type = "Тип компилятора:";
        public string main_tab_other_compile_time = "Время компиляции:";

        public string main_form_pdop = "PDOP:";
        public string main_form_hdop = "HDOP:";
        public string main_form_vdop = "VDOP:";
        public string main_form_latitude = "Широта:";
        public string main_form_longitude = "Долгота:";
        public string main_form_speed = "Скорость:";
        public string main_form_course = "Курс:";
        public string main_form_height = "Высота:";
        public string main_form_date = "Дата:";
        public string main_form_time = "Время:";
        public string main_form_data_valid = "Данные верны:";
        public string main_form_start = "Пуск";
        public string main_form_stop = "Стоп";

        // Сообщения об ошибках
        public string start_error = "Ошибка запуска!";
        /// <summary>
        /// The worker throws this text when the serial port name is blank.
        /// </summary>
        public string stop_error = "Ошибка завершения работы!";

        public string no_nmea_port_speed_error =
            "Не указана скорость обмена по порту NMEA!";
        public string double_restart_error =
            "Ошибка отправки дублирующей команды сброса!";

        // Для последовательного порта
        public string no_serial_port_name_error =
            "Не указано имя последовательного порта!";
        /// <summary>
        /// The worker throws this text when the configured speed is zero or negative.
        /// </summary>
        public string invalid_serial_port_speed_error =
            "Неверное значение скорости последовательного порта!";
        /// <summary>
        /// The worker appends a space, the port name and the exception message in parentheses to
        /// this text, so it carries no trailing punctuation.
        /// </summary>
        public string cant_open_serial_port_error =
            "Невозможно открыть последовательный порт";

        // Окно настройки последовательного порта
        public string serial_port_configuration_caption =
            "Настройки последовательного порта";
        /// <summary>
        /// Label text for the port name combo box in the serial port dialog; the next field labels
        /// the speed combo box.
        /// </summary>
        public string serial_port_configuration_name = "Имя:";
        public string serial_port_configuration_speed = "Скорость:";
        #endregion
    }
}
