/*
 * Test helpers that build binary instrument recordings in memory and inspect the SQLite databases
 * a survey import produces. Recording appends records through chained calls: each builder fills a
 * zero-padded body of fixed length through Body, Record adds the header, and Save writes all bytes
 * appended so far to disk. SurveyTest gives each instance its own temporary folder, creates
 * project databases in it, collects reported import exceptions, runs single-value queries and
 * deletes the folder on dispose.
 */
using System.Data.SQLite;
using System.Text;
using MagDataLib;

namespace MagDataLib.Tests
{
    /// <summary>
    /// Writes instrument recordings record by record: a uint type, an int size that counts the
    /// 8-byte header too, then the body.
    /// </summary>
    internal sealed class Recording
    {
        public const uint MfamCondensed = MagDataTypes.GM_MFAM_ARRAY_01;
        public const uint MfamIICondensed = MagDataTypes.GM_MFAM_ARRAY_01_2KHZ;
        public const ushort Combined = MagDataTypes.MFAM_DATA_COMBINED_FLAG;
        /// <summary>
        /// Both flags are ORed into one status value, while Separate sets neither.
        /// </summary>
        public const ushort Combined2KHz = MagDataTypes.MFAM_DATA_COMBINED_FLAG | MagDataTypes.MFAM_DATA_2KHZ_FLAG;
        public const ushort Separate = 0;

        private readonly MemoryStream _stream = new();

        public Recording Record(uint type, byte[] body)
        {
            // The writer is left undisposed so that _stream stays open for later records and for
            // Save. Each call appends at the stream's end, in little-endian order.
            var writer = new BinaryWriter(_stream);
            writer.Write(type);
            // The size counts the 4-byte type and the 4-byte size, so a 16-byte Pps body gives 24.
            writer.Write(body.Length + 8);
            writer.Write(body);
            return this;
        }

        private static byte[] Body(int length, Action<BinaryWriter> write)
        {
            // The array has a fixed length and starts zeroed, so unwritten trailing bytes stay
            // zero. A MemoryStream over a fixed array cannot grow, so writing past length throws
            // NotSupportedException.
            var body = new byte[length];
            using var writer = new BinaryWriter(new MemoryStream(body));
            write(writer);
            return body;
        }

        private static void Text(BinaryWriter writer, string text, int length)
        {
            // The text is zero-padded to length. UTF-8 text longer than length makes CopyTo throw.
            var bytes = new byte[length];
            Encoding.UTF8.GetBytes(text).CopyTo(bytes, 0);
            writer.Write(bytes);
        }

        public Recording Header(string project, int dataset, string appName, int size = 120)
        {
            // The fields take 16+16+4+20+20+32+4 = 112 bytes, which fills the default size of 120
            // less the 8 header bytes. A size below 120 throws while writing.
            return Record(MetaDataTypes.GM_GEN_APP_DATASET_ID_HEADER, Body(size - 8, w =>
            {
                Text(w, project, 16);
                Text(w, "survey", 16);
                w.Write(dataset);
                Text(w, "start", 20);
                Text(w, "finish", 20);
                Text(w, appName, 32);
                w.Write(7u);
            }));
        }

        public Recording Pps(ulong counter, double gpsTime)
        {
            return Record(AppEventTypes.GM_EVENT_PPS_BINARY_01, Body(16, w => { w.Write(counter); w.Write(gpsTime); }));
        }

        public Recording Gps(ulong counter, double gpsTime, string sentence = "$GPRMC,1,A*00")
        {
            // The length uses sentence.Length as its byte count, which matches the ASCII bytes
            // only for ASCII text.
            return Record(LocationDataTypes.GM_GPS_FORMAT_BINARY_WITH_SENTENCE, Body(16 + sentence.Length, w =>
            {
                w.Write(counter);
                w.Write(gpsTime);
                w.Write(Encoding.ASCII.GetBytes(sentence));
            }));
        }

        public Recording InternalError(uint category, uint code)
        {
            // Only 8 of the 84 body bytes are written, and the rest stay zero.
            return Record(AppEventTypes.GM_EVENT_FORMAT_BINARY_STORED, Body(84, w => { w.Write(category); w.Write(code); }));
        }

        /// <summary>
        /// An 88-byte MagEx, MagStation or MagGrad record.
        /// </summary>
        public Recording Loki(uint type, ulong index, double mag1)
        {
            // The fields take 8 + (2+2+8) twice + 12 floats of 4 = 80 bytes. The second reading is
            // mag1 + 1, and the floats run from 0.5 to 11.5.
            return Record(type, Body(80, w =>
            {
                w.Write(index);
                w.Write((ushort)0x4001);
                w.Write((ushort)2);
                w.Write(mag1);
                w.Write((ushort)3);
                w.Write((ushort)4);
                w.Write(mag1 + 1);
                for (var i = 0; i < 12; i++) w.Write(i + 0.5F);
            }));
        }

        public Recording G864(ulong index, double mag0)
        {
            // The fields take 4+4+8 + 4×(8+4) + 4+8+10+8 = 94 bytes. The four readings are mag0
            // through mag0 + 3.
            return Record(MagDataTypes.GM_MAG_860_TIMESTAMPED, Body(94, w =>
            {
                w.Write(1u);
                w.Write(10u);
                w.Write(index);
                for (var i = 0; i < 4; i++) { w.Write(mag0 + i); w.Write((uint)i); }
                w.Write(4);
                w.Write(12.5);
                w.Write(new byte[10]);
                w.Write(99UL);
            }));
        }

        /// <summary>
        /// A condensed MFAM array of count packets with mag1 data whose status is magStatus.
        /// </summary>
        public Recording MfamArray(uint type, ulong firstIndex, ushort magStatus, int count)
        {
            // The body has 12 bytes of index and count, then 24 per packet: for example, count 3
            // gives an 84-byte body and a 92-byte record. Packet i carries mag1 = 5000 + i.
            return Record(type, Body(12 + 24 * count, w =>
            {
                w.Write(firstIndex);
                w.Write(count);
                for (var i = 0; i < count; i++)
                {
                    Packet(w, 5000u + (uint)i, magStatus);
                }
            }));
        }

        /// <summary>
        /// One uncompressed MFAM record: the packet index, then the packet.
        /// </summary>
        public Recording MfamPacket(uint type, ulong index, uint mag1, ushort magStatus)
        {
            return Record(type, Body(32, w => { w.Write(index); Packet(w, mag1, magStatus); }));
        }

        /// <summary>
        /// MfamArray and MfamPacket both allot 24 bytes per packet, so the widths written here must
        /// keep that total.
        /// </summary>
        private static void Packet(BinaryWriter writer, uint mag1, ushort magStatus)
        {
            writer.Write(MagDataTypes.FRAMEID_MAG1_DATA_VALID_MASK);
            writer.Write((ushort)0);
            writer.Write(mag1);
            writer.Write(magStatus);
            writer.Write(new byte[14]);
        }

        public string Save(string path)
        {
            // ToArray copies the whole stream, whatever its position.
            File.WriteAllBytes(path, _stream.ToArray());
            return path;
        }
    }

    /// <summary>
    /// A new folder per test, and a look into the databases made there.
    /// </summary>
    public abstract class SurveyTest : IDisposable
    {
        /// <summary>
        /// Each instance creates a fresh temporary subdirectory, so files from different instances
        /// do not collide.
        /// </summary>
        protected readonly string Folder = Directory.CreateTempSubdirectory("survey").FullName;
        protected readonly List<AppImportException> Reported = new();

        protected string FilePath(string name) => Path.Combine(Folder, name);

        /// <summary>
        /// Each exception is kept for later checks, and the method always returns true.
        /// </summary>
        protected bool Report(AppImportException exception)
        {
            Reported.Add(exception);
            return true;
        }

        protected GeoSurveyStorage NewProject(string magType, string file = "project.dbt")
        {
            var project = new MagProjectViewModel { MagType = magType, ProjectName = "Field" };
            project.SaveNewProject(FilePath(file));
            return project.MSurveyStorage;
        }

        /// <summary>
        /// Each call opens its own connection and returns the first column of the first row.
        /// </summary>
        protected object Scalar(string sql, string file = "project.dbt")
        {
            using var connection = new SQLiteConnection("Data Source=" + FilePath(file));
            connection.Open();
            using var command = new SQLiteCommand(sql, connection);
            return command.ExecuteScalar();
        }

        public void Dispose()
        {
            // Pooled connections can keep database files open, so the pools are cleared before the
            // recursive delete.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(Folder, true);
        }
    }
}
