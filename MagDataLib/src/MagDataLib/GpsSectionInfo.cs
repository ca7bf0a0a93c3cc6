namespace MagDataLib
{
    /// <summary>
    /// One run of consecutive PPS records that share a count of matching GPS records (the
    /// category): 0 when no GPS time matches, 1 for one, 2 for two.
    /// </summary>
    public class GpsSectionInfo
    {
        public int mCategory;
        public long mFirstPpsCount;
        public long mFirstGpsCount;
        public long mLastPpsCount;
        public long mLastGpsCount;

        /// <summary>
        /// The run length is not kept; nothing reads it.
        /// </summary>
        public GpsSectionInfo(int category, int runLength, long firstPps, long firstGps, long lastPps, long lastGps)
        {
            mCategory = category;
            mFirstPpsCount = firstPps;
            mFirstGpsCount = firstGps;
            mLastPpsCount = lastPps;
            mLastGpsCount = lastGps;
        }
    }
}
