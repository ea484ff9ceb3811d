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

    public enum CalendarField { Year = 1, Month = 2, DayOfMonth = 5 }

    public class Calendar : Java.Lang.Object
    {
        DateTime date = DateTime.Now;

        public static Calendar Instance => new Calendar();

        public void Set(CalendarField field, int value)
        {
            switch (field)
            {
                case CalendarField.Year: date = date.AddYears(value - date.Year); break;
                case CalendarField.Month: date = new DateTime(date.Year, 1, 1).AddMonths(value).AddDays(date.Day - 1); break;
                case CalendarField.DayOfMonth: date = date.AddDays(value - date.Day); break;
            }
        }

        public int GetActualMaximum(CalendarField field)
        {
            switch (field)
            {
                case CalendarField.Month: return 11;
                case CalendarField.DayOfMonth: return DateTime.DaysInMonth(date.Year, date.Month);
            }
            return int.MaxValue;
        }
    }
}
