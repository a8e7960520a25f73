using System;

namespace gnss_nmea
{
	// Класс-контейнер данных о курсе и скорости движения антенны по отношению к земле
	public class nmea_data_vtg : nmea_data
	{
		// Название сообщения NMEA 'VTG'
		public const string MessageName = "VTG";


		// Истинный курс (в градусах)
		public readonly double track_terristian;

		// Индикатор истинного курса
		public readonly string track_terristian_indicator;

		// Курс по отношению к магнитному полюсу
		public readonly double track_magnetic;

		// Индикатор магнитного курса
		public readonly string track_magnetic_indicator;

		// Скорость в узлах
		public readonly double speet_knots;

		// Индикатор скорости в узлах
		public readonly string speet_knots_indicator;

		// Скорость в км/ч
		public readonly double speet_kilometers;

		// Индикатор скорости в км/ч
		public readonly string speet_kilometers_indicator;


		// Конструктор
		public nmea_data_vtg(string data_str) : base(data_str)
		{
			// Empty course or speed fields become 0.0 rather than failing, so 0.0 cannot be told
			// apart from "not reported".
			try
			{
				// A VTG sentence needs at least 9 fields; fewer causes an index exception, which
				// is reported as a format error.
				if (!data_fields[0].Contains(MessageName)) throw new Exception();
				else
				{				
					// Курс по отношению к земле
					this.track_terristian = (!string.IsNullOrEmpty(data_fields[1])) ? double.Parse(data_fields[1], System.Globalization.CultureInfo.InvariantCulture) : 0.0;
					// The indicator letters are stored as given and are not checked.
					this.track_terristian_indicator = data_fields[2];	

					// Курс по отношению к магнитному полюсу
					this.track_magnetic = (!string.IsNullOrEmpty(data_fields[3])) ? double.Parse(data_fields[3], System.Globalization.CultureInfo.InvariantCulture) : 0.0;
					this.track_magnetic_indicator = data_fields[4];

					// Скорость
					this.speet_knots = (!string.IsNullOrEmpty(data_fields[5])) ? double.Parse(data_fields[5], System.Globalization.CultureInfo.InvariantCulture) : 0.0;
					this.speet_knots_indicator = data_fields[6];

					// Скорость в км/ч
					this.speet_kilometers = (!string.IsNullOrEmpty(data_fields[7])) ? double.Parse(data_fields[7], System.Globalization.CultureInfo.InvariantCulture) : 0.0;
					this.speet_kilometers_indicator = data_fields[8];
				}
			}
			catch
			{
				// Every parse or index failure above is reported with this single message.
				throw new System.Exception("Неверный формат данных сообщения #G-VTG!");
			}
		}		
	}
}
