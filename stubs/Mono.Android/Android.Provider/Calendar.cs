// Stand-in for the device's calendar: its provider keeps the events in SQLite, as Android's does (a file in the device's
// data folder), and answers the queries and updates on CalendarContract.Events; its app takes an insert or edit intent
// on the events as a user who saves it: the event stored from the intent's extras, then the activity's result returned.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Database;
using Microsoft.Data.Sqlite;

namespace Android.Provider
{
    static class Calendar
    {
        // The calendar app's editor fills these columns from the intent's extras.
        static readonly (string extra, string column)[] Fields =
        {
            (CalendarContract.ExtraEventBeginTime, "dtstart"), (CalendarContract.ExtraEventEndTime, "dtend"), (CalendarContract.ExtraEventAllDay, "allDay"),
            ("title", "title"), ("description", "description"), ("eventLocation", "eventLocation"), ("availability", "availability"),
        };

        internal static bool Holds(Android.Net.Uri uri) => uri != null && uri.ToString().StartsWith(CalendarContract.Events.ContentUri.ToString());

        static SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=" + Path.Combine(ActivityThread.Current.DataDirectory, "calendar.db") + ";Pooling=False");
            connection.Open();
            Command(connection, "CREATE TABLE IF NOT EXISTS Events (_id INTEGER PRIMARY KEY AUTOINCREMENT, calendar_id INTEGER, title TEXT, description TEXT, "
                + "eventLocation TEXT, dtstart INTEGER, dtend INTEGER, allDay INTEGER, availability INTEGER, eventTimezone TEXT, uid2445 TEXT, sync_data1 TEXT)", null, null).ExecuteNonQuery();
            return connection;
        }

        /// <summary>The statement with the selection's arguments bound to its ? in order (as strings, as Android binds them) and the values by column.</summary>
        static SqliteCommand Command(SqliteConnection connection, string sql, string[] selectionArgs, IDictionary<string, object> values)
        {
            var command = connection.CreateCommand();
            int n = 0;
            command.CommandText = Regex.Replace(sql, @"\?", m => "@arg" + ++n);
            for (int i = 0; i < (selectionArgs?.Length ?? 0); i++) command.Parameters.AddWithValue("@arg" + (i + 1), selectionArgs[i]);
            foreach (var v in values ?? new Dictionary<string, object>()) command.Parameters.AddWithValue("$" + v.Key, v.Value ?? DBNull.Value);
            return command;
        }

        static string Where(string selection) => string.IsNullOrEmpty(selection) ? "" : " WHERE " + selection;

        internal static ICursor Query(string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT " + (projection == null ? "*" : string.Join(", ", projection)) + " FROM Events" + Where(selection)
                + (string.IsNullOrEmpty(sortOrder) ? "" : " ORDER BY " + sortOrder), selectionArgs, null).ExecuteReader())
            {
                var cursor = new MatrixCursor(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray());
                while (reader.Read()) cursor.AddRow(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray());
                return cursor;
            }
        }

        internal static int Update(IDictionary<string, object> values, string selection, string[] selectionArgs)
        {
            using (var connection = Open())
                return Command(connection, "UPDATE Events SET " + string.Join(", ", values.Keys.Select(k => k + " = $" + k)) + Where(selection), selectionArgs, values).ExecuteNonQuery();
        }

        internal static bool Takes(Intent intent) => (intent.Action == Intent.ActionInsert || intent.Action == Intent.ActionEdit) && Holds(intent.Data);

        /// <summary>The calendar app's editor, saved: an edit (events/ID) updates that event, an insert adds one to the device's calendar.</summary>
        internal static void Edit(Activity caller, Intent intent, int requestCode)
        {
            caller?.PerformPause();
            var values = Fields.Where(f => intent.HasExtra(f.extra)).ToDictionary(f => f.column, f => intent.Extras.Get<object>(f.extra, null));
            var id = intent.Data.ToString().Substring(CalendarContract.Events.ContentUri.ToString().Length).TrimStart('/');
            if (id.Length > 0) Update(values, "_id = ?", new[] { id });
            else
            {
                values["calendar_id"] = 1;
                using (var connection = Open())
                    Command(connection, "INSERT INTO Events (" + string.Join(", ", values.Keys) + ") VALUES (" + string.Join(", ", values.Keys.Select(k => "$" + k)) + ")", null, values).ExecuteNonQuery();
            }
            if (caller != null && requestCode >= 0) caller.PerformActivityResult(requestCode, Result.Ok, null);
            caller?.PerformResume();
        }
    }
}
