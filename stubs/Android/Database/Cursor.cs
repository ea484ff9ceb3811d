// Stands in for Android.Database.ICursor: rows of strings.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int GetColumnIndex(string columnName);
        bool MoveToFirst();
        string GetString(int columnIndex);
    }

    class Cursor : Java.Lang.Object, ICursor
    {
        readonly List<string[]> rows;
        readonly string[] columns;
        int position = -1;

        public Cursor(List<string[]> rows, params string[] columns) { this.rows = rows; this.columns = columns; }

        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public bool MoveToFirst() { position = 0; return rows.Count > 0; }
        public string GetString(int columnIndex) => rows[position][columnIndex];
    }
}
