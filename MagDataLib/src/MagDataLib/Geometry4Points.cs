namespace MagDataLib
{
    /// <summary>
    /// Four sensor positions of three offsets each: [point, 0] left, [point, 1] forward and
    /// [point, 2] down, in metres.
    /// </summary>
    public class Geometry4Points
    {
        public const float MAGARROW_DEFAULT_LEFT_OFFSET = 0.0F;
        public const float MAGARROW_DEFAULT_FORWARD_OFFSET = 0.0F;
        public const float MAGARROW_DEFAULT_DOWN_OFFSET = 3.0F;

        private readonly float[] mValues = new float[12];

        public float this[int point, int axis]
        {
            get => mValues[point * 3 + axis];
            set => mValues[point * 3 + axis] = value;
        }

        internal byte[] ToBytes()
        {
            var bytes = new byte[mValues.Length * sizeof(float)];
            Buffer.BlockCopy(mValues, 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
