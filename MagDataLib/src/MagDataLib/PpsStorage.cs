/*
 * Inserts one pps row per call, and SetPpsTimes later reads these counters and times per dataset.
 */
using System.Data.SQLite;

namespace MagDataLib
{
    public class PpsStorage : TableStorage
    {
        public PpsStorage(SQLiteConnection connection) : base(connection)
        {
        }

        public void InsertPps(int surveyId, long datasetId, uint dataRate, ulong counter, double gpsTime)
        {
            // counter is cast to long because SQLite integers are signed.
            Execute("insert into pps (survey_id, dataset, data_rate, counter, double_time) values (@p0, @p1, @p2, @p3, @p4)",
                surveyId, datasetId, dataRate, (long)counter, gpsTime);
        }
    }
}
