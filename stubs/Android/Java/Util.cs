// Stands in for Java.Util: Locale (shown as "pt_BR") and Calendar (on a DateTime).
using System;

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language, string country) { Language = language; Country = country; }
        public string Language { get; }
        public string Country { get; }
        public override string ToString() => string.IsNullOrEmpty(Country) ? Language : Language + "_" + Country;

        internal static Locale Parse(string s)
        {
            var parts = s.Split('_', '-');
            return new Locale(parts[0], parts.Length > 1 ? parts[1] : "");
        }
    }

    public enum CalendarField { Month = 2, DayOfMonth = 5 }

    public class Calendar : Java.Lang.Object
    {
        DateTime date = DateTime.Now;

        public static Calendar Instance => new Calendar();

        // The app sets only the month and asks only the days of the month.
        public void Set(CalendarField field, int value) { date = new DateTime(date.Year, 1, 1).AddMonths(value).AddDays(date.Day - 1); }

        public int GetActualMaximum(CalendarField field) => DateTime.DaysInMonth(date.Year, date.Month);
    }
}
