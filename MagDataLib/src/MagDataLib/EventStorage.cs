/*
 * Inserts rows into the events table and reads a survey's newest event back through a cursor that
 * decodes its code column.
 */
using System.Data.SQLite;

namespace MagDataLib
{
    public class EventStorage : TableStorage
    {
        public EventStorage(SQLiteConnection connection) : base(connection)
        {
        }

        public void InsertEvent(int surveyId, long datasetId, ulong internalState, uint category, uint code, uint specific, byte[] info)
        {
            // internalState is cast to long because SQLite integers are signed 64-bit, so a value
            // above long.MaxValue keeps its bits as a negative number. info may be null, as
            // SetPpsTimes passes it.
            Execute("insert into events (survey_id, dataset, internal_state, category, code, specific, info) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                surveyId, datasetId, (long)internalState, category, code, specific, info);
        }

        public class Cursor : TableCursor
        {
            public Cursor(SQLiteConnection connection) : base(connection)
            {
            }

            /// <summary>
            /// Selects the survey's latest event.
            /// </summary>
            public bool QueryMaxEventInSurvey(int surveyId)
            {
                // The highest id is the row inserted last. A survey with no events still gives
                // true, and MoveToNext then returns false.
                return Query("select * from events where survey_id = @p0 order by id desc limit 1", surveyId);
            }

            /// <summary>
            /// SQLite returns integers boxed as long, so the value is unboxed as long first;
            /// unboxing straight to uint would throw InvalidCastException.
            /// </summary>
            public uint Code => (uint)(long)this["code"];
        }
    }
}
