using System;

namespace gnss_nmea
{
	// Класс-контейнер с данными минимальной рекомендации по времени, позиции и скорости
	public class nmea_data_rmc : nmea_data
	{
		// Название сообщения NMEA 'RMC'
		public const string MessageName = "RMC";


		// Дата и UTC-время в формате 'hhmmss.ss'
		public readonly DateTime date_time;

		// Состояние данных:
		// A = active (используются; правильная навигация)
		// V = void (неиспользуемо; навигационно дефектный)
		public readonly string status;

		// Широта в формате 'ddmm.mmmmm'
		public readonly lat_lon_value latitude;

		// Направление широты (N-North,S-South)
		public readonly string latitude_direction;

		// Долгота в формате 'dddmm.mmmmm'
		public readonly lat_lon_value longitude;

		// Направление долготы (E-East,W-West)
		public readonly string longitude_direction;

		// Скорость
		public readonly double speed;

		// Курс 
		public readonly double course;

		// Магнитное изменение 
		public readonly double magnetic_variation;

		// Направление магнитного изменения 
		public readonly string magnetic_variation_direction;

		// Режим сообщений:
		// A = автономный режим
		// D = дифференциальный режим
		// E = режим оценки (счисление)
		// N = данное недействительно
		public readonly string mode;		


		// Конструктор
		public nmea_data_rmc(string data_str) : base(data_str)
		{
			// Time is in field 1 and the date is in field 9; they are joined before parsing, so
			// both must be present and well formed.
			try
			{
				// Проверим наличие типа NMEA сообщения
				if (!data_fields[0].Contains(MessageName)) throw new Exception();
				else
				{
					// Время и дата
					this.date_time = DateTime.ParseExact(data_fields[1] + data_fields[9], new[] { "HHmmss.fffddMMyy", "HHmmss.ffddMMyy", "HHmmssddMMyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);

					// Состояние 
					this.status = data_fields[2];

					// Широта в формате 'ddmm.mmmmm'
					this.latitude = new lat_lon_value(this.data_fields[3]);
					// Направление широты
					this.latitude_direction = this.data_fields[4];

					// Долгота в формате 'dddmm.mmmmm'
					this.longitude = new lat_lon_value(this.data_fields[5]);
					// Направление долготы
					this.longitude_direction = this.data_fields[6];

					// Скорость 
					this.speed = double.Parse(this.data_fields[7], System.Globalization.CultureInfo.InvariantCulture);

					// Курс 
					this.course = double.Parse(this.data_fields[8], System.Globalization.CultureInfo.InvariantCulture);

					// Магнитное изменение (значение и направлениe)
					if (!double.TryParse(this.data_fields[10], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.magnetic_variation)) this.magnetic_variation = 0;
					// Magnetic variation is often empty; TryParse then leaves 0 without failing,
					// but fields 10 and 11 must still exist.
					this.magnetic_variation_direction = this.data_fields[11];

					// Режим сообщений
					if (this.data_fields.Length > 12) this.mode = this.data_fields[12]; else this.mode = "";
				}
			}
			catch
			{
				// Speed and course use double.Parse, so an empty value in field 7 or 8 ends up
				// here as a format error.
				throw new System.Exception("Неверный формат данных сообщения #G-RMC!");
			}
		}
	}
}
