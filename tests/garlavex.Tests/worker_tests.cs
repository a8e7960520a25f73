/*
 * Exercises worker over a pty_receiver port, and log_file in fresh directories. Worker output is
 * polled through GetData, and WaitData gathers successive results until a condition holds.
 * Commands go out one at a time. The next one leaves only after a matching reply or after 10
 * seconds, which the tests reach by backdating the private sentCommands entry instead of waiting.
 * The log tests write lines longer than the 50-byte limit, so each write triggers rotation, and
 * then trace which copy each line ends in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using gnss_nmea;
using st_nmea;
using Xunit;
using static garlavex.Tests.form_access;

namespace garlavex.Tests
{
    public class worker_tests
    {
        /// <summary>
        /// Данные рабочей нити, накопленные до выполнения условия.
        /// </summary>
        private static worker_report_data WaitData(worker wrk, Func<worker_report_data, bool> condition)
        {
            var all = new worker_report_data(new List<nmea_data>(), new List<st_data>(), new List<worker_command_data>());
            var stopwatch = Stopwatch.StartNew();
            while (!condition(all) && stopwatch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
                var data = wrk.GetData();
                all.gnssNMEA.AddRange(data.gnssNMEA);
                all.stNMEA.AddRange(data.stNMEA);
                all.processedCommands.AddRange(data.processedCommands);
            }
            return all;
        }

        [Fact]
        public void worker_joins_a_line_split_across_chunks_and_skips_text_before_the_marker()
        {
            var line = Sentence("GPGGA,101530.000,5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,");
            using (var receiver = new pty_receiver())
            using (var wrk = new worker(new worker_input_data(receiver.port_name, 115200)))
            {
                // Text before '$' is discarded, and the first 30 characters alone are not a
                // complete line, so nothing is reported after 300 ms.
                receiver.SendRaw("noise" + line.Substring(0, 30));
                Thread.Sleep(300);
                Assert.Empty(wrk.GetData().gnssNMEA);

                // Once the rest and the newline arrive, the two chunks come out as one GGA message
                // equal to the whole line.
                receiver.SendRaw(line.Substring(30) + Environment.NewLine);
                var data = WaitData(wrk, d => d.gnssNMEA.Count > 0);
                Assert.Equal(line, ((nmea_data_gga)data.gnssNMEA.Single()).message);
            }
        }

        [Fact]
        public void one_command_awaits_its_reply_and_the_next_goes_after_the_reply_or_the_timeout()
        {
            using (var receiver = new pty_receiver())
            using (var wrk = new worker(new worker_input_data(receiver.port_name, 115200)))
            {
                // Three commands are queued, but only the first goes out; no second one follows
                // within 500 ms while its reply is missing.
                wrk.SendCommand(new st_command_getpar(new st_command_parameter(201)), true);
                wrk.SendCommand(new st_command_getswver(), true);
                wrk.SendCommand(new st_command_savepar(), true);
                Assert.Equal("$PSTMGETPAR,1201,*", receiver.ReadCommand());
                Assert.Null(receiver.ReadCommand(500));

                // A SETPAR line with the same block and id is GETPAR's reply. It completes the
                // command and releases GETSWVER.
                receiver.Send(Sentence("PSTMSETPAR,1201,00084355"));
                Assert.Equal("$PSTMGETSWVER", receiver.ReadCommand());
                var answered = WaitData(wrk, d => d.processedCommands.Count > 0).processedCommands.Single();
                Assert.Equal("00084355", ((st_command_parameter_value)answered.response).parameter_value);

                // Ответа на GETSWVER нет: по истечении 10 с строка, которую не разобрал ни один
                // разборщик, снимает команду без ответа, и уходит следующая
                Get<List<worker_command_data>>(wrk, "sentCommands")[0].date_time = DateTime.Now.AddSeconds(-11);
                receiver.Send(Sentence("GPTXT,01,01,02,ANTENNA OK"));
                Assert.Equal("$PSTMSAVEPAR", receiver.ReadCommand());
                var timed_out = WaitData(wrk, d => d.processedCommands.Count > 0).processedCommands.Single();
                Assert.IsType<st_command_getswver>(timed_out.command);
                Assert.Null(timed_out.response);
            }
        }

        [Fact]
        public void a_command_answered_only_by_an_error_times_out_while_only_nmea_lines_arrive()
        {
            var gga = Sentence("GPGGA,101530.000,5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,");
            using (var receiver = new pty_receiver())
            using (var wrk = new worker(new worker_input_data(receiver.port_name, 115200)))
            {
                // GETPAR with id 100 is answered by PSTMGETPARERROR, which its parser does not
                // accept, so the command stays outstanding while the GGA line is still delivered.
                wrk.SendCommand(new st_command_getpar(new st_command_parameter(100)), true);
                wrk.SendCommand(new st_command_getswver(), true);
                Assert.Equal("$PSTMGETPAR,1100,*", receiver.ReadCommand());
                receiver.Send(Sentence("PSTMGETPARERROR"), gga);
                WaitData(wrk, d => d.gnssNMEA.Count > 0);

                // This time the line after the backdating is a parsed GGA, which shows that the
                // timeout is also checked on NMEA lines, not only on lines no parser claims.
                Get<List<worker_command_data>>(wrk, "sentCommands")[0].date_time = DateTime.Now.AddSeconds(-11);
                receiver.Send(gga);
                Assert.Equal("$PSTMGETSWVER", receiver.ReadCommand());
                var timed_out = WaitData(wrk, d => d.processedCommands.Count > 0).processedCommands.Single();
                Assert.IsType<st_command_getpar>(timed_out.command);
                Assert.Null(timed_out.response);
            }
        }

        [Fact]
        public void a_worker_refused_for_an_empty_port_name_leaves_the_log_to_the_next()
        {
            // An empty port name makes the constructor throw.
            Assert.Throws<Exception>(() => new worker(new worker_input_data("", 115200)));

            // The current time keeps this line distinct from earlier log contents. The next
            // worker's line must still reach the log after the refused construction.
            var line = Sentence("GPGGA," + DateTime.Now.ToString("HHmmss.fff") + ",5545.12345,N,03737.54321,E,1,06,0.9,151.5,M,14.0,M,,");
            using (var receiver = new pty_receiver())
            using (var wrk = new worker(new worker_input_data(receiver.port_name, 115200)))
            {
                receiver.Send(line);
                WaitData(wrk, d => d.gnssNMEA.Count > 0);
                Assert.Contains(line, NmeaLogLines());
            }
        }

        [Fact]
        public void log_file_rotates_into_five_numbered_copies()
        {
            var directory = Path.Combine(Path.GetTempPath(), "garlavex_log_" + Guid.NewGuid().ToString("N"));
            // With a 50-byte limit and lines over 60 characters, each write rotates the file.
            using (var log = new log_file("t.log", directory, 50))
            {
                for (var i = 1; i <= 7; i++)
                {
                    log.Write("line " + i + new string('x', 60), false);
                }
            }

            var file = Path.Combine(directory, "t.log");
            Assert.Equal("", File.ReadAllText(file));
            for (var k = 1; k <= 5; k++)
            {
                Assert.StartsWith("line " + (8 - k) + "x", File.ReadAllText(file + "." + k));
            }
            Assert.False(File.Exists(file + ".6"));
            Directory.Delete(directory, true);
        }

        [Fact]
        public void log_file_keeps_writing_when_a_copy_is_locked_during_rotation()
        {
            // Каталог относительный, как "log" у рабочей нити
            var directory = "garlavex_log_" + Guid.NewGuid().ToString("N");
            var file = Path.Combine(directory, "t.log");
            using (var log = new log_file("t.log", directory, 50))
            {
                log.Write("line 1" + new string('x', 60), false);
                using (new FileStream(file + ".1", FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    log.Write("line 2" + new string('x', 60), false);
                }
                log.Write("line 3" + new string('x', 60), false);
            }

            Assert.StartsWith("line 1x", File.ReadAllText(file + ".2"));
            Assert.Equal(new[] { "line 2", "line 3" }, File.ReadAllLines(file + ".1").Select(l => l.Substring(0, 6)));
            Directory.Delete(directory, true);
        }
    }
}
