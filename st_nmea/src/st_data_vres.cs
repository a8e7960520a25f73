/*
 * Parses a $PSTMVRES line into a velocity residual and a list of per-satellite pseudo-range
 * residuals. It converts '.' to the current culture's decimal separator before each Double.Parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace st_nmea
{
    public class st_data_vres : st_data
    {
        public const string MessageName = "VRES";

        private const int DataOffset = 2;
        private const int DataSize = 1;

        public readonly double velosity_residual;
        public readonly double[] tracked_sattelite_residual;

        public st_data_vres(string data_str) : base(data_str)
        {
            //$PSTMVRES,velocity_residual[,track_residual0st_satellite[,...]]
            //Velocity_residual — velocity vector residual в м/с (это апостериорная оценка
            //корректности решения навигационной задачи).
            //Track_residual__i__satellite – невязка псевдо-дальности i-ого спутника из списка
            //отслеживаемых каналов (Используемых в решении навигационной задачи).

            try
            {
                // сообщение комманды
                if (data_fields[0] != "$PSTMVRES")
                {
                    throw new Exception();
                }

                // An empty velocity field is stored as -1 instead of failing, so -1 means absent
                // here.
                if (!String.IsNullOrEmpty(data_fields[1]))
                {
                    velosity_residual = Double.Parse(data_fields[1].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                }
                else
                {
                    velosity_residual = -1;
                }

                List<double> _tracked_sattelite_residuals = new List<double>();
                // Every field from index 2 to the end is a residual, and empty ones are skipped.
                // Position i in the array therefore need not match the i-th tracked channel; for
                // example, fields "1.2", "", "0.4" give a two-element array.
                for (int index = DataOffset; index < data_fields.Length; index++)
                {
                    if (!String.IsNullOrEmpty(data_fields[index]))
                    {
                        _tracked_sattelite_residuals.Add(Double.Parse(data_fields[index].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)));
                    }
                }
                tracked_sattelite_residual = _tracked_sattelite_residuals.ToArray();
            }
            catch
            {
                throw new Exception("Неверный формат сообщения $PSTMVRES!");
            }
        }

    }
}
