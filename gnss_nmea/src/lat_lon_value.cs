using System;

namespace gnss_nmea
{
	// Класс-контейнер данных широты/долготы
	public class lat_lon_value
	{
		// Смещение к двум последним символам целой части, которым соответствуют минуты угла
		public const int MinutesSymbolNumber = 2;


		// Целая часть (градусы)
		public readonly int degree;

		// Целая часть (минуты)
		public readonly int minutes;

		// Минуты с дробной частью
		public readonly double Minutes;

		// Секунды
		public readonly int seconds;

		// Строчный аналог
		public readonly string value_str;


		// Конструктор
		public lat_lon_value(string _lat_lon_val)
		{
			// Целая часть, разграничивающая межу градусами и минутами
			int symbol = _lat_lon_val.IndexOf(".");
			// Input with no decimal point, including an empty field, is rejected.
			if (symbol < 0) throw new Exception("Неверный формат входных данных параметра широты или долготы!");
			// The two digits before the point are the whole minutes. For "5530.50", degrees are
			// "55" and minutes are "30.50".
			int degree_end = symbol - MinutesSymbolNumber;
			// At least two digits must come before the point, otherwise there are no whole
			// minutes.
			if (degree_end < 0) throw new Exception("Неверный формат входных данных параметра широты или долготы!");

			// Сохраним строковое представления значения широты/долготы
			this.value_str = _lat_lon_val;

			// Значение широты/долготы выделим в "градусы" и "минуты"
			this.degree = int.Parse(_lat_lon_val.Substring(0, degree_end));

			// Дробная часть
			this.Minutes = double.Parse( _lat_lon_val.Substring(degree_end).Replace(nmea_data.DecimalSeparator, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) );

			// Целая часть
			this.minutes = int.Parse( _lat_lon_val.Substring(symbol - MinutesSymbolNumber, MinutesSymbolNumber) );

			// Секунды
			this.seconds = (int)((this.Minutes - this.minutes) * 60.0);
		}


		// Сравнение с другим значением
		public bool IsEqual(lat_lon_value match_val)
		{
			// Exact double equality on the fractional minutes; two values parsed from the same
			// text compare equal.
			return ((this.degree == match_val.degree) && (this.Minutes == match_val.Minutes));
		}
	}	
}
