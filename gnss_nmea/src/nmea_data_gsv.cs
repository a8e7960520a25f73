using System;

namespace gnss_nmea
{
	// Класс сообщений, описывающих все видимые на данный момент спутники. В одном сообщении GSV может содержаться только информация об нескольких спутниках
	public class nmea_data_gsv : nmea_data
	{
		// Класс описывает данные о конкретном спутнике
		public class sattelite_data
		{
			// Номер (ID) СВ
			public readonly int number;

			// Высота (в градусах. максимум 90°)
			public readonly int elevation;

			// Азимут ( градусов от истинного севера. 000 to 359)
			public readonly int azimuth;

			// Отношение сигнал/шум (0-99 dB)
			public readonly int snr;

			// Конструктор
			public sattelite_data(int _number, int _elevation, int _azimuth, int _snr)
			{
				// Each value is -1 when its field was empty, for example when a satellite is seen
				// but no SNR is reported.
				this.number = _number;
				this.elevation = _elevation;
				this.azimuth = _azimuth;
				this.snr = _snr;
			}
		}


		// Название сообщения NMEA 'GSV'
		public const string MessageName = "GSV";

		// Смещение начала данных
		const int DataOffset = 4;

		// Количество полей данных, соответствующих 1 СВ (id; высота; азимут; SNR)
		const int FieldsNumber = 4;


		// Общее количество сообщений (для передачи данных о всех видимых спутниках)
		public readonly int total_messages_amount;

		// Номер данного сообщения
		public readonly int continued_message_number;

		// Общее количество видимых спутников
		public readonly int total_sattelites_number;

		// Данные о видимых на данный момент спутниках (п. 4.9 NMEA 0183)
		public readonly sattelite_data[] data;


		// Конструктор
		public nmea_data_gsv(string data_str) : base(data_str)
		{
			// Fields 1 to 3 are the message count, the message number and the satellite total;
			// satellite groups of 4 start at field 4.
			try
			{
				// Field 0 must contain "GSV"; otherwise the catch below turns this into the
				// generic GSV error.
				if (!this.data_fields[0].Contains(MessageName)) throw new Exception();
				else
				{
					// Общее количество сообщений
					this.total_messages_amount = int.Parse(this.data_fields[1]);

					// Номер данного сообщения
					this.continued_message_number = int.Parse(this.data_fields[2]);

					// Общее количество видимых спутников
					this.total_sattelites_number = int.Parse(data_fields[3]);

					// Определим количество информации о спутниках
					int sat_num = (this.data_fields.Length - DataOffset) / FieldsNumber;
					// Integer division drops a trailing partial group. For example, 15 fields give
					// (15-4)/4 = 2 satellites, and the last 3 fields are ignored.
					this.data = new sattelite_data[sat_num];

					// Читаем данные о спутниках
					for (int j = 0, i = DataOffset; i <= (this.data_fields.Length - FieldsNumber); i += FieldsNumber)
					{
						// ID
						int s_id = !string.IsNullOrEmpty(this.data_fields[i + 0]) ? int.Parse(this.data_fields[i + 0]) : -1;

						// Высота в градусах
						int s_elevation = !string.IsNullOrEmpty(this.data_fields[i + 1]) ? int.Parse(this.data_fields[i + 1]) : -1;

						// Азимут в градусах
						int s_azimuth = !string.IsNullOrEmpty(this.data_fields[i + 2]) ? int.Parse(this.data_fields[i + 2]) : -1;

						// Отношение сигнал/шум
						int s_snr = !string.IsNullOrEmpty(this.data_fields[i + 3]) ? int.Parse(this.data_fields[i + 3]) : -1;

						// Сохраним данные
						this.data[j++] = new sattelite_data(s_id, s_elevation, s_azimuth, s_snr);
					}
				}
			}
			catch
			{
				throw new System.Exception("Неверный формат данных сообщения $G-GSV!");
			}
		}
	}
}
