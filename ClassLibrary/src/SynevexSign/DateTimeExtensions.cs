/*
 * Extension methods that measure a DateTime against a fixed reference of 1970-01-01 08:00, in
 * milliseconds or in whole seconds. The result depends only on d, not on the clock.
 */
using System;

namespace ClassLibrary.SynevexSign
{
    /// <summary>
    ///  https://stackoverflow.com/questions/14558499/datetimeoffset-does-not-return-an-exact-value-can-jodatime-do-this-better/14558521#14558521
    /// </summary>
  public static class  DateTimeExtensions
    {
        private static DateTime Jan1st1970 = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);

        public static long currentTimeMillis(this DateTime d)
        {
            // SpecifyKind only relabels d, so 1970-01-01 08:00:01 of any Kind gives 1000 here; the
            // cast truncates fractions.
            return (long)(DateTime.SpecifyKind( d, DateTimeKind.Utc) - Jan1st1970).TotalMilliseconds;
        }

        public static long currentTimeSeconds(this DateTime d)
        {
            return (long)(DateTime.SpecifyKind(d, DateTimeKind.Utc) - Jan1st1970).TotalSeconds;
        }
    }
}
