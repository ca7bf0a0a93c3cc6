using MagDataLib;
using Xunit;

namespace MagDataLib.Tests
{
    public class ImportTests : SurveyTest
    {
        private const string MagArrow = "Pritarix MagArrow";

        private int Import(GeoSurveyStorage storage, string source, Recording recording, out int imported, Func<AppImportException, bool> errorHandler = null, int surveyId = -1)
        {
            return storage.ImportSurveyData(new[] { recording.Save(FilePath("rec.bin")) }, source, FilePath("import.log"), surveyId, 1000, 1, 0, 100, errorHandler ?? Report, out imported);
        }

        private static Recording Seconds(Recording recording, int from, int to, Func<int, double> gpsTime)
        {
            for (var second = from; second < to; second++)
            {
                recording.Gps((ulong)(second * 1000 + 500), gpsTime(second)).Pps((ulong)(second * 1000), 100 + second);
            }
            return recording;
        }

        [Fact]
        public void CombinedMagArrowRecordingIsStoredWithItsTimingAndEvents()
        {
            var storage = NewProject("MFAMS");
            var progress = new List<int>();
            storage.MeasurementsImported += progress.Add;
            var recording = new Recording().Header("Field", 1, MagArrow)
                .Gps(500, 100, "$GNGGA,1*00").Pps(1000, 100)
                .MfamArray(Recording.MfamCondensed, 1, Recording.Combined, 800)
                .MfamArray(Recording.MfamCondensed, 801, Recording.Combined, 230)
                .Pps(2000, 101)
                .InternalError(0x00040003, 9);

            Assert.Equal(0, Import(storage, "MFAMS", recording, out int imported));

            Assert.Equal(1030, imported);
            Assert.Equal("1024,1;6,1025", (string)Scalar("select group_concat(count || ',' || first_record, ';') from mag_arrays where source = 'MFAMS'"));
            Assert.Equal("1002,100.0;2002,102.0", (string)Scalar("select group_concat(counter || ',' || double_time, ';') from pps"));
            Assert.Equal("GNGGA", Scalar("select source from gps"));
            Assert.Equal(AppEventTypes.GM_EVENT_SURVEY_FIXUP_GPS, (uint)(long)Scalar("select code from events order by id desc"));
            Assert.Equal(new uint[] { 0x0100000E }, Reported.Select(e => e.Id));
            Assert.Contains("internal queue was full", File.ReadAllText(FilePath("import.log")));
            Assert.NotEmpty(progress);
        }
    }
}
