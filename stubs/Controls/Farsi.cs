// Stand-in for the Farsi library, which no registry serves: the Persian (Shamsi) calendar date of a
// Gregorian date, worked out by the framework's PersianCalendar.
using System;
using System.Globalization;

namespace Farsi
{
    public static class ShamsiDate
    {
        /// <summary>Returns the date as yyyy/MM/dd in the Persian calendar.</summary>
        public static string MiladiToShamsi(DateTime date)
        {
            var calendar = new PersianCalendar();
            return calendar.GetYear(date).ToString("0000") + "/" + calendar.GetMonth(date).ToString("00") + "/" +
                   calendar.GetDayOfMonth(date).ToString("00");
        }
    }
}
