using System.Data.SQLite;
using System.IO.Compression;

namespace MagDataLib
{
    public class MagArrayStorage : TableStorage
    {
        public MagArrayStorage(SQLiteConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Stores one block of mag entries. The whole array is stored, compressed, whatever part of
        /// it count entries fill.
        /// </summary>
        public void InsertMagArrayRecord(byte[] data, int surveyId, long datasetId, int sensor, int entrySize, int isCondensed, int count, string source, ulong firstRecord)
        {
            using var compressed = new MemoryStream();
            using (var deflate = new DeflateStream(compressed, CompressionLevel.Optimal))
            {
                deflate.Write(data, 0, data.Length);
            }
            Execute("insert into mag_arrays (survey_id, dataset, sensor, entry_size, is_condensed, count, source, first_record, data) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                surveyId, datasetId, sensor, entrySize, isCondensed, count, source, (long)firstRecord, compressed.ToArray());
        }
    }
}
