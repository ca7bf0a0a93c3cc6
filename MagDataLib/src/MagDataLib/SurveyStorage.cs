/*
 * Inserts surveys with their sensor geometry, updates a survey's sid, and reads surveys by row id
 * or by project and sid.
 */
using System.Data.SQLite;

namespace MagDataLib
{
    public class SurveyStorage : TableStorage
    {
        public SurveyStorage(SQLiteConnection connection) : base(connection)
        {
        }

        public long InsertSurvey(int projectId, string name, string sid, string navigation, uint sensors, float spacing, float offset, float course, int dataRate, Geometry4Points geometry)
        {
            // geometry is stored as the 48 bytes of its twelve floats in machine byte order. A
            // null geometry throws before the insert.
            return Execute("insert into surveys (project_id, name, sid, navigation, sensors, spacing, offset, course, data_rate, geometry) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                projectId, name, sid, navigation, sensors, spacing, offset, course, dataRate, geometry.ToBytes());
        }

        public void UpdateSurveyStringId(int id, string sid)
        {
            // Only the row with this id changes, and an unknown id updates nothing.
            Execute("update surveys set sid = @p1 where id = @p0", id, sid);
        }

        public class Cursor : TableCursor
        {
            public Cursor(SQLiteConnection connection) : base(connection)
            {
            }

            public bool QueryId(int rowId)
            {
                return Query("select * from surveys where id = @p0", rowId);
            }

            public bool QueryStringId(int projectId, string sid)
            {
                // The schema does not make sid unique within a project, so MoveToNext may yield
                // several rows.
                return Query("select * from surveys where project_id = @p0 and sid = @p1", projectId, sid);
            }

            public string Name => (string)this["name"];

            public string Sid => (string)this["sid"];
        }
    }
}
