using System;
using System.Collections.Generic;
using System.Globalization;

namespace st_nmea
{
    /// <summary>
    /// Приёмник открыто сообщает о активных спутниках, используемых в решениях. Итоговое количество 
    /// отчетных спутников равняется количеству спутников с NMEA GSV сообщений. Формат: 
    /// $PSTMAGPS, mode, current_mode[, sattelite_00[, sattelite_01[, …]]], 
    /// position_dilution, horisontal_dilution, vertical_dilution 
    /// Mode — режим эфемерид ожидаемых, может быть NULL или FULL. 
    /// Current_mode — текущий режим вычислений, обычно AUTONOMOUS. 
    /// Satellite_X — спутник, чей номер X  трэков, если один отчетный спутник 
    /// сопровождается двумя приемниками то он отчитывается дважды. 
    /// Position_dilution точность положения (не сообщают в DIFFERENTIAL эпоху). 
    /// Horizontal_dilution горизонтальный DOP. 
    /// Vertical_dilution вертикальный DOP. 
    /// </summary>
    public class st_data_agps : st_data
    {
        public const string MessageName = "AGPS";

        private const int FirstDataOffset = 3;
        private const int LastDataOffsetReversed = 3;

        public readonly string mode;
        public readonly string current_mode;

        public readonly st_data_agps_sattelite_data[] data;

        public readonly double position_dilution;
        public readonly double horisontal_dilution;
        public readonly double vertical_dilution;

        public st_data_agps(string data_str) : base(data_str)
        {
            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMAGPS")
                {
                    // A wrong header and any parse error both end in the same format exception.
                    throw new Exception();
                }

                mode = data_fields[1];
                current_mode = data_fields[2];

                List<st_data_agps_sattelite_data> _data = new List<st_data_agps_sattelite_data>();
                // Satellites sit between the two mode fields and the last three dilution fields;
                // empty ones are skipped.
                for (int index = FirstDataOffset; index < data_fields.Length - LastDataOffsetReversed; index += 1)
                {
                    if (!String.IsNullOrEmpty(data_fields[index]))
                    {
                        _data.Add(new st_data_agps_sattelite_data(Int32.Parse(data_fields[index])));
                    }
                }

                data = _data.ToArray();

                // The dilutions are read from the end, so they parse correctly however many
                // satellites are listed.
                position_dilution = Double.Parse(data_fields[data_fields.Length - 3].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                horisontal_dilution = Double.Parse(data_fields[data_fields.Length - 2].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                vertical_dilution = Double.Parse(data_fields[data_fields.Length - 1].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMAGPS!");
            }
        }
    }
}
