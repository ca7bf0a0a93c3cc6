using System.Data.SQLite;

namespace MagDataLib
{
    /// <summary>
    /// The base of the storage classes: each is a thin wrapper over one table of the survey
    /// database. Values are bound as parameters @p0, @p1, ... in the order they are given.
    /// </summary>
    public abstract class TableStorage
    {
        protected readonly SQLiteConnection mConnection;

        protected TableStorage(SQLiteConnection connection)
        {
            mConnection = connection;
        }

        internal static SQLiteCommand MakeCommand(SQLiteConnection connection, string sql, object[] values)
        {
            var command = new SQLiteCommand(sql, connection);
            for (var i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        /// <summary>
        /// Runs one statement and returns the row id of the last row it inserted.
        /// </summary>
        protected long Execute(string sql, params object[] values)
        {
            using var command = MakeCommand(mConnection, sql, values);
            command.ExecuteNonQuery();
            return mConnection.LastInsertRowId;
        }

        /// <summary>
        /// A query's rows, read one at a time. Every query selects the table's id column.
        /// </summary>
        public abstract class TableCursor
        {
            private readonly SQLiteConnection mConnection;
            private SQLiteDataReader mReader;

            protected TableCursor(SQLiteConnection connection)
            {
                mConnection = connection;
            }

            /// <summary>
            /// Returns false when the query cannot be run.
            /// </summary>
            protected bool Query(string sql, params object[] values)
            {
                Close();
                try
                {
                    using var command = MakeCommand(mConnection, sql, values);
                    mReader = command.ExecuteReader();
                    return true;
                }
                catch (SQLiteException)
                {
                    return false;
                }
            }

            protected object this[string column] => mReader[column];

            public bool MoveToNext()
            {
                return mReader != null && mReader.Read();
            }

            public long RowId => (long)this["id"];

            public void Close()
            {
                mReader?.Close();
                mReader = null;
            }
        }
    }
}
