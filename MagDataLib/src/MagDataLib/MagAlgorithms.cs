using static MagDataLib.MagDataTypes;

namespace MagDataLib
{
    public static class MagAlgorithms
    {
        /// <summary>
        /// Learns the sensor layout and the rate, where mfamInfo does not hold them yet, from the
        /// mag status of a packet that carries mag1 or mag2 data. The buffer holds a 24-byte SPI
        /// packet, after an 8-byte packet index when startsWithPacketIndex is set. Returns false
        /// for a packet with no mag data (speed and time only), which teaches nothing.
        /// </summary>
        public static bool GetMfamPacketInfo(byte[] buffer, bool startsWithPacketIndex, MfamInfo mfamInfo)
        {
            using var reader = new BinaryReader(new MemoryStream(buffer, false));
            if (startsWithPacketIndex)
            {
                reader.ReadUInt64();
            }
            MfamSpiPacket packet = ReadMfamSpiPacket(reader);

            ushort magStatus;
            if ((packet.frameid & FRAMEID_MAG1_DATA_VALID_MASK) != 0)
            {
                magStatus = packet.mag1stat;
            }
            else if ((packet.frameid & FRAMEID_MAG2_DATA_VALID_MASK) != 0)
            {
                magStatus = packet.mag2stat;
            }
            else
            {
                return false;
            }

            if (mfamInfo.mSeparateOrCombinedSensors == SeparateOrCombinedSensors.IS_UNKNOWN)
            {
                mfamInfo.mSeparateOrCombinedSensors = (magStatus & MFAM_DATA_COMBINED_FLAG) != 0 ? SeparateOrCombinedSensors.COMBINED_SENSORS : SeparateOrCombinedSensors.SEPARATE_SENSORS;
            }
            if (mfamInfo.mSensorHz == SensorHz.IS_UNKNOWN)
            {
                mfamInfo.mSensorHz = (magStatus & MFAM_DATA_2KHZ_FLAG) != 0 ? SensorHz.TWO_KHZ : SensorHz.ONE_KHZ;
            }
            return true;
        }

        /// <summary>
        /// Reads the 24 bytes of an SPI packet in the order of MfamSpiPacket's field offsets.
        /// </summary>
        public static MfamSpiPacket ReadMfamSpiPacket(BinaryReader reader)
        {
            return new MfamSpiPacket
            {
                frameid = reader.ReadUInt16(),
                sysstat = reader.ReadUInt16(),
                mag1data = reader.ReadUInt32(),
                mag1stat = reader.ReadUInt16(),
                mag2stat = reader.ReadUInt16(),
                mag2data = reader.ReadUInt32(),
                auxsenx = reader.ReadUInt16(),
                auxseny = reader.ReadUInt16(),
                auxsenz = reader.ReadUInt16(),
                auxsent = reader.ReadUInt16()
            };
        }
    }
}
