/*
 * Checks record types from MagDataLib: exception ids and their domains, event code names, reading
 * one MagFilteredLokiDatum from a binary stream, and converting sensor geometries to the 4-point
 * array and back.
 */
using MagDataLib;
using Xunit;

namespace MagDataLib.Tests
{
    public class RecordTests
    {
        [Fact]
        public void ExceptionsTakeOnlyCodesOfTheirOwnDomain()
        {
            var import = new AppImportException(MagAppException.IMPORT_EXCEPTION_PPS_NOT_FIXABLE, "PPS");
            var export = new AppExportException(MagAppException.EXPORT_EXCEPTION_UNKNOWN_FAILURE, "export");

            // The import exception's id is 0x0100000D, and it keeps its message.
            Assert.Equal((0x0100000Du, "PPS"), (import.Id, import.Message));
            Assert.Equal(0x02000001u, export.Id);
            Exception thrown = Assert.Throws<AppImportException>((Action)(() => throw import));
            Assert.Equal("PPS", thrown.Message);
            // Giving either exception a code from the other's domain throws a plain Exception from
            // its constructor.
            Assert.Throws<Exception>(() => new AppImportException(MagAppException.EXPORT_EXCEPTION_UNKNOWN_FAILURE, "wrong domain"));
            Assert.Throws<Exception>(() => new AppExportException(MagAppException.IMPORT_EXCEPTION_DOMAIN + 1, "wrong domain"));
        }

        [Fact]
        public void EventCodesWithoutANameComeBackAsNumbers()
        {
            Assert.Equal("Start line", AppEventTypes.GetEventCodeName(AppEventTypes.GM_EVENT_START_LINE));
            Assert.StartsWith("Warning: Event queue full", AppEventTypes.GetEventCodeName(AppEventTypes.GM_EVENT_QUEUE_TOO_FULL));
            // A code with no name comes back as its decimal value in a string.
            Assert.Equal("131087", AppEventTypes.GetEventCodeName(AppEventTypes.GM_EVENT_MARKED_TARGET));
        }

        [Fact]
        public void MagExReaderTakesTheRecordInStreamOrder()
        {
            var path = Path.GetTempFileName();
            // The record is written to a temp file and read back from its start.
            new Recording().Loki(MagDataTypes.LOKI_EMBEDDED_DATA, 42, 48000.5).Save(path);
            using var reader = new BinaryReader(File.OpenRead(path));

            var datum = new MagDataTypes.MagFilteredLokiDatum(reader);

            // The constructor consumes exactly LOKI_EMBEDDED_DATA_SIZE bytes, leaving the stream
            // at the end of the record.
            Assert.Equal(MagDataTypes.LOKI_EMBEDDED_DATA_SIZE, (uint)reader.BaseStream.Position);
            Assert.Equal((42UL, 48000.5, 48001.5), (datum.mTezzeretIndex, datum.mMag1Data, datum.mMag2Data));
            // compass comes before gyro and accelerometer in the stream
            Assert.Equal((0.5F, 1.5F, 4.5F, 7.5F, 11.5F), (datum.mTemperature, datum.mCompassX, datum.mGyroX, datum.mAccelerometerX, datum.mAgcGain2));
            reader.Close();
            File.Delete(path);
        }

        [Fact]
        public void SensorGeometryKeepsItsOffsetsThroughGeometry4Points()
        {
            var geometries = new MagSensorGeometry[4];
            for (var i = 0; i < 4; i++)
            {
                // Sensor i gets offsets i, i + 0.25 and i + 0.5.
                geometries[i] = new MagSensorGeometry { OffsetLeft = i, OffsetForward = i + 0.25F, OffsetBelow = i + 0.5F };
            }

            var points = MagProjectViewModel.ToGeometry4Points(geometries);
            var back = MagProjectViewModel.FromGeometry4Points(points);

            // Row 3, column 1 holds sensor 3's forward offset, 3 + 0.25.
            Assert.Equal(3.25F, points[3, 1]);
            // The round trip gives back all three offsets of every sensor, in order.
            Assert.Equal(geometries.Select(g => (g.OffsetLeft, g.OffsetForward, g.OffsetBelow)), back.Select(g => (g.OffsetLeft, g.OffsetForward, g.OffsetBelow)));
        }
    }
}
