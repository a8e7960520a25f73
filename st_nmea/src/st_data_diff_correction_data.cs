/*
 * An immutable pair of a satellite number and its correction value, set once through the
 * constructor.
 */
namespace st_nmea
{
    public class st_data_diff_correction_data
    {
        public readonly int	sattelite_number;
        public readonly double    correction;

        public st_data_diff_correction_data(int _sattelite_number, double _correction)
        {
         sattelite_number = _sattelite_number;
         correction = _correction;
        }
    }
}
