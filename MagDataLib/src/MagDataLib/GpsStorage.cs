using System.Data.SQLite;

namespace MagDataLib
{
    public class GpsStorage : TableStorage
    {
        public GpsStorage(SQLiteConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Stores the GPS record at the start of the buffer: the 8-byte header (type, then the size
        /// that counts the header too), a ulong counter, a double GPS time, then the NMEA sentence
        /// up to the record's size. The source is the sentence's name, such as GPRMC.
        /// </summary>
        public void ImportBinary(byte[] record, int surveyId, long datasetId, bool tieIn)
        {
            using var reader = new BinaryReader(new MemoryStream(record, false));
            reader.ReadUInt32();
            int size = reader.ReadInt32();
            ulong counter = reader.ReadUInt64();
            double gpsTime = reader.ReadDouble();
            string sentence = GeoSurveyStorage.FixedText(reader, size - 24);
            string source = sentence.TrimStart('$').Split(',')[0];
            Execute("insert into gps (survey_id, dataset, counter, double_time, source, tie_in, sentence) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                surveyId, datasetId, (long)counter, gpsTime, source, tieIn, sentence);
        }
    }
}
