// Stand-in for Android's ICursor: the rows a content provider answers a query with.
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : System.IDisposable
    {
        int Count { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        long GetLong(int columnIndex);
        int GetInt(int columnIndex);
        void Close();
    }

    /// <summary>Rows held in memory, columns by name.</summary>
    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows = new List<object[]>();
        int _position = -1;

        public MatrixCursor(string[] columnNames) { _columns = columnNames ?? new string[0]; }

        /// <summary>
        /// Any row length is taken; Android throws IllegalArgumentException when it differs from
        /// the column count.
        /// </summary>
        public void AddRow(object[] columnValues) => _rows.Add(columnValues);
        public int Count => _rows.Count;
        public bool MoveToFirst() { _position = 0; return _rows.Count > 0; }
        public bool MoveToNext() { _position++; return _position < _rows.Count; }
        public int GetColumnIndex(string columnName) => System.Array.IndexOf(_columns, columnName);
        public string GetString(int columnIndex) => _rows[_position][columnIndex]?.ToString();
        public long GetLong(int columnIndex) => System.Convert.ToInt64(_rows[_position][columnIndex]);
        public int GetInt(int columnIndex) => System.Convert.ToInt32(_rows[_position][columnIndex]);
        public void Close() { }
    }
}
