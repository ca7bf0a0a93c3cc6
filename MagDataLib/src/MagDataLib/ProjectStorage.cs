/*
 * Inserts projects, updates their instrument type, and reads projects through a cursor, either by
 * code or all of them in id order.
 */
using System.Data.SQLite;

namespace MagDataLib
{
    public class ProjectStorage : TableStorage
    {
        public ProjectStorage(SQLiteConnection connection) : base(connection)
        {
        }

        public long InsertProject(string code, string name, string magType)
        {
            // Returns the new row's id from LastInsertRowId.
            return Execute("insert into projects (code, name, mag_type) values (@p0, @p1, @p2)", code, name, magType);
        }

        public void UpdateProjectMagType(int id, string magType)
        {
            Execute("update projects set mag_type = @p1 where id = @p0", id, magType);
        }

        public class Cursor : TableCursor
        {
            public Cursor(SQLiteConnection connection) : base(connection)
            {
            }

            /// <summary>
            /// The schema does not make code unique, so several projects may match.
            /// </summary>
            public bool QueryId(string code)
            {
                return Query("select * from projects where code = @p0", code);
            }

            public bool QueryAll()
            {
                // Id order puts the lowest id first, the project whose type AcceptOpenedDatabase
                // checks.
                return Query("select * from projects order by id");
            }

            public string Name => (string)this["name"];

            public string MagType => (string)this["mag_type"];
        }
    }
}
