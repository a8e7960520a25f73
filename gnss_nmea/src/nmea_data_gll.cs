using System;

namespace gnss_nmea
{
	// Класс-контейнер геоданных
	public class nmea_data_gll : nmea_data
	{
		// Название сообщения NMEA 'GLL'
		public const string MessageName = "GLL";


		// Широта в формате 'ddmm.mmmmm'
		public readonly lat_lon_value latitude;

		// Направление широты (N-North,S-South)
		public readonly string latitude_direction;

		// Долгота в формате 'dddmm.mmmmm'
		public readonly lat_lon_value longitude;

		// Направление долготы (E-East,W-West)
		public readonly string longitude_direction;

		// UTC-время в формате 'hhmmss.ss'
		public readonly DateTime time;

		// Состояние данных:
		// A = присутствуют данные
		// V = нет данных
		public readonly string status;


		// Конструктор
		public nmea_data_gll(string data_str) : base(data_str)
		{
			// GLL fields are position (1 to 4), time (5) and status (6); a mode field after these
			// is not read.
			try
			{
				// Проверим наличие типа NMEA сообщения
				if (!data_fields[0].Contains(MessageName)) throw new Exception();
				else
				{
					// Широта в формате 'ddmm.mmmmm'
					this.latitude = new lat_lon_value(this.data_fields[1]);
					// Направление широты
					this.latitude_direction = this.data_fields[2];

					// Долгота в формате 'dddmm.mmmmm'
					this.longitude = new lat_lon_value(this.data_fields[3]);
					// Направление долготы
					this.longitude_direction = this.data_fields[4];

					// Время
					this.time = DateTime.ParseExact(data_fields[5], new[] { "HHmmss.fff", "HHmmss.ff", "HHmmss" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
					// Состояние 
					this.status = data_fields[6];					
				}
			}
			catch
			{
				// An empty latitude or time, which a receiver without a fix may send, fails
				// parsing and ends up here.
				throw new System.Exception("Неверный формат данных сообщения #G-GLL!");
			}
		}
	}
}
