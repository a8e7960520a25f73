using System;

namespace gnss_nmea
{
	// Базовый класс (формата) NMEA-данных
	public class nmea_data
	{
		// Префикс строки с NMEA данными
		public const string MessagePrefix = "$G";

		// Префикс данных
		public const string DataPrefix = ",";

		// Префикс строки с контрольной суммой
		public const string ChecksumPrefix = "*";

		// Разделитель целой и дробной частей
		public const string DecimalSeparator = ".";

		// Размер поля контрольной суммы (в символах, в шестнадцатиричном формате)
		public const int ChecksumLength = 2;

		// Общее (текстовое) сообщение
		public readonly string message;

		// Данные в виде массива
		public readonly string[] data_fields;

		// Конструктор
		public nmea_data(string data_str)
		{
			// Any failure inside this block, including a short checksum field or a non-hex
			// checksum, is swallowed here and turned into one format error in the finally block,
			// so callers only ever see that single message.
			try
			{
				// Найдем сообщение - строка, начинающаяся с префикса MessagePrefix и завершающаяся контрольной суммой
				int message_start = data_str.IndexOf(MessagePrefix);
				// The search finds the first "$G", so only the first sentence in a buffer holding
				// several is parsed.
				if (message_start < 0) throw new Exception();
				else
				{
					// The checksum marker is searched from the sentence start onward, so a '*'
					// that appears before the "$G" is ignored.
					int message_end = data_str.IndexOf(ChecksumPrefix, message_start);
					if (message_end < 0) throw new Exception();
					else
					{
						// Контрольная сумма
						string sum_str = data_str.Substring(message_end + ChecksumPrefix.Length, ChecksumLength);

						// выделим строку данных
						string content_str = data_str.Substring(message_start + 1, message_end - (message_start + 1));

						// Рассчитаем контрольную сумму
						byte sum = byte.Parse(sum_str, System.Globalization.NumberStyles.HexNumber);
						// The XOR runs over the text between '$' and '*', with both excluded, so
						// the 'G' of the prefix is part of the sum.
						byte cs = checksum.Calculate(content_str);
						// A mismatch throws, and the catch-then-finally path reports it as a
						// format error with message left null.
						if (cs != sum) throw new Exception();
						else
						{
							// Cообщение 
							this.message = data_str.Substring(message_start, message_end - message_start + ChecksumPrefix.Length + ChecksumLength);

							// Данные разграничиваются запятыми
							this.data_fields = content_str.Split(DataPrefix.ToCharArray());
						}
					}
				}
			}
			catch { }
			finally
			{
				// This runs on success as well, so it is the one place that decides validity; an
				// exception thrown here replaces any exception swallowed above.
				if (string.IsNullOrEmpty(this.message) || (this.data_fields == null) || (this.data_fields.Length <= 0)) throw new Exception("Неверный формат NMEA сообщения!");
			}
		}
		

		// Идентификаторы сообщений/типы сообщений данных
		public static string[] MessageID =
		{
			"P",// GPS
			"L",// ГЛОНАСС
			"N"// GNSS (комбинированные данные)
		};
	}

	// Данные типа NMEA GGA
	public class nmea_data_gga : nmea_data
	{
		// Название сообщения NMEA GGA
		public const string MessageName = "GGA";

		// UTC-время в формате 'hhmmss.ss'
		public readonly DateTime time;

		// Широта в формате 'ddmm.mmmmm'
		public readonly lat_lon_value latitude;

		// Направление широты (N-North,S-South)
		public readonly string latitude_direction;

		// Долгота в формате 'dddmm.mmmmm'
		public readonly lat_lon_value longitude;

		// Направление долготы (E-East,W-West)
		public readonly string longitude_direction;

		// Качество данных полученных от GPS:
		// 0 - нет фиксации
		// 1 - GPS фиксация
		// 2 - DGPS фиксация
		public readonly int data_quality;

		// Количество видимых спутников
		public readonly int sattelites_number;

		// Горизонтальный факто локальной точности (м.) [0.5; 99.9]
		public readonly double horisontal_dilution_of_presision;

		// Высота антенны
		public readonly double antenna_altitude;

		// Единицы измерения высоты антенны
		public readonly string units_of_antenna_altitude;

		// Превышение геоида над эллипсоидом
		public readonly double geoid_separation;

		// Единицы измерения
		public readonly string units_of_geoid_separation;

		// Возраст дифференциальных данных
		public readonly string age_of_differential_data;

		// Id станции
		public readonly string differential_reference_stantion_id;


		// Конструктор
		public nmea_data_gga(string data_str) : base(data_str)
		{
			// The base constructor has already checked the checksum and split the fields, so
			// data_fields[0] holds the talker and type, for example "GPGGA".
			try
			{
				// Проверим наличие типа NMEA сообщения
				if (!data_fields[0].Contains(nmea_data_gga.MessageName)) throw new Exception();
				else
				{
					// Время UTC
					time = DateTime.ParseExact(data_fields[1], new[] { "HHmmss.fff", "HHmmss.ff", "HHmmss" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);

					// Широта в формате 'ddmm.mmmmm'
					this.latitude = new lat_lon_value(this.data_fields[2]);

					// Направление широты
					this.latitude_direction = this.data_fields[3];

					// Долгота в формате 'dddmm.mmmmm'
					this.longitude = new lat_lon_value(this.data_fields[4]);

					// Направление долготы
					this.longitude_direction = this.data_fields[5];

					// Качество данных полученных от GPS:
					this.data_quality = int.Parse(this.data_fields[6]);

					// Количество видимых спутников
					this.sattelites_number = int.Parse(data_fields[7]);

					// Горизонтальный факто локальной точности (м.)
					this.horisontal_dilution_of_presision = double.Parse(this.data_fields[8], System.Globalization.CultureInfo.InvariantCulture);

					// Высота антенны
					this.antenna_altitude = double.Parse(this.data_fields[9], System.Globalization.CultureInfo.InvariantCulture);

					// Единицы измерения высоты антенны
					this.units_of_antenna_altitude = this.data_fields[10];

					// Превышение геоида над эллипсоидом
					this.geoid_separation = double.Parse(this.data_fields[11], System.Globalization.CultureInfo.InvariantCulture);

					// Единицы измерения
					this.units_of_geoid_separation = this.data_fields[12];

					// Возраст дифференциальных данных
					this.age_of_differential_data = (this.data_quality == 2) ? this.data_fields[13] : "";

					// Id станции
					this.differential_reference_stantion_id = (this.data_quality == 2) ? this.data_fields[14] : "";
				}
			}
			catch
			{
				// Missing fields, an out-of-range index, or a bad number or time all end up here
				// as one generic error.
				throw new System.Exception("Неверный формат данных сообщения #G-GGA!");
			}
		}
	}	

	// Текущий расчет контрольной суммы NMEA-данных
	public class checksum
	{
		/// <summary>
		/// This returns 0 for null or empty input. Each character is encoded as UTF-8 before the
		/// XOR, so plain ASCII gives the usual per-byte sum.
		/// </summary>
		public static byte Calculate(string str_data)
		{
			// Значение контрольной суммы
			byte sum = 0x00;

			// An empty payload yields 0, so it matches a "*00" checksum.
			if (!string.IsNullOrEmpty(str_data))
			{
				// Преобразуем строку данных в массив байт UTF8-кодировки
				byte[] data = System.Text.Encoding.UTF8.GetBytes(str_data);

				// Расчет контрольной суммы
				for (int i = 0; i < data.Length; i++)
				{
					// Логическое 'XOR'
					sum ^= data[i];
				}
			}

			// Вернем контрольную сумму
			return sum;
		}
	}

	// Класс входящих данных
	public static class nmea_manager
	{
		// Разбор NMEA сообщения
		public static nmea_data GetNMEAData(string str_data)
		{
			// Экземпляр производного класса
			nmea_data data = null;

			// Найдем сообщение - строка, начинающаяся с префикса MessagePrefix и завершающаяся символом новой строки
			int message_start = str_data.IndexOf(nmea_data.MessagePrefix);
			// If no "$G" prefix is present, null is returned and no exception is thrown.
			if (message_start >= 0)
			{
				// This is the host's newline, "\r\n" on Windows, so a sentence without that
				// terminator is not parsed and null is returned.
				int message_end = str_data.IndexOf(System.Environment.NewLine, message_start);
				if (message_end >= 0)
				{
					// Сообщение
					string message = str_data.Substring(message_start, message_end + System.Environment.NewLine.Length - message_start);

					// The type is chosen by a substring search over the whole sentence, so the
					// order of these checks decides the result when a type name also appears
					// inside the field data.
					if (!string.IsNullOrEmpty(message))
					{
						// Тип сообщения - GGA
						if ((data == null) && (message.Contains(nmea_data_gga.MessageName))) data = new nmea_data_gga(str_data);

						// Тип сообщения - GLL
						if ((data == null) && (message.Contains(nmea_data_gll.MessageName))) data = new nmea_data_gll(str_data);

						// Тип сообщения - GSA
						if ((data == null) && (message.Contains(nmea_data_gsa.MessageName))) data = new nmea_data_gsa(str_data);

						// Тип сообщения - GSV
						if ((data == null) && (message.Contains(nmea_data_gsv.MessageName))) data = new nmea_data_gsv(str_data);

						// Тип сообщения - RMC
						if ((data == null) && (message.Contains(nmea_data_rmc.MessageName))) data = new nmea_data_rmc(str_data);

						// Тип сообщения - VTG
						if ((data == null) && (message.Contains(nmea_data_vtg.MessageName))) data = new nmea_data_vtg(str_data);
					}
				}
			}

			// This is null when no known type name is found; when a type matches but its format is
			// bad, the constructor throws instead.
			return data;
		}
	}
}
