// Stand-in for the framework's System.Management.ManagementDateTimeConverter: WMI (DMTF) date
// strings, "yyyyMMddHHmmss.ffffff+UUU" with the offset from UTC in minutes.
using System.Globalization;

namespace System.Management
{
    public sealed class ManagementDateTimeConverter
    {
        ManagementDateTimeConverter() { }

        /// <summary>The local time a DMTF date string stands for.</summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null || dmtfDate.Length != 25)
                throw new ArgumentOutOfRangeException("dmtfDate");
            DateTime t = DateTime.ParseExact(dmtfDate.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            t = t.AddTicks(long.Parse(dmtfDate.Substring(15, 6), CultureInfo.InvariantCulture) * 10);
            int offset = int.Parse(dmtfDate.Substring(22, 3), CultureInfo.InvariantCulture) * (dmtfDate[21] == '-' ? -1 : 1);
            return DateTime.SpecifyKind(t.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>The DMTF date string of a time, with the local offset.</summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            DateTime local = date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(local).TotalMinutes;
            return local.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)
                + "." + (local.Ticks % TimeSpan.TicksPerSecond / 10).ToString("000000", CultureInfo.InvariantCulture)
                + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
