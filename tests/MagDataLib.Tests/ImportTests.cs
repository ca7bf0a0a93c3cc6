/*
 * Exercises GeoSurveyStorage's import paths against a project made by NewProject for the source
 * under test. Recordings built with the Recording helper are saved to a file, imported through
 * ImportSurveyData or ImportDevKitBinaryData, and then checked with SQL against the mag_arrays,
 * pps, gps, events and projects tables. The ids of reported AppImportExceptions are compared in
 * the order they were reported, and the log text is read from import.log. Readings are stored as
 * deflate-compressed blocks, so entries are read out of an inflated blob by byte offset.
 */
using System.IO.Compression;
using MagDataLib;
using Xunit;

namespace MagDataLib.Tests
{
    public class ImportTests : SurveyTest
    {
        /// <summary>
        /// App name written into most recording headers; it is accepted for both the MFAMS and MFAM
        /// sources.
        /// </summary>
        private const string MagArrow = "Pritarix MagArrow";

        /// <summary>
        /// Saves the recording to rec.bin and imports that one file, logging to import.log, and
        /// returns the import's result: 0 when it completes and -1 when it is rolled back in these
        /// tests. Without a handler, exceptions go to Report, and surveyId stays -1 unless a test
        /// passes one, as the missing-start-record test passes 5.
        /// </summary>
        private int Import(GeoSurveyStorage storage, string source, Recording recording, out int imported, Func<AppImportException, bool> errorHandler = null, int surveyId = -1)
        {
            return storage.ImportSurveyData(new[] { recording.Save(FilePath("rec.bin")) }, source, FilePath("import.log"), surveyId, 1000, 1, 0, 100, errorHandler ?? Report, out imported);
        }

        /// <summary>
        /// Ids of the reported exceptions in report order, so they can be compared as one array.
        /// </summary>
        private uint[] ReportedIds => Reported.Select(e => e.Id).ToArray();

        /// <summary>
        /// Runs a query returning one blob and inflates it with a raw DeflateStream, giving the
        /// block's uncompressed bytes.
        /// </summary>
        private byte[] StoredBlock(string sql)
        {
            var block = new MemoryStream();
            new DeflateStream(new MemoryStream((byte[])Scalar(sql)), CompressionMode.Decompress).CopyTo(block);
            return block.ToArray();
        }

        [Fact]
        public void CombinedMagArrowRecordingIsStoredWithItsTimingAndEvents()
        {
            var storage = NewProject("MFAMS");
            var progress = new List<int>();
            // Collects every progress value raised during the import; only at least one is
            // required.
            storage.MeasurementsImported += progress.Add;
            // Two condensed arrays of 800 and 230 readings, 1030 in all, must come out as a full
            // block of 1024 starting at record 1 and a block of 6 starting at 1 + 1024 = 1025.
            var recording = new Recording().Header("Field", 1, MagArrow)
                .Gps(500, 100, "$GNGGA,1*00").Pps(1000, 100)
                .MfamArray(Recording.MfamCondensed, 1, Recording.Combined, 800)
                .MfamArray(Recording.MfamCondensed, 801, Recording.Combined, 230)
                .Pps(2000, 101)
                .InternalError(0x00040003, 9);

            Assert.Equal(0, Import(storage, "MFAMS", recording, out int imported));

            Assert.Equal(1030, imported);
            Assert.Equal("1024,1;6,1025", Scalar("select group_concat(count || ',' || first_record, ';') from mag_arrays where source = 'MFAMS'"));
            // the PPS counters of MagArrow data are shifted by 2; a PPS with no GPS before it gets a second more
            Assert.Equal("1002,100.0;2002,102.0", Scalar("select group_concat(counter || ',' || double_time, ';') from pps"));
            // The sentence's name, without the leading $ and its fields, is stored as the GPS
            // source.
            Assert.Equal("GNGGA", Scalar("select source from gps"));
            // The internal error's category 0x00040003 is stored as the decimal 262147, and its
            // code column keeps 9.
            Assert.Equal(9L, Scalar("select code from events where category = 262147"));
            // Besides storing the event, the import reports one exception and writes its text to
            // the log.
            Assert.Equal(new uint[] { 0x0100000E }, ReportedIds);
            Assert.Contains("internal queue was full", File.ReadAllText(FilePath("import.log")));
            Assert.NotEmpty(progress);
        }

        [Theory]
        [InlineData("MFAM", MagArrow, Recording.MfamCondensed, Recording.Separate)]
        [InlineData("MFAMII2KHz", "Pritarix MagArrowII-2KHz", Recording.MfamIICondensed, Recording.Combined2KHz)]
        public void DualAndTwoKilohertzMagArrowRecordingsAreStoredUnderTheirSource(string source, string appName, uint type, ushort magStatus)
        {
            // The dual-sensor source gets the separate layout, and the 2 kHz source gets its own
            // condensed type and layout. Each run imports into a project made with the same
            // source.
            var storage = NewProject(source);

            // A single array of 10 readings, with no GPS or PPS records.
            Assert.Equal(0, Import(storage, source, new Recording().Header("Field", 1, appName).MfamArray(type, 1, magStatus, 10), out int imported));

            Assert.Equal(10, imported);
            Assert.Equal(source, Scalar("select source from mag_arrays where count = 10"));
            Assert.Equal(source, Scalar("select mag_type from projects where code = 'Field'"));
            // the recording holds no GPS, which is a condition to review
            Assert.Equal(new uint[] { 0x01000009 }, ReportedIds);
        }

        [Theory]
        [InlineData("MFAMS", Recording.Separate, 0x01000003u)]
        [InlineData("MFAM", Recording.Combined, 0x01000004u)]
        public void SensorLayoutThatDoesNotFitTheSourceIsLeftToTheErrorHandler(string source, ushort magStatus, uint expectedId)
        {
            // Each source is given the other's layout: MFAMS gets Separate and MFAM gets Combined.
            var storage = NewProject(source);
            var recording = new Recording().Header("Field", 1, MagArrow).MfamArray(Recording.MfamCondensed, 1, magStatus, 10);

            // A handler returning false stops the import, which returns -1 and leaves no project
            // row for the header.
            Assert.Equal(-1, Import(storage, source, recording, out _, e => { Reported.Add(e); return false; }));
            Assert.Equal(0L, Scalar("select count(*) from projects where code = 'Field'"));

            // With the default handler the same mismatch is reported again, but the 10 readings
            // are stored.
            Assert.Equal(0, Import(storage, source, recording, out int imported));
            Assert.Equal(10, imported);
            Assert.Equal(new[] { expectedId, expectedId }, ReportedIds.Take(2));
        }

        [Fact]
        public void MagExRecordsAreStoredInBlocksOfMagArrayCount()
        {
            var storage = NewProject("MagEx");
            // The first record has the embedded-data type but only 40 bytes.
            var recording = new Recording().Header("Field", 1, "MagEx").Record(MagDataTypes.LOKI_EMBEDDED_DATA, new byte[40]);
            for (var i = 0; i < 1030; i++)
            {
                // 1030 records indexed from 10, so the blocks start at 10 and 10 + 1024 = 1034,
                // each entry 88 bytes.
                recording.Loki(MagDataTypes.LOKI_EMBEDDED_DATA, 10 + (ulong)i, 48000);
            }

            Assert.Equal(0, Import(storage, "MagEx", recording, out int imported));

            // the record of the wrong size is passed over
            Assert.Equal(1030, imported);
            Assert.Equal("1024,10,88;6,1034,88", Scalar("select group_concat(count || ',' || first_record || ',' || entry_size, ';') from mag_arrays"));
        }

        /// <summary>
        /// Each instrument's entry size in bytes, as stored on mag_arrays.
        /// </summary>
        [Theory]
        [InlineData("MagStation", "MAG2KD", 88)]
        [InlineData("G864", "Pritarix G864", 102)]
        public void MagStationAndG864RecordsAreStoredWholeAndCompressed(string source, string appName, int entrySize)
        {
            var storage = NewProject(source);
            var recording = new Recording().Header("Field", 1, appName);
            for (ulong i = 0; i < 3; i++)
            {
                // Three records indexed 50 to 52 with readings 48000 to 48002; the discard lets
                // the conditional stand as a statement.
                _ = source == "G864" ? recording.G864(50 + i, 48000 + i) : recording.Loki(MagDataTypes.MAGSTATION_EMBEDDED_DATA, 50 + i, 48000 + i);
            }

            Assert.Equal(0, Import(storage, source, recording, out int imported));

            Assert.Equal(3, imported);
            Assert.Equal("3,50," + entrySize, Scalar("select count || ',' || first_record || ',' || entry_size from mag_arrays"));
            byte[] block = StoredBlock("select data from mag_arrays");
            // The inflated block is sized for 1024 entries even though only 3 hold readings.
            Assert.Equal(1024 * entrySize, block.Length);
            // The entry at offset entrySize is the second record, whose reading is 48001.
            var reader = new BinaryReader(new MemoryStream(block, entrySize, entrySize));
            double secondReading = source == "G864" ? new MagDataTypes.Timestamped860(reader).indexedMagData.magData.mMag0.m_dField : new MagDataTypes.MagStationDatum(reader).mMag1Data;
            Assert.Equal(48001, secondReading);
            // None of these recordings holds GPS.
            Assert.Equal(new uint[] { 0x01000009 }, ReportedIds);
        }

        [Fact]
        public void UncompressedMfamRecordsAreStoredEachInItsOwnEntry()
        {
            var storage = NewProject("MFAMS");
            var recording = new Recording().Header("Field", 1, MagArrow);
            for (uint i = 0; i < 1030; i++)
            {
                // 1030 packets indexed from 20, carrying readings 5000 upward.
                recording.MfamPacket(MagDataTypes.GM_MFAM_INDEXED_SPI_W_HEADER, 20 + i, 5000 + i, Recording.Combined);
            }

            Assert.Equal(0, Import(storage, "MFAMS", recording, out int imported));

            Assert.Equal(1030, imported);
            // 1024 + 6 entries starting at records 20 and 20 + 1024 = 1044, each taking 24 bytes.
            Assert.Equal("1024,20,24;6,1044,24", Scalar("select group_concat(count || ',' || first_record || ',' || entry_size, ';') from mag_arrays"));
            // a condensed entry is the record's 24-byte packet
            var packet = MagAlgorithms.ReadMfamSpiPacket(new BinaryReader(new MemoryStream(StoredBlock("select data from mag_arrays order by id"), 24, 24)));
            // The second entry of the first block is packet 21, whose reading is 5001.
            Assert.Equal(5001u, packet.mag1data);
        }

        [Fact]
        public void EachRecordingOfOneImportIsFiledUnderTheProjectOfItsHeader()
        {
            var storage = NewProject("MFAMS");
            string[] files =
            {
                new Recording().Header("East", 1, MagArrow).MfamArray(Recording.MfamCondensed, 1, Recording.Combined, 5).Save(FilePath("east.bin")),
                new Recording().Header("West", 1, MagArrow).MfamArray(Recording.MfamCondensed, 1, Recording.Combined, 5).Save(FilePath("west.bin")),
            };

            // Both files go through one call, with no survey given.
            Assert.Equal(0, storage.ImportSurveyData(files, "MFAMS", FilePath("import.log"), -1, 1000, 1, 0, 100, Report, out int imported));

            Assert.Equal(10, imported);
            // Joining arrays through surveys to projects shows each file's readings under its own
            // header's project.
            Assert.Equal("East,West", Scalar("select group_concat(p.code) from mag_arrays m join surveys s on s.id = m.survey_id join projects p on p.id = s.project_id"));
        }

        [Theory]
        [InlineData("header of the wrong size", 0x0100000Bu, true)]
        [InlineData("recording of another instrument", 0x01000002u, false)]
        [InlineData("missing start record", 0x01000001u, false)]
        public void ImportIsRolledBack(string fault, uint expectedId, bool handlerGoesOn)
        {
            // handlerGoesOn sets the handler's answer: even a handler that lets the import go on
            // cannot save a header of the wrong size.
            var storage = NewProject("MFAMS");
            var recording = new Recording();
            // A PPS placed before the header means the header is not the first record.
            if (fault == "missing start record")
            {
                recording.Pps(1000, 100);
            }
            // The wrong-size case passes 128 in place of 120 as the header's last argument.
            recording.Header("Field", 1, fault == "recording of another instrument" ? "Pritarix G864" : MagArrow, fault == "header of the wrong size" ? 128 : 120)
                .MfamArray(Recording.MfamCondensed, 1, Recording.Combined, 10);

            Assert.Equal(-1, Import(storage, "MFAMS", recording, out _, e => { Reported.Add(e); return handlerGoesOn; }));

            Assert.Equal(new[] { expectedId }, ReportedIds);
            // Sums the pps rows, the mag_arrays rows and the header's project row; 0 means nothing
            // from the recording stayed.
            Assert.Equal(0L, Scalar("select (select count(*) from pps) + (select count(*) from mag_arrays) + (select count(*) from projects where code = 'Field')"));
            // The log keeps its entries although the data was rolled back.
            Assert.Contains("Start import", File.ReadAllText(FilePath("import.log")));
        }

        [Fact]
        public void RecordsBeforeAMissingStartRecordKeepTheCallersSurvey()
        {
            var storage = NewProject("MFAMS");
            // A GPS and PPS pair comes before the header, and another pair comes after it.
            var recording = new Recording().Gps(500, 100).Pps(1000, 100).Header("Field", 1, MagArrow).Gps(1500, 101).Pps(2000, 101);

            Assert.Equal(0, Import(storage, "MFAMS", recording, out _, surveyId: 5));

            Assert.Equal(0x01000001u, ReportedIds[0]);
            // Both PPS rows go to the caller's survey 5; the one before the header has dataset -1
            // and the one after has 1.
            Assert.Equal("5,-1;5,1", Scalar("select group_concat(survey_id || ',' || dataset, ';') from pps"));
        }

        // from the fifth second on, the GPS times are 18 seconds ahead of the PPS times
        private static Recording JumpingGpsTimes(Recording recording)
        {
            for (var second = 0; second < 40; second++)
            {
                // For seconds 0 to 4 the GPS times equal the PPS times, 100 to 104. From second 5
                // on, the GPS time is 118 + second, which is 18 ahead, for the remaining 35
                // seconds.
                recording.Gps((ulong)(second * 1000 + 500), second < 5 ? 100 + second : 118 + second).Pps((ulong)(second * 1000), 100 + second);
            }
            return recording;
        }

        [Fact]
        public void GpsTimeJumpIsCleanedOnceForTheSurvey()
        {
            var storage = NewProject("MFAMS");
            var recording = JumpingGpsTimes(new Recording().Header("Field", 1, MagArrow).InternalError(1, 1));

            Assert.Equal(0, Import(storage, "MFAMS", recording, out _));

            // the most common offset, 18, is taken off the GPS times up to the jump
            Assert.Equal("82.0 86.0 123.0", Scalar("select min(double_time) || ' ' || max(double_time) filter (where counter < 5000) || ' ' || min(double_time) filter (where counter > 5000) from gps"));
            Assert.Equal(new uint[] { 0x0100000E }, ReportedIds);
            // The log counts the five adjusted timestamps.
            Assert.Contains("5 GPS timestamps adjusted", File.ReadAllText(FilePath("import.log")));
            // The last event stored is the GPS fixup marker.
            Assert.Equal((long)AppEventTypes.GM_EVENT_SURVEY_FIXUP_GPS, Scalar("select code from events order by id desc"));

            // the survey's times are set: the next recording into it is not cleaned again
            Assert.Equal(0, Import(storage, "MFAMS", JumpingGpsTimes(new Recording().Header("Field", 2, MagArrow)), out _, surveyId: 1));
            // Across both imports this id is reported only once.
            Assert.Single(Reported, e => e.Id == 0x0100000E);
        }

        [Fact]
        public void GpsTimeBasisChangingTooOftenRollsTheImportBack()
        {
            var storage = NewProject("MFAMS");
            // Three GPS sentences with the same time at counters 500, 600 and 700 come before a
            // single PPS.
            var recording = new Recording().Header("Field", 1, MagArrow).InternalError(1, 1)
                .Gps(500, 100).Gps(600, 100).Gps(700, 100).Pps(1000, 100);

            Assert.Equal(-1, Import(storage, "MFAMS", recording, out _));

            // The second id is that of IMPORT_EXCEPTION_PPS_NOT_FIXABLE, as RecordTests shows, and
            // no GPS rows survive the rollback.
            Assert.Equal(new uint[] { 0x0100000F, 0x0100000D }, ReportedIds);
            Assert.Equal(0L, Scalar("select count(*) from gps"));
        }

        [Fact]
        public void DevKitRecordingIsStoredInBlocksOfFortyPackets()
        {
            var storage = NewProject("MFAMS");
            var file = new MemoryStream();
            // Two groups of 40 records of 32 bytes each. Byte 0 holds the record's number and byte
            // 24 is 0xFF, and each group is followed by 84 zero bytes. The file ends with 100 zero
            // bytes.
            for (var group = 0; group < 2; group++)
            {
                for (var i = 0; i < 40; i++)
                {
                    var record = new byte[32];
                    record[0] = (byte)(group * 40 + i);
                    record[24] = 0xFF;
                    file.Write(record);
                }
                file.Write(new byte[84]);
            }
            file.Write(new byte[100]);
            File.WriteAllBytes(FilePath("devkit.bin"), file.ToArray());
            // a file that is not there leaves no transaction open for the next import
            Assert.Throws<FileNotFoundException>(() => storage.ImportDevKitBinaryData(new[] { FilePath("missing.bin") }, "MFAMS", 1, 0, 100, out _));

            Assert.Equal(0, storage.ImportDevKitBinaryData(new[] { FilePath("devkit.bin") }, "MFAMS", 1, 0, 100, out int readings));
            // Only the 80 numbered records count as readings.
            Assert.Equal(80, readings);

            // One block per group, with first records 0 and 40 and entries of 24 bytes.
            Assert.Equal("0,24;40,24", Scalar("select group_concat(first_record || ',' || entry_size, ';') from mag_arrays"));
            byte[] block = StoredBlock("select data from mag_arrays order by id desc");
            // each 32-byte record keeps its first 24 bytes
            Assert.Equal(960, block.Length);
            // Byte 24 starts the last block's second entry, record 40 + 1 = 41.
            Assert.Equal(41, block[24]);
            // With no header, the project takes its code from the file name devkit.bin and its
            // type from the source passed.
            Assert.Equal("MFAMS", Scalar("select mag_type from projects where code = 'devkit'"));
        }

        [Fact]
        public void RecordingIsConvertedToTextInsteadOfImportedWhenTheDebugSettingIsOn()
        {
            var storage = NewProject("MFAMS");
            var recording = new Recording().Header("Field", 3, MagArrow).Gps(500, 100).Pps(1000, 100)
                .MfamArray(Recording.MfamCondensed, 7, Recording.Combined, 3)
                .Loki(MagDataTypes.MAGGRAD_EMBEDDED_DATA, 8, 48000.5).G864(9, 47000.25).InternalError(1, 2);

            // The flag is static, so it is cleared in finally even when an assertion fails, and
            // later tests then import normally.
            SettingsAndConfig.ImportMagDataSendsToDebugFile = true;
            int result;
            try
            {
                result = Import(storage, "MFAMS", recording, out int imported);
                // Three MFAM readings, one Mag and one G864 reading make 5.
                Assert.Equal(5, imported);
            }
            finally
            {
                SettingsAndConfig.ImportMagDataSendsToDebugFile = false;
            }

            Assert.Equal(0, result);
            // The text is written next to the recording, under its name with .txt appended.
            string[] lines = File.ReadAllLines(FilePath("rec.bin.txt"));
            // After the first two lines, the lines follow the records in stream order, with the
            // array expanded to one line per reading indexed 7, 8 and 9.
            Assert.Equal(new[]
            {
                "Dataset,Field,survey,3,start,finish,Pritarix MagArrow",
                "GPS,500,100,$GPRMC,1,A*00",
                "PPS,1000,100",
                "MFAM,7,16384,0,5000,16,0,0,0,0,0,0",
                "MFAM,8,16384,0,5001,16,0,0,0,0,0,0",
                "MFAM,9,16384,0,5002,16,0,0,0,0,0,0",
                "Mag,8,16385,2,48000.5,3,48001.5,4,0.5,1.5,2.5,3.5,4.5,5.5,6.5,7.5,8.5,9.5,10.5,11.5",
                "G864,9,47000.25,47001.25,47002.25,47003.25,4,99",
                "Error,1,2,0",
            }, lines.Skip(2));
            // Nothing reaches the database while the flag is on.
            Assert.Equal(0L, Scalar("select count(*) from mag_arrays"));
        }
    }
}
