using System;
using System.Collections.Generic;

namespace gnss_nmea
{
	// Класс-контейнер содержащий информацию по текущему рабочему решению по GPS: режим работы приемника и номера спутников, которые были использованы при получении последнего решения
	public class nmea_data_gsa : nmea_data
	{
		// Название сообщения NMEA 'GSA'
		public const string MessageName = "GSA";

		// Максимальное количество спутников в сообщении
		public const int MaxDataSize = 12;


		// Режим работы
		public readonly string mode;

		// Текущий режим работы
		public readonly string current_mode;

		// Айдишники спутников (номера ПСП), используемых в решении
		public readonly int[] sattelites_numbers;

		// Потеря позиции (геометрический фактор)
		public readonly double position_dilution_of_precision;

		// Горизонтальный фактор потери точности (геометрический фактор)
		public readonly double horisontal_dilution_of_precision;

		// Вертикальный фактор потери точности (геометрический фактор)
		public readonly double vertical_dilution_of_precision;


		// Конструктор
		public nmea_data_gsa(string data_str) : base(data_str)
		{
			// The satellite list has a variable length, so the three precision values are taken
			// from the end of the field array.
			try
			{
				// Field 0 must contain "GSA"; any later failure is reported with the generic GSA
				// message.
				if (!data_fields[0].Contains(MessageName)) throw new Exception();
				else
				{
					// Ручное либо автоматическое переключение между 2D | 3D режимами работ
					this.mode = data_fields[1];

					// Текущий режим: 1 - none | 2 -2D | 3 - 3D
					this.current_mode = data_fields[2];

					// Номера задействованных в навигационном решении спутников
					List<int> numbers = new List<int>();
					// Satellite IDs are read from field 3 up to, but not including, the last three
					// fields. For example, with 18 fields, indexes 3 to 14 are read, giving up to
					// 12 IDs.
					for (int i = 3; i < this.data_fields.Length - 3; i++)
					{
						// Empty slots are skipped, so the array length is the number of satellites
						// actually used.
						if(!string.IsNullOrEmpty(this.data_fields[i])) numbers.Add( int.Parse(this.data_fields[i]) );
					}
					this.sattelites_numbers = numbers.ToArray();

					// Потеря позиции (геометрический фактор)
					this.position_dilution_of_precision = double.Parse(this.data_fields[this.data_fields.Length - 3], System.Globalization.CultureInfo.InvariantCulture);

					// Горизонтальный фактор потери точности (геометрический фактор)
					this.horisontal_dilution_of_precision = double.Parse(this.data_fields[this.data_fields.Length - 2], System.Globalization.CultureInfo.InvariantCulture);

					// Вертикальный фактор потери точности (геометрический фактор)
					this.vertical_dilution_of_precision = double.Parse(this.data_fields[this.data_fields.Length - 1], System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			catch
			{
				throw new System.Exception("Неверный формат данных сообщения #G-GSA!");
			}
		}
	}
}
