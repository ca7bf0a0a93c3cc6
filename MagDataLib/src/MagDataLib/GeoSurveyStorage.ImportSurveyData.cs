/*
 * Imports one or more binary survey files into the database inside a single transaction, appending
 * a running log to a text file and reporting problems through a caller-supplied handler. Each file
 * is read as a stream of records, each starting with a 32-bit type and a 32-bit total size. The
 * dataset header record that must open each file picks or creates the project, survey and dataset
 * that later records attach to. Magnetometer records are packed into blocks of MAG_ARRAY_COUNT
 * entries and stored a block at a time, while GPS, PPS and internal-error records are stored one
 * by one. After the last file, PPS times are aligned if any GPS record was seen, and the
 * transaction is committed; any abort rolls back everything and returns -1.
 */
using static MagDataLib.MagAlgorithms;

namespace MagDataLib
{
    public partial class GeoSurveyStorage
    {
        /// <summary>
        /// Returns 0 when the import finished and was committed, or -1 when it was aborted and
        /// rolled back. iSurveyId of -1 means each dataset header finds or creates its own survey;
        /// any other value sends all data to that survey. errorHandler is asked about each problem:
        /// for the questions whose answer is checked, false aborts and true skips past the problem,
        /// but resource, header-size and PPS-alignment failures always abort whatever it returns.
        /// recordsImported counts magnetometer entries buffered; it is 0 on every abort path inside
        /// the import.
        /// </summary>
        public int ImportSurveyData(string[] pathNames, string sourceType, string logFileName, int iSurveyId, uint dataRate, uint decimationRate, int progressStartPercent, int progressEndPercent, Func<AppImportException, bool> errorHandler, out int recordsImported)
        {
            //record types found in the binary data stream
            const uint MFAM_1KHZ_RECORD = 0x00010004;
            // These type values are matched against the first four bytes of every record; a record
            // whose type is not in this list is treated as the end of its file.
            const uint SKIPPED_STREAM_RECORD = 0x0001000A;
            const uint MFAM_CONDENSED_RECORD = 0x0001000B;
            const uint G864_RECORD = 0x0001000C;
            const uint LOKI_EMBEDDED_RECORD = 0x0001000E;
            const uint MFAM_2KHZ_RECORD = 0x00010017;
            const uint MFAMII_CONDENSED_RECORD = 0x00010019;
            const uint MAGSTATION_RECORD = 0x0001001B;
            const uint PPS_RECORD = 0x0004000E;
            const uint GPS_RECORD = 0x00100005;
            const uint GPS_TIE_IN_RECORD = 0x00100006;
            const uint DATASET_HEADER_RECORD = 0x00400003;
            const uint INTERNAL_ERROR_RECORD = 0x02000003;

            //record and field sizes
            const int CONDENSED_MFAM_ENTRY_SIZE = 24;
            // The record sizes include the 8-byte type and size header. DATASET_HEADER_SIZE is
            // 4+4+16+16+4+20+20+32+4 = 120, the exact fields read from a header record below.
            const int G864_RECORD_SIZE = 102;
            const int DATASET_HEADER_SIZE = 120;
            const int NAME_FIELD_LENGTH = 16;
            const int TIME_STAMP_FIELD_LENGTH = 20;
            const int APP_NAME_FIELD_LENGTH = 32;
            const int INTERNAL_ERROR_INFO_LENGTH = 64;
            const int MFAM_CONFIG_PACKET_SIZE = 32;

            //internal error category
            const uint LOW_PRIORITY_QUEUE_OVERFLOW_CATEGORY = 0x00040003;

            //import error codes
            const uint IMPORT_ERROR_NON_MATCHING_APP_NAME = 0x01000002;
            // These codes go into the AppImportException given to errorHandler, so the caller can
            // tell the conditions apart.
            const uint IMPORT_ERROR_EXPECTS_COMBINED = 0x01000003;
            const uint IMPORT_ERROR_EXPECTS_DUAL = 0x01000004;
            const uint IMPORT_ERROR_EXPECTS_1KHZ = 0x01000005;
            const uint IMPORT_ERROR_EXPECTS_2KHZ = 0x01000006;
            const uint IMPORT_ERROR_MINOR_ISSUES = 0x01000008;
            const uint IMPORT_ERROR_REVIEW_CONDITIONS = 0x01000009;
            const uint IMPORT_ERROR_RESOURCE = 0x0100000A;
            const uint IMPORT_ERROR_INVALID_DATASET_HEADER = 0x0100000B;
            const uint IMPORT_ERROR_UNEXPECTED_CONDITION = 0x0100000C;
            const uint IMPORT_ERROR_PPS_ALIGNMENT = 0x0100000D;
            const uint IMPORT_ERROR_QUEUE_OVERFLOW = 0x0100000E;

            // This state lives for the whole call and is shared across every file: PPS tracking
            // runs across file boundaries, and the GPS and PPS counts decide what is done and
            // logged after the last file.
            bool firstPpsInDataset = true;
            ulong lastPpsCount = 0;
            ulong gpsRecordCount = 0;
            ulong ppsRecordCount = 0;
            int previousDatasetCount = 0;
            bool bNonMinorErrors = false;
            bool bGpsMissingError = false;

            // With the debug setting on, nothing is written to the database; the records are
            // written to a text file named after the first path, so "a.bin" gives "a.bin.txt".
            if (SettingsAndConfig.ImportMagDataSendsToDebugFile)
                return DebugConvertMagArrowData(pathNames, pathNames[0] + ".txt", sourceType, iSurveyId, progressStartPercent, progressEndPercent, out recordsImported);

            string errorLogFullName = logFileName;
            bool errorLogAlreadyExisted = File.Exists(errorLogFullName);
            // The log is opened for appending, in UTF-8 without a byte order mark and with a 64 KB
            // buffer, so several imports can share one log file.
            using (StreamWriter errorLog = new StreamWriter(errorLogFullName, true, new System.Text.UTF8Encoding(false), 65536))
            {
                errorLog.WriteLine("********************************************");
                errorLog.WriteLine("Start import: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ff"));

                // sizeOf1024Entry is the number of bytes each magnetometer record takes inside a
                // block, and isCondensedData tells the storage layer how to read those entries.
                // Both are fixed for the whole call by the source type.
                int sizeOf1024Entry = 0;
                int isCondensedData = 0;

                switch (sourceType)
                {
                    case MAGARROW_COMBINED_1KHZ_SOURCE:
                    case MAGARROW_DUAL_1KHZ_SOURCE:
                    case MAGARROWII_2KHZ_DATA_SOURCE:
                        // With the condensed setting on, only the 24-byte tail of each MFAM record
                        // is kept; otherwise the whole indexed SPI packet with its header is kept.
                        if (SettingsAndConfig.UseCondensedMagArrayType)
                        {
                            sizeOf1024Entry = CONDENSED_MFAM_ENTRY_SIZE;
                            isCondensedData = 1;
                        }
                        else
                        {
                            sizeOf1024Entry = SIZEOF_INDEXED_MFAM_SPI_PACKET_WITH_HEADER;
                            isCondensedData = 0;
                        }
                        break;
                    case MAGEX_DATA_SOURCE:
                    case MAGEX_LOKI_SOURCE_OBSOLETE:
                        sizeOf1024Entry = (int)MagDataTypes.LOKI_EMBEDDED_DATA_SIZE;
                        isCondensedData = 0;
                        break;
                    case "MagStation"://MAG2KD
                        sizeOf1024Entry = (int)MagDataTypes.MAGSTATION_EMBEDDED_DATA_SIZE;
                        isCondensedData = 0;
                        break;
                    case "MagGrad":
                        sizeOf1024Entry = (int)MagDataTypes.MAGGRAD_EMBEDDED_DATA_SIZE;
                        isCondensedData = 0;
                        break;
                    case G864_DATA_SOURCE:
                        isCondensedData = 0;
                        sizeOf1024Entry = G864_RECORD_SIZE;
                        break;
                    // An unrecognized source type leaves the entry size at zero, so the block
                    // buffer below has zero length.
                    default:
                        break;               //unexpected...
                }

                var processedRecordsCount = 0;
                recordsImported = 0;
                // Block buffer for MAG_ARRAY_COUNT entries. For G864 data, for example, it holds
                // MAG_ARRAY_COUNT entries of 102 bytes each.
                var magF1024Data = new byte[MAG_ARRAY_COUNT * sizeOf1024Entry];

                //transaction - avoid creating a bunch of temp files that prevent the workspace from re-opening
                using var transaction = this.mDbConnection.BeginTransaction();
                // Captured before the loop because iSurveyId is overwritten at each dataset header
                // when no survey was passed in.
                bool allowKeepingSurvey = iSurveyId != -1;

                // Files are handled in the order given, all inside the one transaction, so a
                // failure in a later file also rolls back the earlier ones.
                for (var ctFile = 0; ctFile < pathNames.Length; ctFile++)
                {
                    var pathName = pathNames[ctFile];
                    FileInfo fileInfo = new FileInfo(pathName);
                    errorLog.WriteLine("Start import: " + pathName);
                    var totalBytes = fileInfo.Length;
                    // Progress is reported in steps of about one fiftieth of the file. The step
                    // count restarts with each file, so every file reports across the same
                    // start-to-end percent range.
                    long progressPartSize = totalBytes / 50;
                    long progressBytesSoFar = progressPartSize;

                    bool readingFinished;

                    bool needsProjectCopyConvert = false;

                    // Sensor layout and rate detection is kept per file. Once it is complete, the
                    // checks on later MFAM records are skipped until the next file.
                    MagDataTypes.MfamInfo detectedMfamInfo = new MagDataTypes.MfamInfo { mSeparateOrCombinedSensors = MagDataTypes.SeparateOrCombinedSensors.IS_UNKNOWN };

                    // Reset for each file, so every file, not only the first, must open with a
                    // dataset header.
                    bool bExpectDatasetHeader = true;

                    using (var file = new BinaryReader(File.OpenRead(pathName)))
                    {
                        long pos = 0;
                        // Every record is read whole into this buffer, header included, so records
                        // larger than 20000 bytes are rejected below.
                        byte[] dataBuffer = new byte[20000];
                        int magF1024Count = 0;

                        int bytesInBufferCount = 0;

                        uint datasetTimeTag = 0;
                        readingFinished = true;
                        int datasetCount = 0;
                        long currentDatasetId = -1;
                        int currentProjectId = -1;
                        // rtcCount holds the RTC count of the first entry in the current block and
                        // is passed along when the block is stored.
                        ulong rtcCount = ulong.MaxValue;
                        string datasetGpsFinishTimeString, datasetEmbeddedAppName, datasetGpsStartTimeString;
                        string datasetAppContentType = null;
                        // When no survey id was passed in, every dataset header looks up or
                        // creates a survey with this fixed name under its project.
                        string surveyName = "ACQU0";

                        do
                        {
                            if (pos > progressBytesSoFar)
                            {
                                // Example: a 1,000,000-byte file gives 20,000-byte steps. With a
                                // range of 10 to 60, passing the first step reports 20,000 * 50 /
                                // 1,000,000 + 10 = 11 percent.
                                NotifyMeasurementsImported((int)(progressBytesSoFar * (progressEndPercent - progressStartPercent) / totalBytes + progressStartPercent));
                                progressBytesSoFar += progressPartSize;
                            }
                            try
                            {
                                // Reads only the 8-byte record header (type, then size). The body
                                // is read after the type and size have been checked.
                                bytesInBufferCount = file.Read(dataBuffer, 0, sizeof(long));
                            }
                            catch (IOException)
                            {
                                // A read error is treated as the end of the file; any partly
                                // filled block is stored first, so its entries are not lost.
                                if (magF1024Count > 0)
                                {
                                    //save pending data after EOF
                                    mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                    magF1024Count = 0;
                                }
                                readingFinished = false;
                                break;  //end of file
                            }

                            //check if end of file is near--rest of data is all zeroes...
                            if (file.BaseStream.Position == file.BaseStream.Length)
                            {
                                // When the header just read ends exactly at the end of the stream,
                                // the file is taken as finished: any partly filled block is
                                // stored, and the bodiless trailing header is ignored.
                                if (magF1024Count > 0)
                                {
                                    //save pending data after EOF
                                    mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                    magF1024Count = 0;
                                }
                                readingFinished = false;
                                break;  //end of file
                            }
                            if (bytesInBufferCount == 0)
                            {
                                readingFinished = false;
                                break;  //end of file
                            }
                            // A fresh reader over the shared buffer decodes the header each time.
                            // The buffer is not cleared between records, so bytes past the current
                            // record can be left over from earlier ones.
                            using var stream = new MemoryStream(dataBuffer, false);
                            using var reader = new BinaryReader(stream);
                            pos += bytesInBufferCount;
                            var type = reader.ReadUInt32();
                            var size = reader.ReadInt32();

                            // This first pass only validates the record and reads its body. The
                            // second switch below does the actual handling, and only when
                            // readingFinished is still true.
                            switch (type)
                            {
                                case MFAM_1KHZ_RECORD:
                                case SKIPPED_STREAM_RECORD:
                                case MFAM_CONDENSED_RECORD:
                                case G864_RECORD:
                                case LOKI_EMBEDDED_RECORD:
                                case MFAM_2KHZ_RECORD:
                                case MFAMII_CONDENSED_RECORD:
                                case MAGSTATION_RECORD://MAG2KD
                                case PPS_RECORD:
                                case GPS_RECORD:
                                case GPS_TIE_IN_RECORD:
                                case DATASET_HEADER_RECORD:
                                case INTERNAL_ERROR_RECORD:
                                    //all expected data types--process them


                                    if (bExpectDatasetHeader)
                                    {
                                        //start - each new file; start of file or dataset header found...
                                        if (type != DATASET_HEADER_RECORD)
                                        {
                                            // A file whose first record is not a dataset header
                                            // still goes on if the handler returns true; records
                                            // then attach to whatever project, survey and dataset
                                            // are current, or to -1 ids in the first file.
                                            if (!errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_MISSING_DATASET_START_FILE, "The import file does not start with a correct start record. This file cannot be imported.")))
                                            {
                                                errorLog.Close();
                                                transaction.Rollback();
                                                return -1;
                                            }
                                        }
                                        bExpectDatasetHeader = false;
                                    }

                                    // The size covers the header too, so anything below 8 or above
                                    // the buffer length cannot be a whole record. The rest of the
                                    // file is then dropped without storing the pending block.
                                    if (size < sizeof(long) || size > dataBuffer.Length)
                                    {
                                        readingFinished = false;
                                        break;
                                    }

                                    try
                                    {
                                        // The body goes right after the 8 header bytes, so offset
                                        // 0 of dataBuffer always starts the full record for the
                                        // handlers below.
                                        bytesInBufferCount = file.Read(dataBuffer, sizeof(long), size - sizeof(long));//read the rest of the data
                                    }
                                    catch (Exception)
                                    {
                                        readingFinished = false;
                                        break;
                                    }

                                    {//HACK to allow piecing together files that aren't quit "AppEndSurvey()"ed
                                        // A body that runs short at the very end of the stream is
                                        // dropped and reading stops. A complete body that ends the
                                        // stream is still handled, which lets a file whose last
                                        // record was cut off be imported up to that point.
                                        if (file.BaseStream.Position == file.BaseStream.Length)
                                        {//check if end of file is near--rest of data is all zeroes...
                                            if (bytesInBufferCount != (size - sizeof(long)))
                                            {
                                                readingFinished = false;
                                                break;  //end of file
                                            }
                                            else
                                                pos += bytesInBufferCount;
                                        }
                                        else
                                            pos += bytesInBufferCount;
                                        break;
                                    }
                                // Any unknown type ends reading this file as if at its end;
                                // reading continues with the next path.
                                default:
                                    readingFinished = false;
                                    break;  //unexpected data type--treat as if EOF
                            }

                            // readingFinished also stays false after a size mismatch in an MFAM
                            // record below, so that file stops when the next header is read.
                            if (!readingFinished)
                            {
                                break;  //unexpected data type--treat as if EOF
                            }
                            switch (type)
                            {
                                case DATASET_HEADER_RECORD:

                                    // The pending block belongs to the dataset that is ending, so
                                    // it is stored before the dataset id changes.
                                    if (magF1024Count > 0)
                                    {
                                        //save pending data before below
                                        mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                        magF1024Count = 0;
                                    }
                                    currentProjectId = -1;

                                    // Without a caller-supplied survey, each header looks its
                                    // survey up again under its own project.
                                    if (!allowKeepingSurvey)
                                        iSurveyId = -1;

                                    currentDatasetId = -1;
                                    // An exact size is required because the fields below are read
                                    // at fixed offsets; a wrong size always aborts, whatever the
                                    // handler returns.
                                    if (size != DATASET_HEADER_SIZE)
                                    {
                                        errorHandler(new AppImportException(IMPORT_ERROR_INVALID_DATASET_HEADER, "Invalid or corrupt data file: dataset header is incorrect size."));
                                        errorLog.Close();
                                        transaction.Rollback();
                                        return -1;
                                    }
                                    string projectName = null;
                                    {
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        pos += bytesInBufferCount;
                                        // Rereads the header from offset 0 so the reader is
                                        // positioned on the first field of the record body.
                                        type = recordReader.ReadUInt32();
                                        size = recordReader.ReadInt32();

                                        // The name ends at the first NUL, or fills all 16 bytes.
                                        projectName = FixedText(recordReader, NAME_FIELD_LENGTH);
                                        // The 16-byte survey name field is skipped; the survey
                                        // name used is always surveyName.
                                        recordReader.ReadBytes(NAME_FIELD_LENGTH);//survey name stored in the file is not used

                                        // datasetCount is both the key used to find or create the
                                        // dataset row and the trigger for restarting PPS tracking.
                                        datasetCount = recordReader.ReadInt32();

                                        // A changed dataset count starts PPS tracking over.
                                        // previousDatasetCount lives for the whole call and
                                        // starts at 0, so a header that carries the same count as
                                        // the one before it, even in the next file, does not reset
                                        // the tracking.
                                        if (datasetCount != previousDatasetCount)
                                        {
                                            //found a new dataset in the file
                                            firstPpsInDataset = true;
                                            lastPpsCount = 0;
                                            previousDatasetCount = datasetCount;
                                        }

                                        // Both time strings are fixed 20-byte text fields. They
                                        // are stored with the dataset as given and are not parsed
                                        // here.
                                        datasetGpsStartTimeString = FixedText(recordReader, TIME_STAMP_FIELD_LENGTH);//Start time for initial GPS measurement
                                        datasetGpsFinishTimeString = FixedText(recordReader, TIME_STAMP_FIELD_LENGTH);//End time for initial GPS measurement

                                        datasetEmbeddedAppName = FixedText(recordReader, APP_NAME_FIELD_LENGTH); //MagArrow, Loki, etc.

                                        // A mismatch between the embedded application name and the
                                        // expected source type only stops the import if the
                                        // handler returns false.
                                        if (!IsCompatibleData(datasetEmbeddedAppName, sourceType))
                                        {
                                            if (!errorHandler(new AppImportException(IMPORT_ERROR_NON_MATCHING_APP_NAME, @$"The import file has records from this embedded application: ""{datasetEmbeddedAppName},"" but this import action is expecting data records of type ""{sourceType},"" which are not compatible. Check that you are importing the correct data file for this survey.")))
                                            {
                                                errorLog.Close();
                                                transaction.Rollback();
                                                return -1;
                                            }
                                        }


                                        // The time tag is the last field of the 120-byte header
                                        // and is stored as an int in the dataset row.
                                        datasetTimeTag = recordReader.ReadUInt32();
                                    }

                                    //important!-these are *not* project names in RIP for the association tree:

                                    //GpsTime, from start after PPS lock - not really comparable with the GPs time of a GpsRecord
                                    //Time UTC tag - not really comparable with the GPs time of a GpsRecord

                                    //MAG2KD - ok to replicate
                                    var projectCursor = MakeProjectCursor();
                                    if (projectCursor == null)
                                    {
                                        errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot allocate ""projectCursor"""));
                                        errorLog.Close();
                                        transaction.Rollback();
                                        return -1;
                                    }

                                    if (!projectCursor.QueryId(projectName))
                                    {
                                        errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot query with projectCursor"));
                                        errorLog.Close();
                                        transaction.Rollback();
                                        return -1;
                                    }
                                    currentProjectId = -1;
                                    // Only the first matching row is used; a project with no row
                                    // gets -1 and is created below.
                                    if (projectCursor.MoveToNext())
                                    {
                                        currentProjectId = (int)projectCursor.RowId;
                                    }
                                    if (currentProjectId == -1)
                                    {
                                        // A project created during this import is marked for copy
                                        // conversion; the mark is later cleared when
                                        // combined-sensor MFAM data is found.
                                        currentProjectId = AddProject(projectName, projectName, sourceType);
                                        needsProjectCopyConvert = true;
                                    }
                                    projectCursor.Close();
                                    projectCursor = null;

                                    //projects treated as the same only when allowKeepingSurvey...
                                    if (allowKeepingSurvey)
                                    {
                                        // With a caller-supplied survey, the survey is only looked
                                        // up here; no new survey is created.
                                        var surveyCursor = MakeSurveyCursor();
                                        if (surveyCursor == null)
                                        {
                                            errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot allocate ""surveyCursor"""));
                                            errorLog.Close();
                                            transaction.Rollback();
                                            return -1;
                                        }

                                        string sid = "";

                                        if (!surveyCursor.QueryId(iSurveyId))
                                        {
                                            errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot query with surveyCursor"));
                                            errorLog.Close();
                                            transaction.Rollback();
                                            return -1;
                                        }
                                        if (surveyCursor.MoveToNext())
                                        {
                                            sid = surveyCursor.Sid;
                                        }
                                        surveyCursor.Close();
                                        surveyCursor = null;

                                        if (sid == "")
                                        {
                                            mSurveyStorage.UpdateSurveyStringId(iSurveyId, sid);
                                        }
                                    }
                                    else//Don't allow multi-acquisition surveys (i.e. real-time surveys that include several files...)
                                    {
                                        // The survey is found by project id and the fixed survey
                                        // name; if none exists, a new one is inserted with default
                                        // settings.
                                        var surveyCursor = MakeSurveyCursor();
                                        if (surveyCursor == null)
                                        {
                                            errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot allocate ""acquisitionCursor"""));
                                            errorLog.Close();
                                            transaction.Rollback();
                                            return -1;
                                        }

                                        if (!surveyCursor.QueryStringId(currentProjectId, surveyName))
                                        {
                                            errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot query with acquisitionCursor"));
                                            errorLog.Close();
                                            transaction.Rollback();
                                            return -1;
                                        }
                                        if (surveyCursor.MoveToNext())
                                        {
                                            iSurveyId = (int)surveyCursor.RowId;
                                        }
                                        surveyCursor.Close();
                                        surveyCursor = null;

                                        // iSurveyId is still -1 here only when the lookup found no
                                        // row, because it was reset at the top of this header.
                                        if (iSurveyId == -1)
                                        {//need to add new survey (acq)
                                         //if not present, add it

                                            //Set offsets and mag array count
                                            Geometry4Points geoMod = new Geometry4Points();

                                            // Rows 0 and 1 of the geometry both get the same
                                            // default left, forward and down offsets, matching the
                                            // two sensors set below.
                                            geoMod[0, 0] = Geometry4Points.MAGARROW_DEFAULT_LEFT_OFFSET;
                                            geoMod[0, 1] = Geometry4Points.MAGARROW_DEFAULT_FORWARD_OFFSET;
                                            geoMod[0, 2] = Geometry4Points.MAGARROW_DEFAULT_DOWN_OFFSET;
                                            geoMod[1, 0] = Geometry4Points.MAGARROW_DEFAULT_LEFT_OFFSET;
                                            geoMod[1, 1] = Geometry4Points.MAGARROW_DEFAULT_FORWARD_OFFSET;
                                            geoMod[1, 2] = Geometry4Points.MAGARROW_DEFAULT_DOWN_OFFSET;

                                            //import/export is not compatibile with G858 or G864 instruments.
                                            uint sensors = 2;
                                            // The new survey always has two sensors and spacing,
                                            // vertical offset and course set to 1.0; dataRate is
                                            // stored as its rate.
                                            float sensorVerticalSpacing = 1.0F;
                                            float instrumentVerticalOffset = 1.0F;
                                            float instrumentCourse = 1.0F;

                                            var newSurveyId = (int)mSurveyStorage.InsertSurvey(
                                            currentProjectId, surveyName, surveyName, MAGARROW_NAVIGATION_IS_ALWAYS_GPS, sensors, sensorVerticalSpacing, instrumentVerticalOffset, instrumentCourse, (int)dataRate, geoMod);
                                            // If the insert fails (negative id), iSurveyId stays
                                            // -1 and later records are stored under survey -1.
                                            if (newSurveyId >= 0)
                                                iSurveyId = newSurveyId;
                                        }
                                    }

                                    currentDatasetId = -1;
                                    {
                                        var datasetCursor = MakeDatasetCursor();
                                        if (datasetCursor == null)
                                        {
                                            errorLog.Close();
                                            errorHandler(new AppImportException(IMPORT_ERROR_RESOURCE, $@"Internal resource error: cannot allocate ""datasetCursor"""));
                                            transaction.Rollback();
                                            return -1;
                                        }
                                        // A dataset already present for this survey and count is
                                        // reused, so importing the same file again adds its
                                        // records to the existing dataset row.
                                        if (datasetCursor.QueryForExport(iSurveyId, datasetCount)
                                           && datasetCursor.MoveToNext())
                                        {
                                            currentDatasetId = datasetCursor.RowId;
                                        }
                                        datasetCursor.Close();
                                        datasetCursor = null;

                                        if (currentDatasetId == -1)
                                        {
                                            var datasetId = mDatasetStorage.InsertDataset(iSurveyId, datasetCount, datasetGpsStartTimeString, datasetGpsFinishTimeString, datasetEmbeddedAppName, (int)datasetTimeTag);
                                            // When the insert fails, continue starts the next
                                            // record at once; currentDatasetId stays -1 for the
                                            // records that follow.
                                            if (datasetId < 0)
                                                continue;
                                            currentDatasetId = datasetId;
                                        }
                                    }
                                    break;
                                case GPS_RECORD:
                                    // Counts over all files in this call. It decides whether
                                    // PPS alignment runs and whether missing GPS is reported.
                                    gpsRecordCount++;
                                    lastGpsDebugRecord = 1;//debug block test
                                    // GPS records are stored from the whole record buffer. The
                                    // flag passed is false for plain GPS records and true for
                                    // tie-in records.
                                    mGpsStorage.ImportBinary(dataBuffer, iSurveyId, currentDatasetId, false);
                                    break;
                                case GPS_TIE_IN_RECORD:
                                    gpsRecordCount++;
                                    lastGpsDebugRecord = 1;//debug block test
                                    // Tie-in records count toward gpsRecordCount too, so a file
                                    // holding only tie-ins still triggers PPS alignment.
                                    mGpsStorage.ImportBinary(dataBuffer, iSurveyId, currentDatasetId, true);
                                    break;
                                case PPS_RECORD:
                                    {
                                        ppsRecordCount++;
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        recordReader.ReadUInt32();
                                        recordReader.ReadInt32();
                                        // The PPS record body holds a 64-bit PPS count followed by
                                        // a 64-bit floating GPS time, after the 8-byte header.
                                        ulong ppsCount = recordReader.ReadUInt64();
                                        switch (sourceType)
                                        {
                                            case MAGARROW_COMBINED_1KHZ_SOURCE:
                                            case MAGEX_DATA_SOURCE:
                                            case MAGARROW_DUAL_1KHZ_SOURCE:
                                            case MAGEX_LOKI_SOURCE_OBSOLETE:
                                            case MAGARROWII_2KHZ_DATA_SOURCE:
                                            case "MagStation":
                                            case "MagGrad":
                                                // For these source types the stored count is 2
                                                // higher than in the file: a count of 1000 is stored
                                                // as 1002. G864 counts are stored as read.
                                                ppsCount += 2;
                                                break;
                                        }
                                        double gpsTime = recordReader.ReadDouble();
                                        if (lastGpsDebugRecord == 0)
                                            gpsTime++;
                                        lastGpsDebugRecord = 0;
                                        // The first PPS after a dataset change only records the
                                        // count; the recording of each later count against the
                                        // previous one follows.
                                        if (firstPpsInDataset)
                                        {
                                            firstPpsInDataset = false;
                                            lastPpsCount = ppsCount;
                                        }
                                        else
                                        {
                                            _ = (ppsCount - lastPpsCount) % dataRate;
                                        }
                                        // After every PPS this holds the latest PPS count.
                                        lastPpsCount = ppsCount;
                                        // Each PPS is stored with the adjusted count and GPS time
                                        // under the current survey and dataset; SetPpsTimes later
                                        // works from these rows.
                                        mPpsStorage.InsertPps(iSurveyId, currentDatasetId, dataRate, ppsCount, gpsTime);
                                        break;
                                    }
                                case INTERNAL_ERROR_RECORD:
                                    {
                                        // For explanations about internal errors see specification of MagArrow binary file format  (Table 5).
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        type = recordReader.ReadUInt32();
                                        size = recordReader.ReadInt32();
                                        // Body layout after the header: category, code and
                                        // specific (32 bits each), 64 bytes of info, then a 64-bit
                                        // internal state.
                                        uint category = recordReader.ReadUInt32();
                                        uint code = recordReader.ReadUInt32();
                                        uint specific = recordReader.ReadUInt32();
                                        byte[] info = recordReader.ReadBytes(INTERNAL_ERROR_INFO_LENGTH);
                                        ulong internalState = recordReader.ReadUInt64();

                                        // Every internal error record is stored as an event,
                                        // whatever its category.
                                        mEventStorage.InsertEvent(iSurveyId, currentDatasetId, internalState, category, code, specific, info);

                                        // A queue overflow is logged with the internal state value
                                        // and reported to the handler, but the import goes on
                                        // whatever the handler returns.
                                        if (category == LOW_PRIORITY_QUEUE_OVERFLOW_CATEGORY)
                                        {
                                            errorLog.WriteLine("This survey includes a notice that an internal queue was full, near data record {0}. This may mean that some instrument readings were not recorded near that point in the survey. Examine the survey data.", internalState);
                                            errorHandler(new AppImportException(IMPORT_ERROR_QUEUE_OVERFLOW, "Import included some conditions that should be reviewed; the import was completed. Review the error log file (" + errorLogFullName + ")"));
                                        }
                                        break;
                                    }
                                case LOKI_EMBEDDED_RECORD:
                                    {
                                        uint expectedSize = MagDataTypes.LOKI_EMBEDDED_DATA_SIZE;
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        type = recordReader.ReadUInt32();
                                        size = recordReader.ReadInt32();
                                        // The RTC count, the 64-bit value after the header, is
                                        // taken only from the first record of each block.
                                        if (magF1024Count == 0)
                                            rtcCount = recordReader.ReadUInt64();

                                        // A record of the wrong size is skipped without being
                                        // counted, but if it was the first of a block its RTC
                                        // count has already been taken.
                                        if (size != expectedSize)
                                            break;

                                        // The whole record, header included, becomes one entry, so
                                        // the entry size here equals the record size.
                                        Buffer.BlockCopy(dataBuffer, 0, magF1024Data, magF1024Count * (int)MagDataTypes.LOKI_EMBEDDED_DATA_SIZE, (int)MagDataTypes.LOKI_EMBEDDED_DATA_SIZE);
                                        magF1024Count += 1;
                                        ++processedRecordsCount;
                                        // A full block is stored at once and rtcCount is cleared,
                                        // so the next record starts a new block and supplies a new
                                        // RTC count.
                                        if (magF1024Count == MAG_ARRAY_COUNT)
                                        {
                                            mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                            magF1024Count = 0;
                                            rtcCount = 0;
                                        }
                                        break;
                                    }

                                //begin-mag2kd
                                case MAGSTATION_RECORD:
                                    {
                                        uint expectedSize = MagDataTypes.MAGSTATION_EMBEDDED_DATA_SIZE;
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        type = recordReader.ReadUInt32();
                                        size = recordReader.ReadInt32();
                                        if (magF1024Count == 0)
                                            rtcCount = recordReader.ReadUInt64();

                                        if (size != expectedSize)
                                            break;

                                        // Handled like the embedded records above: the whole
                                        // record is one entry and the RTC count comes from the
                                        // first record of each block.
                                        Buffer.BlockCopy(dataBuffer, 0, magF1024Data, magF1024Count * (int)MagDataTypes.MAGSTATION_EMBEDDED_DATA_SIZE, (int)MagDataTypes.MAGSTATION_EMBEDDED_DATA_SIZE);
                                        magF1024Count += 1;
                                        ++processedRecordsCount;

                                        if (magF1024Count == MAG_ARRAY_COUNT)
                                        {
                                            mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                            magF1024Count = 0;
                                            rtcCount = 0;
                                        }
                                        break;
                                    }
                                //end mag2kd
                                case MFAM_CONDENSED_RECORD:
                                case MFAMII_CONDENSED_RECORD:
                                    {
                                        MagDataTypes.MfamInfo detectedMfamInfoOneRecord = new MagDataTypes.MfamInfo();

                                        // Condensed records are unpacked by
                                        // ImportMagArrayDataCompressed, which shares the block
                                        // count, RTC count, record count and content type with
                                        // this loop through ref parameters.
                                        if (SettingsAndConfig.UseCondensedMagArrayType)
                                        {
                                            // A result of -1 from the unpacking aborts the whole
                                            // import.
                                            if (-1 == ImportMagArrayDataCompressed(iSurveyId, currentDatasetId, currentProjectId, dataBuffer, magF1024Data, sourceType, detectedMfamInfoOneRecord, errorHandler, ref magF1024Count, ref needsProjectCopyConvert, ref datasetAppContentType, ref rtcCount, ref processedRecordsCount))
                                            {
                                                errorLog.Close();
                                                transaction.Rollback();
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            // Condensed records cannot be stored when the
                                            // condensed setting is off; if the handler returns
                                            // true, the record is skipped.
                                            if (!errorHandler(new AppImportException(IMPORT_ERROR_UNEXPECTED_CONDITION, "Unexpected condition in import; type 02. File import cannot be completed; report this error to Pritarix. ")))
                                            {
                                                errorLog.Close();
                                                transaction.Rollback();
                                                return -1;
                                            }
                                        }
                                        break;
                                    }
                                case G864_RECORD:
                                    {
                                        const uint expectedSize = G864_RECORD_SIZE;
                                        using var recordStream = new MemoryStream(dataBuffer, false);
                                        using var recordReader = new BinaryReader(recordStream);
                                        type = recordReader.ReadUInt32();
                                        size = recordReader.ReadInt32();
                                        // G864 records hold 8 more bytes before the RTC count, so
                                        // the count is read from bytes 16 to 23 instead of 8 to
                                        // 15.
                                        recordReader.ReadBytes(8);

                                        if (magF1024Count == 0)
                                            rtcCount = recordReader.ReadUInt64();

                                        if (size != expectedSize)
                                            break;

                                        // Each G864 record is copied whole as one 102-byte entry.
                                        Buffer.BlockCopy(dataBuffer, 0, magF1024Data, (magF1024Count * G864_RECORD_SIZE), G864_RECORD_SIZE);
                                        magF1024Count += 1;
                                        ++processedRecordsCount;
                                        if (magF1024Count == MAG_ARRAY_COUNT)
                                        {
                                            mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                            magF1024Count = 0;
                                            rtcCount = 0;
                                        }
                                        break;
                                    }

                                case MFAM_1KHZ_RECORD:
                                case MFAM_2KHZ_RECORD:
                                    {
                                        // MFAM records must be exactly one indexed SPI packet with
                                        // its header; any other size leaves readingFinished false,
                                        // which ends this file when the next header is read.
                                        if (size != SIZEOF_INDEXED_MFAM_SPI_PACKET_WITH_HEADER)
                                        {
                                            readingFinished = false;
                                            break;
                                        }
                                        // Each record fills one entry: the whole record, or its
                                        // 24-byte packet when the entries are condensed.
                                        Buffer.BlockCopy(dataBuffer, SIZEOF_INDEXED_MFAM_SPI_PACKET_WITH_HEADER - sizeOf1024Entry, magF1024Data, magF1024Count * sizeOf1024Entry, sizeOf1024Entry);
                                        magF1024Count += 1;
                                        ++processedRecordsCount;

                                        // A full block is written at once, as for the other
                                        // record types.
                                        if (magF1024Count == MAG_ARRAY_COUNT)
                                        {
                                            mMagArrayStorage.InsertMagArrayRecord(magF1024Data, iSurveyId, currentDatasetId, 0, sizeOf1024Entry, isCondensedData, magF1024Count, sourceType, rtcCount);
                                            magF1024Count = 0;
                                        }
                                        // Only the first record of a block goes on to its RTC
                                        // count and the checks below.
                                        if (magF1024Count != 1)
                                            break;

                                        //  recover rtc from config packet
                                        byte[] configBuffer;
                                        {
                                            using var recordStream = new MemoryStream(dataBuffer, false);
                                            using var recordReader = new BinaryReader(recordStream);
                                            // The 32-byte config packet starts right after the
                                            // 8-byte header; its first 8 bytes are the RTC count.
                                            recordReader.ReadBytes(8);
                                            configBuffer = recordReader.ReadBytes(MFAM_CONFIG_PACKET_SIZE);
                                        }

                                        using var configStream = new MemoryStream(configBuffer, false);
                                        using var configReader = new BinaryReader(configStream);
                                        rtcCount = configReader.ReadUInt64();

                                        // Once layout and rate are complete for this file, the
                                        // first record of each later block only updates rtcCount.
                                        if (detectedMfamInfo.IsComplete())
                                            break;

                                        // Fills detectedMfamInfo from the config packet; the
                                        // object is reused, so detection can build up over several
                                        // blocks until complete.
                                        GetMfamPacketInfo(
                                            configBuffer,
                                            true,
                                            detectedMfamInfo
                                            );

                                        switch (detectedMfamInfo.mSeparateOrCombinedSensors)
                                        {
                                            // Combined-sensor data is checked against the expected
                                            // source type, and a matching case sets
                                            // datasetAppContentType.
                                            case MagDataTypes.SeparateOrCombinedSensors.COMBINED_SENSORS:
                                                needsProjectCopyConvert = false;

                                                switch (sourceType)
                                                {
                                                    case MAGARROWII_2KHZ_DATA_SOURCE:
                                                        // The ForceMagArrowTo2K setting lets 1 kHz record
                                                        // types be imported as 2 kHz data. When the handler
                                                        // accepts a mismatch, break leaves the source-type
                                                        // switch and skips the rate check.
                                                        if (type != MFAM_2KHZ_RECORD && !SettingsAndConfig.ForceMagArrowTo2K)
                                                        {
                                                            if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_2KHZ,
                                                                "The import expects 2KHz data, but the data is 1KHz data." +
                                                                "This file cannot be imported.")))
                                                            {
                                                                errorLog.Close();
                                                                transaction.Rollback();
                                                                return -1;
                                                            }
                                                            break;
                                                        }
                                                        // An unknown detected rate is accepted as the
                                                        // expected 2 kHz type; a detected 1 kHz rate goes to
                                                        // the handler.
                                                        switch (detectedMfamInfo.mSensorHz)
                                                        {
                                                            case MagDataTypes.SensorHz.IS_UNKNOWN:
                                                                datasetAppContentType = MAGARROWII_2KHZ_DATA_SOURCE;//hack should be known!
                                                                break;
                                                            case MagDataTypes.SensorHz.ONE_KHZ:
                                                                if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_2KHZ, "The import expects 2KHz data, but the data is 1KHz data." +
                                                                    "This file cannot be imported.")))
                                                                {
                                                                    errorLog.Close();
                                                                    transaction.Rollback();
                                                                    return -1;
                                                                }
                                                                break;
                                                            case MagDataTypes.SensorHz.TWO_KHZ:
                                                                datasetAppContentType = MAGARROWII_2KHZ_DATA_SOURCE;
                                                                break;
                                                        }
                                                        break;

                                                    case MAGARROW_COMBINED_1KHZ_SOURCE:
                                                        // Any record type other than MFAM_1KHZ_RECORD, such
                                                        // as MFAM_2KHZ_RECORD, is refused here unless the
                                                        // handler returns true.
                                                        if (type != MFAM_1KHZ_RECORD)
                                                        {
                                                            if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_1KHZ,
                                                                "The import expects 1KHz data, but the data is 2KHz data." +
                                                                "This file cannot be imported.")))
                                                            {
                                                                errorLog.Close();
                                                                transaction.Rollback();
                                                                return -1;
                                                            }
                                                            break;
                                                        }
                                                        switch (detectedMfamInfo.mSensorHz)
                                                        {
                                                            case MagDataTypes.SensorHz.IS_UNKNOWN:
                                                                datasetAppContentType = MAGARROW_COMBINED_1KHZ_SOURCE;//hack should be known!
                                                                break;

                                                            case MagDataTypes.SensorHz.TWO_KHZ:
                                                                if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_1KHZ, "The import expects 1KHz data, but the data is 2KHz data." +
                                                            "This file cannot be imported.")))
                                                                {
                                                                    errorLog.Close();
                                                                    transaction.Rollback();
                                                                    return -1;
                                                                }
                                                                break;

                                                            case MagDataTypes.SensorHz.ONE_KHZ:
                                                                datasetAppContentType = MAGARROW_COMBINED_1KHZ_SOURCE;
                                                                break;
                                                        }
                                                        break;

                                                    // Combined-sensor data found under the dual source
                                                    // type goes to the handler and, if accepted, sets no
                                                    // content type.
                                                    case MAGARROW_DUAL_1KHZ_SOURCE:
                                                        if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_COMBINED,
                                                            "The import expects combined, single-sensor data, but the file contains dual-sensor data." +
                                                            "This file cannot be imported.")))
                                                        {
                                                            errorLog.Close();
                                                            transaction.Rollback();
                                                            return -1;
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            case MagDataTypes.SeparateOrCombinedSensors.SEPARATE_SENSORS:
                                                // Separate-sensor data is refused for 2 kHz records
                                                // and for the combined or 2 kHz source types unless
                                                // the handler returns true.
                                                if (type == MFAM_2KHZ_RECORD || sourceType == MAGARROWII_2KHZ_DATA_SOURCE || sourceType == MAGARROW_COMBINED_1KHZ_SOURCE)
                                                {
                                                    if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_DUAL, "The import expects dual-sensor data, but the data found is combined, single-sensor data." +
                                                    "This file cannot be imported.")))
                                                    {
                                                        errorLog.Close();
                                                        transaction.Rollback();
                                                        return -1;
                                                    }
                                                }
                                                // Under the dual source type, the record type and
                                                // then the detected rate are checked, and a matching
                                                // case sets the content type.
                                                if (sourceType == MAGARROW_DUAL_1KHZ_SOURCE)
                                                {
                                                    if (type != MFAM_1KHZ_RECORD)
                                                    {
                                                        if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_DUAL, "The import expects dual-sensor 1KHz data, but the data found is another type (2 KHz data?)." +
                                                        "This file cannot be imported.")))
                                                        {
                                                            errorLog.Close();
                                                            transaction.Rollback();
                                                            return -1;
                                                        }
                                                    }
                                                    switch (detectedMfamInfo.mSensorHz)
                                                    {
                                                        case MagDataTypes.SensorHz.IS_UNKNOWN:
                                                            datasetAppContentType = MAGARROW_DUAL_1KHZ_SOURCE;//hack should be known; import type not allowed as "2khz" "gradiometer"
                                                            break;
                                                        case MagDataTypes.SensorHz.TWO_KHZ:
                                                            if (!errorHandler(new AppImportException(IMPORT_ERROR_EXPECTS_1KHZ, "The import expects dual-sensor 1KHz data, but the data found is 2KHz data." +
                                                                                                "This file cannot be imported.")))
                                                            {
                                                                errorLog.Close();
                                                                transaction.Rollback();
                                                                return -1;
                                                            }
                                                            break;
                                                        case MagDataTypes.SensorHz.ONE_KHZ:
                                                            datasetAppContentType = MAGARROW_DUAL_1KHZ_SOURCE;
                                                            break;
                                                    }
                                                }
                                                break;
                                            // When the layout cannot be told from the config
                                            // packet, the expected source type is taken as the
                                            // content type.
                                            case MagDataTypes.SeparateOrCombinedSensors.IS_UNKNOWN:
                                                datasetAppContentType = sourceType;
                                                break;
                                        }

                                        break;
                                    }
                            }//end of switch (type) 
                        } while (true);
                    }

                    errorLog.WriteLine("End file " + pathName);
                }
                // Set only after all files were read; each early return leaves it at 0.
                recordsImported = processedRecordsCount;

                errorLog.WriteLine("End importing from files.");
                errorLog.WriteLine("End importing from files.");
                // PPS alignment runs over the whole survey, not only the rows added here, and only
                // when at least one GPS or tie-in record was read.
                if (gpsRecordCount > 0)
                {
                    //hack -it would be better to only set PPS times on the files which are modified...
                    errorLog.WriteLine("Setting PPS alignments.");

                    // A failed alignment always aborts and rolls back every file in this call.
                    if (SetPpsTimes(sourceType, iSurveyId, dataRate, decimationRate, errorHandler, errorLog) == false)
                    {
                        errorHandler(new AppImportException(IMPORT_ERROR_PPS_ALIGNMENT, "PPS records could not be aligned correctly. File import cannot be completed; report this error to Pritarix. "));
                        errorLog.Close();
                        transaction.Rollback();
                        return -1;
                    }
                }

                // After the commit, the remaining steps only write to the log and call the
                // handler; they cannot undo the import.
                transaction.Commit();
                if (!bNonMinorErrors)
                    errorLog.WriteLine("No errors found.");
                // Missing GPS data does not stop the import; the survey is kept, and the handler
                // is told below.
                if (gpsRecordCount == 0)
                {
                    bGpsMissingError = true;
                    errorLog.WriteLine("Import found no GPS records. ");
                }
                if (ppsRecordCount == 0)
                {
                    errorLog.WriteLine("Import included no GPS timing signals (PPS records).");
                }
                // Only one summary notice goes to the handler; the minor-issues notice takes
                // precedence over the missing-GPS notice.
                if (bNonMinorErrors)
                {
                    errorLog.WriteLine("Import included some errors or missing data, The issues appear to be minor and file import was completed.");
                    errorHandler(new AppImportException(IMPORT_ERROR_MINOR_ISSUES, "Import included some errors or missing data; the issues appear to be minor, and file import was completed. Review the error log file (" + errorLogFullName + ")"));
                }
                else if (bGpsMissingError) //no gps data is not acceptable but it can be imported without being able to export
                {
                    errorHandler(new AppImportException(IMPORT_ERROR_REVIEW_CONDITIONS, "Import included some conditions that should be reviewed; the import was completed. Review the error log file (" + errorLogFullName + ")"));
                    errorLog.WriteLine("Import included some conditions that might be considered normal but that can be reviewed; the import was allowed to complete.");
                }

                errorLog.WriteLine("Finish import.");
                errorLog.WriteLine();

                // The log is closed here and on every abort path, before the using block ends.
                errorLog.Close();
            }
            // Only the committed path reaches this return; every failure returns -1 earlier.
            return 0;
        }
    }
}
