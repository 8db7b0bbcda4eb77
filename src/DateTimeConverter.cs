using System;

namespace GreenhouseManager
{
    class DateTimeConverter
    {
        //DateTime是以1/1/0001 0:00:00 AM为基准，在此基础上做时间间隔的计算。
        //DateTime.Now是当前时间，DateTime.Ticks是此时间计算出来的一个tick值，此值是一个很大的值。
        /// <summary>
        /// 转换DateTime到Unix计算实践
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Int64 ConvertDateTimeToLong(DateTime dt)
        {
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds; dt is taken to UTC first,
            // so one second after the epoch yields 1000 in summer time too.
            DateTime  d = new DateTime(1970,1,1);//UTC/GMT时间
            return (TimeZone.CurrentTimeZone.ToUniversalTime(dt).Ticks - d.Ticks) / 10000; //Tick计算方式,结果为ms级的值
        }

        /// <summary>
        /// 从unix时间转换DateTime
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static DateTime ConvertLongToDateTime(long d)
        {
            DateTime dt0 = new DateTime(1970, 1, 1);
            // Adds to the UTC epoch and then turns the sum into local time, the reverse of
            // ConvertDateTimeToLong, so values round-trip.
            return TimeZone.CurrentTimeZone.ToLocalTime(dt0.Add(TimeSpan.FromMilliseconds(d)));//UTC/GMT时间
        }
    }
}
