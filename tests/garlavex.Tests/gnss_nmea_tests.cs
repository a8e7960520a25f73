/*
 * Checks the NMEA parser on single sentences. Each test writes a body, lets Sentence add the
 * checksum, and casts the nmea_manager result to the type the sentence tag selects. The cases fix
 * how times with no, two or three fractional digits, empty fields, satellite lists and coordinates
 * are read, and which inputs throw or give null.
 */
using System;
using gnss_nmea;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class gnss_nmea_tests
    {
        /// <summary>
        /// Adds the line ending, without which GetNMEAData returns null (see the last assertion of
        /// the refusal test).
        /// </summary>
        private static nmea_data Parse(string body)
        {
            return nmea_manager.GetNMEAData(Sentence(body) + Environment.NewLine);
        }

        [Fact]
        public void gga_and_gll_give_position_quality_and_time()
        {
            var gga = (nmea_data_gga)Parse("GPGGA,101530.250,5545.12345,N,03737.54321,E,2,06,0.9,151.5,M,14.0,M,3.0,0120");
            // Three fractional digits are milliseconds: 101530.250 gives 10:15:30 and 250 ms, and
            // a two-digit .25 below gives the same 250 ms.
            Assert.Equal(new TimeSpan(0, 10, 15, 30, 250), gga.time.TimeOfDay);
            Assert.Equal(55, gga.latitude.degree);
            Assert.Equal(37, gga.longitude.degree);
            Assert.Equal(2, gga.data_quality);
            Assert.Equal(151.5, gga.antenna_altitude);
            Assert.Equal("0120", gga.differential_reference_stantion_id);

            var gll = (nmea_data_gll)Parse("GPGLL,5545.12345,N,03737.54321,E,101530.000,A,A");
            Assert.Equal("E", gll.longitude_direction);
            Assert.Equal("A", gll.status);

            // Время с двумя знаками после точки или без дробной части
            Assert.Equal(new TimeSpan(0, 10, 15, 30, 250), ((nmea_data_gga)Parse("GPGGA,101530.25,5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,")).time.TimeOfDay);
            Assert.Equal(new TimeSpan(10, 15, 30), ((nmea_data_gll)Parse("GPGLL,5545.12345,N,03737.54321,E,101530,A,A")).time.TimeOfDay);
        }

        [Fact]
        public void gsa_lists_used_satellites_and_takes_dops_from_the_end()
        {
            // Empty slots between satellite numbers are skipped, so only 2 and 5 remain. The DOPs
            // come from the last three fields, 1.8 first and 1.5 last.
            var gsa = (nmea_data_gsa)Parse("GNGSA,A,3,02,05,,,,,,,,,,,1.8,0.9,1.5");
            Assert.Equal("3", gsa.current_mode);
            Assert.Equal(new[] { 2, 5 }, gsa.sattelites_numbers);
            Assert.Equal(1.8, gsa.position_dilution_of_precision);
            Assert.Equal(1.5, gsa.vertical_dilution_of_precision);
        }

        [Fact]
        public void gsv_reads_satellite_groups_with_minus_one_for_empty_fields()
        {
            // The first group's empty SNR reads as -1. Only two groups are present, so data has
            // two entries.
            var gsv = (nmea_data_gsv)Parse("GLGSV,2,2,06,80,12,020,,81,18,270,34");
            Assert.Equal(2, gsv.total_messages_amount);
            Assert.Equal(2, gsv.continued_message_number);
            Assert.Equal(2, gsv.data.Length);
            Assert.Equal(-1, gsv.data[0].snr);
            Assert.Equal(270, gsv.data[1].azimuth);
        }

        [Fact]
        public void rmc_joins_date_and_time_and_vtg_reads_empty_fields_as_zero()
        {
            // Empty magnetic variation reads as 0. The date field runs day, month, two-digit year
            // and is joined with the time into date_time.
            var rmc = (nmea_data_rmc)Parse("GPRMC,101530.000,V,5545.12345,N,03737.54321,E,10.0,045.5,151226,,,N");
            Assert.Equal(new DateTime(2026, 12, 15, 10, 15, 30), rmc.date_time);
            Assert.Equal("V", rmc.status);
            Assert.Equal(0, rmc.magnetic_variation);
            Assert.Equal("N", rmc.mode);
            Assert.Equal(new DateTime(2026, 12, 15, 10, 15, 30, 250), ((nmea_data_rmc)Parse("GPRMC,101530.25,A,5545.12345,N,03737.54321,E,10.0,045.5,151226,,,A")).date_time);

            // An empty true track reads as 0.0, unlike the empty RMC speed below, which throws.
            var vtg = (nmea_data_vtg)Parse("GPVTG,,T,,M,3.8,N,7.0,K,A");
            Assert.Equal(0.0, vtg.track_terristian);
            Assert.Equal(7.0, vtg.speet_kilometers);
        }

        [Fact]
        public void bad_checksum_missing_field_and_unknown_type_are_refused()
        {
            // *00 does not match the body, so a plain Exception with the format message is thrown.
            var bad_sum = Assert.Throws<Exception>(() => nmea_manager.GetNMEAData(
                "$GPGLL,5545.12345,N,03737.54321,E,101530.000,A,A*00" + Environment.NewLine));
            Assert.Equal("Неверный формат NMEA сообщения!", bad_sum.Message);

            // The speed field is empty, and the message names the sentence type.
            var missing = Assert.Throws<Exception>(() => Parse("GPRMC,101530.000,A,5545.12345,N,03737.54321,E,,045.5,151226,,,A"));
            Assert.Equal("Неверный формат данных сообщения #G-RMC!", missing.Message);

            // An unhandled sentence type gives null.
            Assert.Null(Parse("GPTXT,01,01,02,ANTENNA OK"));
            Assert.Null(nmea_manager.GetNMEAData(Sentence("GPGLL,5545.12345,N,03737.54321,E,101530.000,A,A")));
        }

        [Fact]
        public void lat_lon_value_splits_degrees_minutes_and_seconds_and_compares()
        {
            // 03737.54321 splits into 37 degrees and 37.54321 minutes, and seconds take 0.54321 ×
            // 60 = 32.59, kept as 32. The leading zero does not matter for IsEqual. A value with
            // no fractional part, or too few digits before the point, throws.
            var value = new lat_lon_value("03737.54321");
            Assert.Equal(37, value.degree);
            Assert.Equal(37, value.minutes);
            Assert.Equal(37.54321, value.Minutes, 10);
            Assert.Equal(32, value.seconds);
            Assert.True(value.IsEqual(new lat_lon_value("3737.54321")));
            Assert.False(value.IsEqual(new lat_lon_value("03737.54322")));
            Assert.Throws<Exception>(() => new lat_lon_value("3737"));
            Assert.Throws<Exception>(() => new lat_lon_value("7.5"));
        }
    }
}
