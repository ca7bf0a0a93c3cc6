/*
 * Inserts rows into the datasets table and reads one dataset's rows back through a cursor. Both
 * use the connection given at construction.
 */
using System.Data.SQLite;

namespace MagDataLib
{
    public class DatasetStorage : TableStorage
    {
        public DatasetStorage(SQLiteConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Returns the new dataset's row id.
        /// </summary>
        public int InsertDataset(int surveyId, int datasetNumber, string startTime, string finishTime, string appName, int timeTag)
        {
            // Execute binds the six values as @p0 to @p5 in order and returns the connection's
            // last insert row id as a long, which the cast narrows to int.
            return (int)Execute("insert into datasets (survey_id, dataset, start_time, finish_time, app_name, time_tag) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                surveyId, datasetNumber, startTime, finishTime, appName, timeTag);
        }

        public class Cursor : TableCursor
        {
            public Cursor(SQLiteConnection connection) : base(connection)
            {
            }

            public bool QueryForExport(int surveyId, int datasetNumber)
            {
                // True only means the query ran. The matching rows, id included, are then read one
                // at a time with MoveToNext.
                return Query("select * from datasets where survey_id = @p0 and dataset = @p1", surveyId, datasetNumber);
            }
        }
    }
}
