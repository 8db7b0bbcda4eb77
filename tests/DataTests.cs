/*
 * Checks the cookie file round trip, the Unix-millisecond converter, and the fixed columns and
 * keys of the three data tables.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace GreenhouseManager.Tests
{
    public class DataTests
    {
        [Fact]
        public void CookiesSurviveASaveAndLoad()
        {
            // The random folder does not exist yet, so this also requires saveCookies to create
            // it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "cookies.txt");
            CookieCollection cookies = new CookieCollection();
            cookies.Add(new Cookie("sid", "abc", "/hall", "example.org") { Expires = new DateTime(2030, 1, 2, 3, 4, 5) });
            cookie2file.saveCookies(cookies, file);
            Cookie loaded = cookie2file.loadCookies(file)[0];
            Assert.Equal(new object[] { "sid", "abc", new DateTime(2030, 1, 2, 3, 4, 5), "example.org", "/hall" },
                new object[] { loaded.Name, loaded.Value, loaded.Expires, loaded.Domain, loaded.Path });
        }

        [Fact]
        public void CookieFilesThatAreMissingShortOrLeftAlone()
        {
            // A temp name that is deleted at once gives a path to a missing file, which must load
            // as an empty list.
            string file = Path.GetTempFileName();
            File.Delete(file);
            Assert.Empty(cookie2file.loadCookies(file));
            // The first line has four fields and the second has five. Only the five-field line
            // loads, so shorter lines are skipped.
            File.WriteAllText(file, "a|,|b|,|0|,|x.org\r\nc|,|d|,|0|,|x.org|,|/\r\n");
            Assert.Equal("c", cookie2file.loadCookies(file)[0].Name);
            Assert.Single(cookie2file.loadCookies(file));
            // Saving an empty collection must leave the existing file byte for byte as it was.
            cookie2file.saveCookies(new CookieCollection(), file);
            Assert.Equal("a|,|b|,|0|,|x.org\r\nc|,|d|,|0|,|x.org|,|/\r\n", File.ReadAllText(file));
        }

        [Fact]
        public void UnixMillisecondsRoundTrip()
        {
            // One second past the UTC epoch, given in local time, is 1000, so the converter takes
            // local times and counts from UTC.
            Assert.Equal(1000, DateTimeConverter.ConvertDateTimeToLong(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc).ToLocalTime()));
            DateTime time = new DateTime(2026, 12, 16, 8, 30, 15, 250);
            Assert.Equal(time, DateTimeConverter.ConvertLongToDateTime(DateTimeConverter.ConvertDateTimeToLong(time)));
        }

        [Fact]
        public void TablesKeepTheirColumnsAndOneRowPerDid()
        {
            Assert.Equal(new[] { "Valid", "LogTime", "Name", "Temp", "Humi", "Light", "Power", "RSSI" },
                new DetectorDataTable("t").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            foreach (DataTable table in new DataTable[] { new embSwitchDataTable(), new embSlideDataTable() })
            {
                // Rows are (x, did, state) with did as primary key. A second row for did 7 is
                // refused, and Find(7) still returns the first row.
                table.Rows.Add(1, 7, 1);
                Assert.Throws<ConstraintException>(() => table.Rows.Add(2, 7, 0));
                Assert.Equal(1, table.Rows.Find(7)[0]);
            }
        }
    }
}
