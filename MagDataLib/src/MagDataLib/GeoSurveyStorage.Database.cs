/*
 * Opens or creates one SQLite survey database, and Connect builds a wrapper for each table on the
 * shared mDbConnection. Every storage call and cursor after that goes through this connection.
 * Opening checks the stored schema version and the first project's instrument type through
 * callbacks. SetPpsTimes aligns a survey's GPS times with its PPS times and records an event so
 * later calls skip the work. DebugConvertMagArrowData turns type-and-size framed records into text
 * lines and reports progress through MeasurementsImported.
 */
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using static System.FormattableString;
using static MagDataLib.MagAlgorithms;
using static MagDataLib.MagDataTypes;

namespace MagDataLib
{
    public partial class GeoSurveyStorage
    {
        // Data sources: the instrument types that projects and stored blocks are tagged with.
        public const string MAGARROW_COMBINED_1KHZ_SOURCE = "MFAMS";
        public const string MAGARROW_DUAL_1KHZ_SOURCE = "MFAM";
        public const string MAGARROWII_2KHZ_DATA_SOURCE = "MFAMII2KHz";
        public const string MAGEX_DATA_SOURCE = "MagEx";
        public const string MAGEX_LOKI_SOURCE_OBSOLETE = "LOKI";
        public const string G864_DATA_SOURCE = "G864";
        public const string CESIUM_SERIAL_DATA_SOURCE = "862";
        public const string MAGSTATION_OBSOLETE_DATA_SOURCE = "MAG2KD";

        /// <summary>
        /// Entries in one stored block of mag data.
        /// </summary>
        public const int MAG_ARRAY_COUNT = 1024;
        public const int SIZEOF_INDEXED_MFAM_SPI_PACKET_WITH_HEADER = (int)GM_SIZEOF_INDEXED_SPI_W_HEADER;
        public const string MAGARROW_NAVIGATION_IS_ALWAYS_GPS = "GPS";

        /// <summary>
        /// Each id is SQLite's rowid alias, so LastInsertRowId is the new row's id. No foreign keys
        /// are declared. In datasets, the dataset column holds the dataset number, while the other
        /// tables fill it from a long dataset id.
        /// </summary>
        private const string SCHEMA = @"
create table projects (id integer primary key, code text, name text, mag_type text);
create table surveys (id integer primary key, project_id integer, name text, sid text, navigation text, sensors integer, spacing real, offset real, course real, data_rate integer, geometry blob);
create table datasets (id integer primary key, survey_id integer, dataset integer, start_time text, finish_time text, app_name text, time_tag integer);
create table mag_arrays (id integer primary key, survey_id integer, dataset integer, sensor integer, entry_size integer, is_condensed integer, count integer, source text, first_record integer, data blob);
create table gps (id integer primary key, survey_id integer, dataset integer, counter integer, double_time real, source text, tie_in integer, sentence text);
create table pps (id integer primary key, survey_id integer, dataset integer, data_rate integer, counter integer, double_time real);
create table events (id integer primary key, survey_id integer, dataset integer, internal_state integer, category integer, code integer, specific integer, info blob);
";

        /// <summary>
        /// This connection is null until Connect runs, and each open or create replaces it.
        /// </summary>
        private SQLiteConnection mDbConnection;
        private ProjectStorage mProjectStorage;
        private SurveyStorage mSurveyStorage;
        private DatasetStorage mDatasetStorage;
        private MagArrayStorage mMagArrayStorage;
        private GpsStorage mGpsStorage;
        private PpsStorage mPpsStorage;
        private EventStorage mEventStorage;
        private int buffersAdded;
        private int lastGpsDebugRecord;

        /// <summary>
        /// Raised with the percentage reached while recordings are read.
        /// </summary>
        public event Action<int> MeasurementsImported;

        public ProjectStorage MProjectStorage => mProjectStorage;

        /// <summary>
        /// Each cursor is bound to the connection current at this call. Its reader stays open until
        /// Close is called or the cursor runs another query.
        /// </summary>
        public ProjectStorage.Cursor MakeProjectCursor() => new(mDbConnection);

        public SurveyStorage.Cursor MakeSurveyCursor() => new(mDbConnection);

        public DatasetStorage.Cursor MakeDatasetCursor() => new(mDbConnection);

        public EventStorage.Cursor MakeEventCursor() => new(mDbConnection);

        public int AddProject(string code, string name, string magType)
        {
            return (int)mProjectStorage.InsertProject(code, name, magType);
        }

        public void NotifyMeasurementsImported(int percent)
        {
            MeasurementsImported?.Invoke(percent);
        }

        /// <summary>
        /// The name an instrument type is shown by; an unknown type comes back as it is.
        /// </summary>
        public static string GetPrettyMagName(string magType)
        {
            // "MFAM" gives "MagArrow 1kHz Dual Sensor", both "862" and "G864" give "G864", and
            // both "LOKI" and "MagEx" give "MagEx Data". "MAG2KD" or any other string is returned
            // as it is.
            switch (magType)
            {
                case MAGARROWII_2KHZ_DATA_SOURCE:
                    return "MagArrowII-2kHz";
                case MAGARROW_DUAL_1KHZ_SOURCE:
                    return "MagArrow 1kHz Dual Sensor";
                case MAGARROW_COMBINED_1KHZ_SOURCE:
                    return "MagArrow SuperMag";
                case CESIUM_SERIAL_DATA_SOURCE:
                case G864_DATA_SOURCE:
                    return "G864";
                case MAGEX_DATA_SOURCE:
                case MAGEX_LOKI_SOURCE_OBSOLETE:
                    return "MagEx Data";
                default:
                    return magType;
            }
        }

        /// <summary>
        /// Opens an existing project database; a missing file is not created. A stored schema
        /// version other than schemaVersion asks versionErrorHandler(found, wanted): a negative
        /// answer fails, any other becomes the database's version. With checkMagType, a project of
        /// another instrument type asks typeErrorReporter(wanted, found), and false fails. A
        /// failed open closes the connection.
        /// </summary>
        public bool OpenDatabase(string path, string magType, bool checkMagType, int schemaVersion, Func<string, string, bool> typeErrorReporter, Func<int, int, int> versionErrorHandler)
        {
            bool opened;
            try
            {
                // With failIfMissing set, a missing file makes Open throw SQLiteException, which
                // is caught below, so no empty database is created.
                Connect(path, true);
                opened = AcceptOpenedDatabase(magType, checkMagType, schemaVersion, typeErrorReporter, versionErrorHandler);
            }
            catch (SQLiteException)
            {
                opened = false;
            }
            // A rejected check and a caught SQLiteException both arrive here with opened false,
            // and the connection is closed.
            if (!opened)
            {
                mDbConnection.Close();
            }
            return opened;
        }

        private bool AcceptOpenedDatabase(string magType, bool checkMagType, int schemaVersion, Func<string, string, bool> typeErrorReporter, Func<int, int, int> versionErrorHandler)
        {
            int foundVersion;
            using (var command = new SQLiteCommand("pragma user_version", mDbConnection))
            {
                // A file that never set user_version reads 0. For example, opening it with
                // schemaVersion 1 calls versionErrorHandler(0, 1). An answer of -1 fails, and any
                // non-negative answer is written as the new version.
                foundVersion = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            }
            if (foundVersion != schemaVersion)
            {
                int answer = versionErrorHandler(foundVersion, schemaVersion);
                if (answer < 0)
                {
                    return false;
                }
                // The version is written before the type check, so a file that then fails that
                // check keeps the new version.
                SetSchemaVersion(answer);
            }

            if (checkMagType)
            {
                var cursor = MakeProjectCursor();
                cursor.QueryAll();
                // Only the lowest-id project is checked. An empty table, or a query that could not
                // run, yields the wanted type, so the check passes.
                string foundType = cursor.MoveToNext() ? cursor.MagType : magType;
                cursor.Close();
                // The reporter is asked only on a mismatch, with the wanted type first and the
                // found type second. True accepts the mismatch.
                if (foundType != magType && !typeErrorReporter(magType, foundType))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates an empty project database, replacing a file that is there.
        /// </summary>
        public void CreateDatabase(string path)
        {
            // File.Delete does not throw for an absent file. Connect, told not to fail on a
            // missing file, then lets SQLite create it.
            File.Delete(path);
            Connect(path, false);
            using (var command = new SQLiteCommand(SCHEMA, mDbConnection))
            {
                // This one command runs every create statement of SCHEMA in turn.
                command.ExecuteNonQuery();
            }
            SetSchemaVersion(SettingsAndConfig.currentSchemaVersion);
        }

        private void Connect(string path, bool failIfMissing)
        {
            // FailIfMissing true makes Open throw for a missing file instead of creating one.
            mDbConnection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, FailIfMissing = failIfMissing }.ConnectionString);
            mDbConnection.Open();
            mProjectStorage = new ProjectStorage(mDbConnection);
            mSurveyStorage = new SurveyStorage(mDbConnection);
            mDatasetStorage = new DatasetStorage(mDbConnection);
            mMagArrayStorage = new MagArrayStorage(mDbConnection);
            mGpsStorage = new GpsStorage(mDbConnection);
            mPpsStorage = new PpsStorage(mDbConnection);
            mEventStorage = new EventStorage(mDbConnection);
        }

        // A pragma takes no bound parameter; the version is an int.
        private void SetSchemaVersion(int version)
        {
            using var command = new SQLiteCommand("pragma user_version = " + version.ToString(CultureInfo.InvariantCulture), mDbConnection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Aligns the survey's GPS times with its PPS times once: unless the survey's latest event
        /// says this was done, CleanGpsTimeJumps runs for each dataset with PPS records, and an
        /// event GM_EVENT_SURVEY_FIXUP_GPS marks the survey done.
        /// </summary>
        private bool SetPpsTimes(string sourceType, int surveyId, uint dataRate, uint decimationRate, Func<AppImportException, bool> errorHandler, StreamWriter errorLog)
        {
            if (PpsTimesAlreadySet(surveyId))
            {
                return true;
            }

            // A dataset's time origin is its first PPS time less counter / dataRate, in the
            // integer division of the adjustment query.
            var clockOffsets = new List<(long datasetRowId, long clockOffset)>();
            // Because min() is in the select list, SQLite takes double_time and counter from each
            // dataset's row with the smallest counter, and counter / @p1 divides integers.
            // Example: counter 2500, dataRate 1000 and double_time 100.7 give 2 and 98.7, which
            // the long cast below truncates to 98.
            using (var command = TableStorage.MakeCommand(mDbConnection, "select dataset, double_time - counter / @p1, min(counter) from pps where survey_id = @p0 group by dataset", new object[] { surveyId, dataRate }))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    clockOffsets.Add((reader.GetInt64(0), (long)reader.GetDouble(1)));
                }
            }

            // All offsets are gathered first so the reader is disposed before CleanGpsTimeJumps
            // uses the connection.
            foreach (var (datasetRowId, clockOffset) in clockOffsets)
            {
                // The first failing dataset returns false before the done event is written. A
                // later call then processes every dataset again, including those already handled.
                if (!CleanGpsTimeJumps(clockOffset, surveyId, datasetRowId, dataRate, LocationDataTypes.GNRMC_STRING, LocationDataTypes.GPRMC_STRING, errorHandler, errorLog))
                {
                    return false;
                }
            }
            // Dataset -1 and a null info mark this as a survey-wide event. It is written only
            // after every dataset succeeded.
            mEventStorage.InsertEvent(surveyId, -1, 0, 0, AppEventTypes.GM_EVENT_SURVEY_FIXUP_GPS, 0, null);
            return true;
        }

        /// <summary>
        /// The quick conversion of recordings to text: one line per record of the stream that
        /// ImportSurveyData reads, one per packet of a condensed MFAM array. recordsImported counts
        /// the mag readings written. No database is touched.
        /// </summary>
        public int DebugConvertMagArrowData(string[] pathNames, string outputFile, string sourceType, int surveyId, int progressStartPercent, int progressEndPercent, out int recordsImported)
        {
            recordsImported = 0;
            using var output = new StreamWriter(outputFile, false);
            output.WriteLine(Invariant($"Source {sourceType}, survey {surveyId}"));
            for (var fileIndex = 0; fileIndex < pathNames.Length; fileIndex++)
            {
                output.WriteLine("File " + pathNames[fileIndex]);
                using (var file = new BinaryReader(File.OpenRead(pathNames[fileIndex])))
                {
                    Stream stream = file.BaseStream;
                    // A record that is cut short or of an unknown type ends the file, as in the
                    // import.
                    while (stream.Length - stream.Position >= sizeof(long))
                    {
                        uint type = file.ReadUInt32();
                        int size = file.ReadInt32();
                        // The size counts the 8 header bytes. With 32 bytes left after the header,
                        // a size of 40 is accepted, while 41, or any size below 8, ends the file.
                        if (size < sizeof(long) || size - sizeof(long) > stream.Length - stream.Position)
                        {
                            break;
                        }
                        // Stepping back puts the record buffer at its first byte, and each case of
                        // WriteRecordText skips or reads the header itself.
                        stream.Position -= sizeof(long);
                        // Copying the whole record moves the file exactly size bytes on, however
                        // much of it the case reads.
                        using var reader = new BinaryReader(new MemoryStream(file.ReadBytes(size), false));
                        // An unknown type ends this file, and conversion goes on with the next
                        // one.
                        if (!WriteRecordText(type, size, reader, output, ref recordsImported))
                        {
                            break;
                        }
                    }
                }
                // Progress is multiplied before it is divided. Start 10, end 90 and four files
                // report 30, 50, 70 and 90. With no files, nothing is reported.
                NotifyMeasurementsImported(progressStartPercent + (progressEndPercent - progressStartPercent) * (fileIndex + 1) / pathNames.Length);
            }
            return 0;
        }

        private static bool WriteRecordText(uint type, int size, BinaryReader reader, TextWriter output, ref int readings)
        {
            switch (type)
            {
                case MetaDataTypes.GM_GEN_APP_DATASET_ID_HEADER:
                    // After the skipped header, the fields take 16, 16, 4, 20, 20 and 32 bytes,
                    // 108 in all.
                    reader.ReadBytes(sizeof(long));
                    string project = FixedText(reader, 16);
                    string survey = FixedText(reader, 16);
                    int dataset = reader.ReadInt32();
                    string start = FixedText(reader, 20);
                    string finish = FixedText(reader, 20);
                    output.WriteLine(Invariant($"Dataset,{project},{survey},{dataset},{start},{finish},{FixedText(reader, 32)}"));
                    return true;

                case AppEventTypes.GM_EVENT_PPS_BINARY_01:
                    reader.ReadBytes(sizeof(long));
                    output.WriteLine(Invariant($"PPS,{reader.ReadUInt64()},{reader.ReadDouble()}"));
                    return true;

                case LocationDataTypes.GM_GPS_FORMAT_BINARY_WITH_SENTENCE:
                case LocationDataTypes.GM_GPS_TIMESTAMPED:
                    reader.ReadBytes(sizeof(long));
                    // The sentence fills size - 24 bytes, the same layout GpsStorage.ImportBinary
                    // reads. A size of 100 gives 76 bytes.
                    output.WriteLine(Invariant($"GPS,{reader.ReadUInt64()},{reader.ReadDouble()},{FixedText(reader, size - 24)}"));
                    return true;

                case AppEventTypes.GM_EVENT_FORMAT_BINARY_STORED:
                    reader.ReadBytes(sizeof(long));
                    output.WriteLine(Invariant($"Error,{reader.ReadUInt32()},{reader.ReadUInt32()},{reader.ReadUInt32()}"));
                    return true;

                case LOKI_EMBEDDED_DATA:
                case MAGSTATION_EMBEDDED_DATA:
                case MAGGRAD_EMBEDDED_DATA:
                    // The record type picks which class reads the record. No header is skipped
                    // first, so the reader starts at the record's first byte.
                    MagFilteredLokiDatum datum = type switch
                    {
                        MAGSTATION_EMBEDDED_DATA => new MagStationDatum(reader),
                        MAGGRAD_EMBEDDED_DATA => new MagGradDatum(reader),
                        _ => new MagFilteredLokiDatum(reader)
                    };
                    output.WriteLine(Invariant($"Mag,{datum.mTezzeretIndex},{datum.mFrameId},{datum.mSystemStatus},{datum.mMag1Data},{datum.mMag1Status},{datum.mMag2Data},{datum.mMag2Status},{datum.mTemperature},{datum.mCompassX},{datum.mCompassY},{datum.mCompassZ},{datum.mGyroX},{datum.mGyroY},{datum.mGyroZ},{datum.mAccelerometerX},{datum.mAccelerometerY},{datum.mAccelerometerZ},{datum.mAgcGain1},{datum.mAgcGain2}"));
                    readings++;
                    return true;

                case GM_MAG_860_TIMESTAMPED:
                    var g864 = new Timestamped860(reader);
                    // One G864 record counts as one reading, though its line holds four field
                    // values and countMags.
                    MagBody body = g864.indexedMagData.magData;
                    output.WriteLine(Invariant($"G864,{g864.indexedMagData.packetIndex},{body.mMag0.m_dField},{body.mMag1.m_dField},{body.mMag2.m_dField},{body.mMag3.m_dField},{body.countMags},{g864.timestamp}"));
                    readings++;
                    return true;

                case GM_MFAM_ARRAY_01:
                case GM_MFAM_ARRAY_01_2KHZ:
                    reader.ReadBytes(sizeof(long));
                    // Count 24-byte packets follow. For example, startIndex 5000 and count 3 write
                    // lines indexed 5000, 5001 and 5002 and add 3 readings.
                    ulong startIndex = reader.ReadUInt64();
                    uint count = reader.ReadUInt32();
                    for (uint i = 0; i < count; i++)
                    {
                        output.WriteLine(MfamText(startIndex + i, ReadMfamSpiPacket(reader)));
                    }
                    readings += (int)count;
                    return true;

                case GM_MFAM_INDEXED_SPI_W_HEADER:
                case GM_MFAM_INDEXED_SPI_W_HEADER_2KHZ:
                    reader.ReadBytes(sizeof(long));
                    // The packet follows its own 8-byte index, the layout GetMfamPacketInfo reads
                    // when startsWithPacketIndex is set.
                    output.WriteLine(MfamText(reader.ReadUInt64(), ReadMfamSpiPacket(reader)));
                    readings++;
                    return true;

                case GM_860_BINARY_01:
                    // the skipped stream record carries nothing to convert
                    return true;

                default:
                    return false;
            }
        }

        private static string MfamText(ulong index, MfamSpiPacket packet)
        {
            // Each sensor is written as data, then status, though the packet stores mag2's status
            // before its data.
            return Invariant($"MFAM,{index},{packet.frameid},{packet.sysstat},{packet.mag1data},{packet.mag1stat},{packet.mag2data},{packet.mag2stat},{packet.auxsenx},{packet.auxseny},{packet.auxsenz},{packet.auxsent}");
        }

        /// <summary>
        /// A text field of fixed length, up to its first NUL.
        /// </summary>
        internal static string FixedText(BinaryReader reader, int length)
        {
            // The bytes are decoded as UTF-8, then cut at the first NUL. Split always yields at
            // least one element, so a field without a NUL is kept whole. "GPRMC" followed by NULs
            // gives "GPRMC".
            return Encoding.UTF8.GetString(reader.ReadBytes(length)).Split('\0')[0];
        }
    }
}
