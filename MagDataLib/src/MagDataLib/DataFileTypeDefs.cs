/*
 * Defines the numeric record and event codes, bit masks and byte sizes of a binary magnetometer
 * data format, plus classes that hold decoded records. Most codes are built as a domain value (a
 * single shifted bit) plus a small offset. Several classes fill themselves field by field from a
 * BinaryReader placed at the start of a record, and several size constants equal the byte counts
 * those readers consume. GetEventCodeName turns event codes into display text.
 */
using System;
using System.Runtime.InteropServices;

namespace MagDataLib
{
    /// <summary>
    /// Each data domain is one set bit, and record type codes are a domain plus a small offset,
    /// e.g. GM_GEN_APP_DATASET_ID_HEADER = 4194304 + 3 = 4194307.
    /// </summary>
    public class MetaDataTypes
    {
        public const uint GM_DATA_DOMAIN_MAGNETOMETER = (1 << 16);
        public const uint GM_DATA_DOMAIN_ELECTROMAGNETIC = (1 << 18);
        public const uint GM_DATA_DOMAIN_LOCATION = (1 << 20);
        public const uint GM_DATA_DOMAIN_GENERAL = (1 << 22);
        public const uint GM_DATA_DOMAIN_EVENTS = (1 << 25);

        public const uint GM_GEN_APP_DATASET_ID_HEADER = (GM_DATA_DOMAIN_GENERAL + 3);
    }

    public class GmDataTypes
    {
        public const uint DATASET_HEADER_SIZE = 120;

        /// <summary>
        /// All 64 bits set, the same value as UInt64.MaxValue, marking an index that points at no
        /// record.
        /// </summary>
        public const UInt64 INVALID_RECORD_INDEX64 = 0xffffffffffffffff;
    }

    /// <summary>
    /// Event codes are an event-domain bit plus an offset, e.g. GM_EVENT_START_LINE = 65536 + 3 =
    /// 65539. GM_EVENT_FORMAT_BINARY_STORED is built on the events data domain instead, giving
    /// 33554432 + 3.
    /// </summary>
    public class AppEventTypes
    {
        /// <summary>
        /// Sentinels for "no event": the all-ones 32-bit id and the row id -1.
        /// </summary>
        public const uint EVENT_INVALID_UINTID = 0xffffffff;
        public const int EVENT_INVALID_ROWID = -1;
        public const uint GM_EVENT_DOMAIN_MARK = (1 << 17);
        public const uint GM_EVENT_DOMAIN_CONTROL = (1 << 16);
        public const uint GM_EVENT_DOMAIN_TIME = (1 << 20);
        public const uint GM_EVENT_DOMAIN_INFO = (1 << 18);

        public const uint GM_EVENT_START_LOGGING = (GM_EVENT_DOMAIN_CONTROL + 1);
        public const uint GM_EVENT_STOP_LOGGING = (GM_EVENT_DOMAIN_CONTROL + 2);
        public const uint GM_EVENT_START_LINE = (GM_EVENT_DOMAIN_CONTROL + 3);
        public const uint GM_EVENT_END_LINE = (GM_EVENT_DOMAIN_CONTROL + 4);

        public const uint GM_EVENT_FORMAT_BINARY_STORED = (MetaDataTypes.GM_DATA_DOMAIN_EVENTS + 3);

        public const uint GM_EVENT_MARKED_TARGET = (GM_EVENT_DOMAIN_MARK + 15);
        public const uint GM_EVENT_MARKED_START_LINE = (GM_EVENT_DOMAIN_MARK + 16);
        public const uint GM_EVENT_MARKED_END_LINE = (GM_EVENT_DOMAIN_MARK + 17);
        public const uint GM_EVENT_DELETE_MARKED_SEGMENT = (GM_EVENT_DOMAIN_MARK + 19);
        public const uint GM_EVENT_BREAK_DATA = (GM_EVENT_DOMAIN_MARK + 20);

        public const uint GM_EVENT_QUEUE_TOO_FULL = (GM_EVENT_DOMAIN_INFO + 3);      /*  Warning: Event queue full. Data lost!   */
        public const uint GM_EVENT_QUEUE_RESTARTING = (GM_EVENT_DOMAIN_INFO + 4);

        public const uint GM_EVENT_SURVEY_FIXUP_GPS = (GM_EVENT_DOMAIN_INFO + 21);
        /// <summary>
        /// Plain int selectors for the kind of mark coordinates, not domain-coded event values.
        /// </summary>
        public const int GM_EVENT_INFO_MARK_LAT_LONG_TYPE = 0;
        public const int GM_EVENT_INFO_MARK_CARTESIAN_TYPE = 1;

        public const uint GM_EVENT_HOST_SYNC = (GM_EVENT_DOMAIN_TIME + 5);

        public const uint GM_EVENT_PPS_BINARY_01 = (GM_EVENT_DOMAIN_INFO + 14);

        /// <summary>
        /// Maps only the four control codes and the two queue codes to fixed English text. Any
        /// other code, such as the mark and time codes, falls to default and comes back as its
        /// decimal value, e.g. GM_EVENT_BREAK_DATA = 131072 + 20 gives "131092".
        /// </summary>
        public static string GetEventCodeName(uint code)
        {
            switch(code)
            {
                case GM_EVENT_START_LOGGING:
                    return "Start logging";

                case GM_EVENT_STOP_LOGGING:
                    return "Stop logging";

                case GM_EVENT_START_LINE:
                    return "Start line";

                case GM_EVENT_END_LINE:
                    return "End line";

                case GM_EVENT_QUEUE_TOO_FULL:
                    return "Warning: Event queue full. This may have caused some instrument readings not to be recorded.";

                case GM_EVENT_QUEUE_RESTARTING:
                    return "Event queue restarting.";

                default:
                    return code.ToString();
            }
        }

        /// <summary>
        /// Byte size of a stored application event. The indexed form adds an 8-byte packet index
        /// (76 + 8 = 84) and the dataset form adds a further 4-byte dataset number (84 + 4 = 88),
        /// the same way the classes below nest.
        /// </summary>
        public const int SIZEOF_APP_EVENT = 76;

        /// <summary>
        /// The constructor stores the given array reference without copying it, and it does not
        /// compare dataLength with the array's length.
        /// </summary>
        public class GmAppEvent
        {
            public UInt32 m_uiEventCode;
            public UInt32 m_uiEventInfo;
            public UInt32 m_uiDataLength;
            public byte[] m_caData;

            public GmAppEvent(UInt32 eventCode, UInt32 eventInfo, UInt32 dataLength, byte[] data)
            {
                m_uiEventCode = eventCode;
                m_uiEventInfo = eventInfo;
                m_uiDataLength = dataLength;
                m_caData = data;
            }
        }

        public const int SIZEOF_INDEXED_APP_EVENT = 84;

        /// <summary>
        /// Pairs a GmAppEvent with the 64-bit packet index it belongs to; the constructor builds
        /// the inner event from the loose fields.
        /// </summary>
        public class IndexedAppEvent
        {
            public GmAppEvent appEvent;
            public UInt64 packetIndex;

            public IndexedAppEvent( UInt64 uiIndex, UInt32 uiEventCode, UInt32 uiEventInfo, UInt32 uiDataLength, byte[] caData)
            {
                packetIndex = uiIndex;
                appEvent = new GmAppEvent(uiEventCode, uiEventInfo, uiDataLength, caData);
            }
        }

        public const int SIZEOF_DATASET_APP_EVENT = 88;

        public class DatasetAppEvent
        {
            public uint mDataset;
            public IndexedAppEvent appEvent;

            /// <summary>
            /// Builds both nested layers, so appEvent.packetIndex holds the index and
            /// appEvent.appEvent holds the event fields.
            /// </summary>
            public DatasetAppEvent(UInt32 iDataset, UInt64 uiIndex, 
                                    UInt32 uiEventCode, UInt32 uiEventInfo, UInt32 uiDataLength, 
                                    byte[] caData)
            {
                mDataset = iDataset;
                appEvent = new IndexedAppEvent( uiIndex, uiEventCode, uiEventInfo, uiDataLength, caData);
            }
        }
    }

    /// <summary>
    /// Location record codes, then one-character tags (values 0 to 6) for where a position fix came
    /// from.
    /// </summary>
    public class LocationDataTypes
    {
        public const uint GM_GPS_TIMESTAMPED = (MetaDataTypes.GM_DATA_DOMAIN_LOCATION + 6);

        public const uint GM_GPS_FORMAT_BINARY_WITH_SENTENCE = (MetaDataTypes.GM_DATA_DOMAIN_LOCATION + 5);

        public const uint GM_GEOMETRY_4_3D_POINTS = (MetaDataTypes.GM_DATA_DOMAIN_LOCATION + 4);

        public const char NO_LOCATION_SOURCE = (char)(0);
        public const char GPGGA_SOURCE = (char)(1);
        public const char GPRMC_SOURCE = (char)(2);
        public const char ERROR_LOCATION_SOURCE = (char)(3);
        public const char NO_FIX_YET = (char)(4);
        public const char GNGGA_SOURCE = (char)(5);
        public const char GNRMC_SOURCE = (char)(6);


        /// <summary>
        /// NMEA sentence identifiers without the leading '$': GP is the GPS-only talker and GN the
        /// multi-constellation talker.
        /// </summary>
        public const string GPGGA_STRING = "GPGGA";
        public const string GPRMC_STRING = "GPRMC";
        public const string GNGGA_STRING = "GNGGA";
        public const string GNRMC_STRING = "GNRMC";
    }

    public class MagDataTypes
    {
        /// <summary>
        /// Sums to 88 bytes: 16 + 12 + 12 + 8 + 16 + 16 + 8. MagFilteredLokiDatum's reader also
        /// consumes 88 bytes.
        /// </summary>
        public static uint LOKI_EMBEDDED_DATA_SIZE = (4 + 4 + 8 +		/* Type and length, and time stamp */
                                 2 + 2 + 8 + 			/* Frameid words, sys_stat_t, and mag1_data */
                                 2 + 2 + 8 +			/* status words and mag2_data */
                                 4 + 4 +				/* Temperature and gyro_x */
                                 4 + 4 + 4 + 4 + 		/* gyro_y, gyro_z, accel_x, accel_y,  */
                                 4 + 4 + 4 + 4 +		/* accel_z, compass_x, compass_y, compass_z  */
                                 4 + 4);				/* agc1_gain and agc2_gain */

        /// <summary>
        /// The station, gradiometer and Falcon records share this 88-byte size, consistent with
        /// their datum classes below adding no fields to MagFilteredLokiDatum.
        /// </summary>
        public static uint MAGSTATION_EMBEDDED_DATA_SIZE = LOKI_EMBEDDED_DATA_SIZE;
        public static uint MAGGRAD_EMBEDDED_DATA_SIZE = LOKI_EMBEDDED_DATA_SIZE;
        public static uint MAGFALCON_EMBEDDED_DATA_SIZE = LOKI_EMBEDDED_DATA_SIZE;

        // For MFAM
        // Frame ID
        public const UInt16 FRAMEID_MAG2_DATA_VALID_MASK = 0x8000;    /* bit 15 */
        public const UInt16 FRAMEID_MAG1_DATA_VALID_MASK = 0x4000;    /* bit 14 */
        /// <summary>
        /// 0x3800 selects bits 13 to 11, a three-bit aux id, and 0x07ff selects bits 10 to 0, a
        /// fiducial value from 0 to 2047.
        /// </summary>
        public const UInt16 FRAMEID_AUX_ID_MASK = 0X3800;    /* bits 13... */
        public const UInt16 FRAMEID_FIDUCIAL_MASK = 0x07ff;    /* ... to 11 */

        // System Status
        public const UInt16 SYSSTAT_PPS_STATUS_MASK = (3 << 14);
        /// <summary>
        /// PPS status uses bits 15-14 (0xC000) and fault id bits 11-8 (0x0F00); the other masks are
        /// single bits 7, 2, 1 and 0.
        /// </summary>
        public const UInt16 SYSSTAT_FAULT_ID_MASK = (0xF << 8);
        public const UInt16 SYSSTAT_NON_CRITICAL_FAULT_MASK = (1 << 7);
        public const UInt16 SYSSTAT_IN_STARTUP = (1 << 1);
        public const UInt16 SYSSTAT_MAG_MODE = (1 << 2);
        public const UInt16 SYSSTAT_CRITICAL_FAULT_MASK = (1 << 0);

        public const UInt16 MFAM_SERIAL_NUMBER_LOW_WORD_START_COMBINED_EPOCH = 11;	/* Serial number low 9 bits should be 011 ######00 */

        //-----------------------------------------------

        // New for MFAMs Mag Status 
        public const UInt16 MFAM_DATA_COMBINED_FLAG = 0x10;
        /// <summary>
        /// Flag bits in a per-magnetometer status word: 0x10 for combined-sensor data, 0x08 for 2
        /// kHz data. The fault id mask below covers bits 9-6 (0x03C0).
        /// </summary>
        public const UInt16 MFAM_DATA_2KHZ_FLAG = 0x08;

        // Status and Faults
        public const UInt16 MAGSTAT_FAULT_ID_MASK = (0xF << 6);

        // For accessing sensor data
        public const UInt16 AUX_ID_COMPASS = 1;
        /// <summary>
        /// Aux ids 1, 2, 4, 6 and 7 all fit in the three-bit field that FRAMEID_AUX_ID_MASK
        /// selects.
        /// </summary>
        public const UInt16 AUX_ID_GYRO	= 2;
        public const UInt16 AUX_ID_ACCEL = 4;
        public const UInt16 AUX_ID_MISC	= 6;
        public const UInt16 AUX_ID_SN = 7;

        //-----------------------------------------------

        // NANOTESLAS_PER_LSB - based on +/- 2.5nT range of MFAM 
        public const double NANOTESLAS_PER_LSB = 2.50 / 50000.0;

        // Fixups
        public const UInt16 GM_VALID_MFAM_MAG1_MASK = 0x4000;
        /// <summary>
        /// Same bit values as the frame id valid masks: bit 15 for mag2, bit 14 for mag1.
        /// </summary>
        public const UInt16 GM_VALID_MFAM_MAG2_MASK = 0x8000;

        /// <summary>
        /// 24 is the last MfamSpiPacket offset plus its 2-byte field (22 + 2). The 32-byte variant
        /// leaves 8 more bytes after the frame.
        /// </summary>
        public const int GM_SIZEOF_MFAM_SPI_PACKET = 24;
        public const int GM_SIZEOF_MFAM_SPI_PACKET_PLUS_DEVKIT_ANALOGS = 32;
        /// <summary>
        /// Every field starts at IS_UNKNOWN, because that is the first (zero) member of each enum,
        /// so a new instance is not complete.
        /// </summary>
        public class MfamInfo
        {
            public LowHeadingErrorLowNoiseMode mLowHeadingErrorOrLowNoise;
            public SeparateOrCombinedSensors mSeparateOrCombinedSensors;
            public BooleanTristate mIsSuperMag;
            public SensorHz mSensorHz;
            //-----------------------------------------------

            public MfamInfo()
            {}

            //-----------------------------------------------

            public bool IsComplete()
            {
                // Counts as complete once the sensor arrangement and sample rate are known; the
                // heading/noise mode and the super-mag flag are not checked.
                return mSeparateOrCombinedSensors != SeparateOrCombinedSensors.IS_UNKNOWN
                        && mSensorHz != SensorHz.IS_UNKNOWN;
            }
        }
        public enum BooleanTristate
        {
            IS_UNKNOWN,
            IS_TRUE,
            IS_FALSE
        }
        public enum LowHeadingErrorLowNoiseMode
        {
            IS_UNKNOWN,
            IS_LOW_HEADING_ERROR,
            IS_LOW_NOISE
        }
        public enum SensorHz
        {
            IS_UNKNOWN,
            ONE_KHZ,
            TWO_KHZ
        }
        public enum SeparateOrCombinedSensors
        {
            IS_UNKNOWN,
            SEPARATE_SENSORS,
            COMBINED_SENSORS
        }

        /// <summary>
        /// Explicit offsets lay out the 24-byte frame: frame id and system status words, mag1 data
        /// at 4-7, mag1 and mag2 status at 8-11, mag2 data at 12-15, then four 16-bit aux values at
        /// 16-23.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public class MfamSpiPacket
        {
            [FieldOffset(0)]
            public UInt16 frameid;      //First two words are mandatory fraem id and status data
            [FieldOffset(2)]
            public UInt16 sysstat;
            [FieldOffset(4)]
            public UInt32 mag1data;    // Second two are Mag data and (usually same) status
            [FieldOffset(8)]
            public UInt16 mag1stat;
            [FieldOffset(10)]
            public UInt16 mag2stat;
            [FieldOffset(12)]
            public UInt32 mag2data;

            [FieldOffset(16)]
            public UInt16 auxsenx;      // Last four are 16-bit sensor numbers
            [FieldOffset(18)]
            public UInt16 auxseny;
            [FieldOffset(20)]
            public UInt16 auxsenz;
            [FieldOffset(22)]
            public UInt16 auxsent;
        }

        /// <summary>
        /// 20 = recordType 4 + recordSize 4 + startIndex 8 + recordCount 4, matching the offsets
        /// below.
        /// </summary>
        public const int SIZEOF_MFAM_ARRAY_HEADER = 20;
        [StructLayout(LayoutKind.Explicit)]
        public class MfamArrayHeader
        {
            [FieldOffset(0)]
            public UInt32 recordType;
            [FieldOffset(4)]
            public UInt32 recordSize;

            [FieldOffset(8)]
            public UInt64 startIndex;
            [FieldOffset(16)]
            public UInt32 recordCount;
        }

        /// <summary>
        /// Holds the 8-byte index that comes first in each indexed SPI packet.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public class PacketIndex
        {
            [FieldOffset(0)]
            public UInt64 packetIndex;
        }

        public const uint GM_MFAM_INDEXED_SPI_W_HEADER = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 4;
        /// <summary>
        /// 40 = 4-byte type + 4-byte size + a 32-byte indexed packet, which is an 8-byte index plus
        /// the 24-byte SPI frame.
        /// </summary>
        public const uint GM_SIZEOF_INDEXED_SPI_W_HEADER = 40;

        /// <summary>
        /// Offsets 0 and 8 place the 8-byte index and then the 24-byte frame, 32 bytes in all
        /// (GM_SIZEOF_INDEXED_SPI_PACKET). The constructor allocates both parts, so callers can set
        /// fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public class IndexedMfamSpiPacket
        {
            [FieldOffset(0)]
            public PacketIndex index;
            [FieldOffset(8)]
            public MfamSpiPacket spiPacket;

            public IndexedMfamSpiPacket()
            {
                index = new PacketIndex();
                spiPacket = new MfamSpiPacket();
            }
        }

        [StructLayout(LayoutKind.Explicit)]
        public class IndexedMfamSpiPacketWithHeader
        {
            [FieldOffset(0)]
            public UInt32 recordType;
            [FieldOffset(4)]
            public UInt32 recordSize;
            [FieldOffset(8)]
            public IndexedMfamSpiPacket data;

            /// <summary>
            /// Allocates the nested indexed packet, whose constructor allocates the index and the
            /// frame, so the whole tree is non-null after construction.
            /// </summary>
            public IndexedMfamSpiPacketWithHeader()
            {
                data = new IndexedMfamSpiPacket();
            }
        }

        public const uint GM_MFAM_INDEXED_SPI_W_HEADER_2KHZ = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 23;

        public const uint GM_SIZEOF_INDEXED_SPI_PACKET = 32;

        public const uint GM_860_BINARY_01 = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 10;

        /// <summary>
        /// Magnetometer record codes are GM_DATA_DOMAIN_MAGNETOMETER (65536) plus an offset, e.g.
        /// GM_MFAM_ARRAY_01_2KHZ = 65536 + 25 = 65561.
        /// </summary>
        public const uint GM_MFAM_ARRAY_01       = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 11;
        public const uint GM_MFAM_ARRAY_01_2KHZ  = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 25;
        public const uint GM_MAG_860_TIMESTAMPED = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 12;

        public const uint LOKI_EMBEDDED_DATA = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 14;
        public const uint MAGSTATION_EMBEDDED_DATA = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 27;
        public const uint MAGGRAD_EMBEDDED_DATA = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 28;
        public const uint MAGFALCON_EMBEDDED_DATA = MetaDataTypes.GM_DATA_DOMAIN_MAGNETOMETER + 30;

        /// <summary>
        /// Four matches the MagDatum slots mMag0 to mMag3 in MagBody.
        /// </summary>
        private const int GEO_MAG_DATA_PER_BODY = 4;
        /// <summary>
        /// 94 = 24 bytes of header and index (four UInt32 and one UInt64) + 4 × (8-byte double +
        /// 4-byte UInt32) + 4-byte count + 8-byte seconds + 5 × 2-byte date parts. These are the
        /// bytes the BinaryReader constructor below consumes.
        /// </summary>
        public const int SIZEOF_INDEXED_864_MAG_BODY_WITH_HEADER = 94;
        /// <summary>
        /// 102 = 94 + the 8-byte timestamp that Timestamped860 reads after the base record.
        /// </summary>
        public const uint GM_860_TIMESTAMPED_SIZE = 102;
        public const int SIZEOF_864_TIMESTAMPED = 102;

        /// <summary>
        /// Calendar time split into parts; the seconds are a double so they can carry a fraction.
        /// </summary>
        public class GeoDateTimeSimple
        {     /* First there are some time items */
            /* Real dates should use modified julian dates except those after 2094 */
            public double m_dSec;
            public Int16 m_iMin;
            public Int16 m_iHour;
            public Int16 m_iDay;
            public Int16 m_iMonth;
            public Int16 m_iYear;
        }

        public class MagDatum
        {
            public double m_dField;                /* In Nano Teslas (nT) */
            public UInt32 m_iFieldStrength;
        }

        /// <summary>
        /// The constructor allocates only dateAndTime, so the four MagDatum fields stay null until
        /// the reader constructor of Indexed860MagBodyWithHeader creates them.
        /// </summary>
        public class MagBody
        {
            public MagDatum mMag0;
            public MagDatum mMag1;
            public MagDatum mMag2;
            public MagDatum mMag3;
            public int countMags;
            public GeoDateTimeSimple dateAndTime;

            public MagBody()
            {
                dateAndTime = new GeoDateTimeSimple();
            }
        }

        public class Indexed860MagBody
        {
            public UInt64 packetIndex;
            public MagBody magData;

            public Indexed860MagBody()
            {
                magData = new MagBody();
            }
        }

        public class Indexed860MagBodyWithHeader
        {
            public UInt32 recordType;
            public UInt32 recordSize;
            public UInt32 seconds;
            public UInt32 hertzIndex;
            public Indexed860MagBody indexedMagData;

            /// <summary>
            /// The parameterless form leaves every MagDatum null; only the reader form allocates
            /// them.
            /// </summary>
            public Indexed860MagBodyWithHeader()
            {
                indexedMagData = new Indexed860MagBody();
            }

            /// <summary>
            /// Reads one record from the reader's current position in BinaryReader's little-endian
            /// order, consuming 94 bytes and leaving the stream at the next byte. A stream that
            /// ends early throws EndOfStreamException.
            /// </summary>
            public Indexed860MagBodyWithHeader(System.IO.BinaryReader reader)
            {
                indexedMagData = new Indexed860MagBody();

                recordType = reader.ReadUInt32();
                recordSize = reader.ReadUInt32();

                seconds = reader.ReadUInt32();
                hertzIndex = reader.ReadUInt32();

                indexedMagData.packetIndex = reader.ReadUInt64();

                // Replaces the MagBody made above and allocates each reading and the date, so no
                // field is null when the reads below assign into them.
                indexedMagData.magData = new MagBody();
                indexedMagData.magData.mMag0 = new MagDatum();
                indexedMagData.magData.mMag1 = new MagDatum();
                indexedMagData.magData.mMag2 = new MagDatum();
                indexedMagData.magData.mMag3 = new MagDatum();
                indexedMagData.magData.dateAndTime = new GeoDateTimeSimple();

                indexedMagData.magData.mMag0.m_dField = reader.ReadDouble();
                indexedMagData.magData.mMag0.m_iFieldStrength = reader.ReadUInt32();
                indexedMagData.magData.mMag1.m_dField = reader.ReadDouble();
                indexedMagData.magData.mMag1.m_iFieldStrength = reader.ReadUInt32();
                indexedMagData.magData.mMag2.m_dField
                    = reader.ReadDouble();
                indexedMagData.magData.mMag2.m_iFieldStrength = reader.ReadUInt32();
                indexedMagData.magData.mMag3.m_dField = reader.ReadDouble();
                indexedMagData.magData.mMag3.m_iFieldStrength
                    = reader.ReadUInt32();

                // The count is stored after the readings, so all four slots are read whatever its
                // value.
                indexedMagData.magData.countMags = reader.ReadInt32();

                indexedMagData.magData.dateAndTime.m_dSec = reader.ReadDouble();
                indexedMagData.magData.dateAndTime.m_iMin = reader.ReadInt16();
                indexedMagData.magData.dateAndTime.m_iHour = reader.ReadInt16();
                indexedMagData.magData.dateAndTime.m_iDay = reader.ReadInt16();
                indexedMagData.magData.dateAndTime.m_iMonth = reader.ReadInt16();
                indexedMagData.magData.dateAndTime.m_iYear = reader.ReadInt16();
            }
        }

        public class Timestamped860 : Indexed860MagBodyWithHeader
        {
            public UInt64 timestamp;
            /// <summary>
            /// Being private, this constructor leaves the reader form as the only way to create an
            /// instance from outside.
            /// </summary>
            private Timestamped860()
            { }

            public Timestamped860(System.IO.BinaryReader reader) : base(reader)
            {
                // Runs after the base constructor has consumed its 94 bytes, so the timestamp is
                // bytes 94 to 101 of the 102-byte record.
                timestamp = reader.ReadUInt64();
            }
        }

        /// <summary>
        /// One decoded 88-byte embedded record; mag readings are held as doubles and the sensor
        /// values as floats, the sizes the reader uses.
        /// </summary>
        public class MagFilteredLokiDatum
        {
            public UInt16 mFrameId;
            public UInt16 mSystemStatus;
            public UInt16 mMag1Status;
            public UInt16 mMag2Status;
            public UInt32 mRecordType;
            public UInt32 mRecordSize;
            public double mMag1Data;
            public double mMag2Data;
            public float mTemperature;
            public float mCompassX;
            public float mCompassY;
            public float mCompassZ;
            public float mGyroX;
            public float mGyroY;
            public float mGyroZ;
            public float mAccelerometerX;
            public float mAccelerometerY;
            public float mAccelerometerZ;
            public float mAgcGain1;
            public float mAgcGain2;
            public UInt64 mTezzeretIndex;

            /// <summary>
            /// Reads in stream order, which differs from the declaration order: type, size, index,
            /// frame id, system status, mag1 data, both status words, mag2 data, then twelve
            /// floats. That totals 88 bytes, LOKI_EMBEDDED_DATA_SIZE.
            /// </summary>
            public MagFilteredLokiDatum(System.IO.BinaryReader reader)
            {
                mRecordType = reader.ReadUInt32();
                mRecordSize = reader.ReadUInt32();
                mTezzeretIndex = reader.ReadUInt64();
                mFrameId = reader.ReadUInt16();
                mSystemStatus = reader.ReadUInt16();
                mMag1Data = reader.ReadDouble();
                mMag1Status = reader.ReadUInt16();
                mMag2Status = reader.ReadUInt16();
                mMag2Data = reader.ReadDouble();
                mTemperature = reader.ReadSingle();
                mCompassX = reader.ReadSingle();
                mCompassY = reader.ReadSingle();
                mCompassZ = reader.ReadSingle();
                mGyroX = reader.ReadSingle();
                mGyroY = reader.ReadSingle();
                mGyroZ = reader.ReadSingle();
                mAccelerometerX = reader.ReadSingle();
                mAccelerometerY = reader.ReadSingle();
                mAccelerometerZ = reader.ReadSingle();
                mAgcGain1 = reader.ReadSingle();
                mAgcGain2 = reader.ReadSingle();
            }
        }

        /// <summary>
        /// This subclass and the two below reuse the base reader unchanged, so each record type is
        /// parsed with the same 88-byte layout.
        /// </summary>
        public class MagStationDatum : MagFilteredLokiDatum
        {
            public MagStationDatum(System.IO.BinaryReader reader) : base(reader)
            {
            }
        }
        public class MagGradDatum : MagFilteredLokiDatum
        {
            public MagGradDatum(System.IO.BinaryReader reader) : base(reader)
            {
            }
        }
        public class MagFalconDecimatedDatum : MagFilteredLokiDatum
        {
            public MagFalconDecimatedDatum(System.IO.BinaryReader reader) : base(reader)
            {
            }
        }
    }

    /// <summary>
    /// Exception thrown for operations on MagData instance
    /// whe the underlying data is somehow invalid.
    /// </summary>
    public class InvalidMagDataException : Exception
    {
        /// <summary>
        /// All three constructors forward to the matching Exception constructors without adding
        /// state.
        /// </summary>
        public InvalidMagDataException() : base()
        { }

        public InvalidMagDataException(string message) : base(message)
        {}

        public InvalidMagDataException(string message, Exception inner) : base( message, inner )
        {}
    }
}
