// Stands in for Android.Database.ICursor: rows of strings.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int GetColumnIndexOrThrow(string columnName);
        bool MoveToFirst();
        string GetString(int columnIndex);
    }

    class Cursor : Java.Lang.Object, ICursor
    {
        readonly List<string[]> rows;
        readonly string[] columns;
        int position = -1;

        public Cursor(List<string[]> rows, params string[] columns) { this.rows = rows; this.columns = columns; }

        public int GetColumnIndexOrThrow(string columnName)
        {
            int i = Array.IndexOf(columns, columnName);
            return i >= 0 ? i : throw new ArgumentException("column '" + columnName + "' does not exist");
        }
        public bool MoveToFirst() { position = 0; return rows.Count > 0; }
        public string GetString(int columnIndex) => rows[position][columnIndex];
    }
}
