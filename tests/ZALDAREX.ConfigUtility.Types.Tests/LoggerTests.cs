/*
 * Checks that the shared logger keeps every entry whole when forty parallel iterations each call
 * all five entry methods. It also checks that each method's line has the expected level, host
 * prefix and exception text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using ZALDAREX.ConfigUtility.Common;

namespace ZALDAREX.ConfigUtility.Types.Tests
{
    public class ZALDAREXUtilLoggerTests
    {
        [Fact]
        public void EntriesFromSeveralThreadsAreWrittenWhole()
        {
            // A fresh marker picks out this run's lines, because other tests and earlier runs
            // write to the same file.
            string marker = Guid.NewGuid().ToString("N");
            ZALDAREXUtilLogger log = ZALDAREXUtilLogger.Instance;

            Parallel.For(0, 40, i =>
            {
                log.Info(marker + " info " + i);
                log.Error(marker + " error " + i, new TimeoutException("late"));
                log.WriteServerInfo("host" + i, marker + " server");
                log.WriteServerDebug("host" + i, marker + " debug", "detail");
                log.WriteServerError("host" + i, marker + " server error", new ArgumentException("bad"));
            });

            string[] lines = Support.Log().Split('\n').Where(l => l.Contains(marker)).ToArray();
            // 40 iterations × 5 methods gives 200 lines. A torn or merged write would change this
            // count or split a marker.
            Assert.Equal(200, lines.Length);
            Assert.Contains(lines, l => l.Contains("INFO " + marker + " info 7"));
            Assert.Contains(lines, l => l.Contains("ERROR " + marker + " error 7 System.TimeoutException: late"));
            Assert.Contains(lines, l => l.Contains("INFO [host7] " + marker + " server"));
            Assert.Contains(lines, l => l.Contains("DEBUG [host7] " + marker + " debug detail"));
            Assert.Contains(lines, l => l.Contains("ERROR [host7] " + marker + " server error System.ArgumentException: bad"));
        }
    }
}
