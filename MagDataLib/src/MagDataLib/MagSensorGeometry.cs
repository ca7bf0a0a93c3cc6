/*
 * Holds one sensor's position offsets (left, forward and below) as floats that start at zero;
 * MagProjectViewModel keeps four of them and converts them to and from Geometry4Points.
 */
namespace MagDataLib
{
    public class MagSensorGeometry
    {

        private float _offsetLeft;
        private float _offsetForward;
        private float _offsetBelow;

        public MagSensorGeometry()
        {
            _offsetBelow = _offsetForward = _offsetLeft = 0.0F;
        }

        public float OffsetLeft
        {
            get => _offsetLeft;
            set => _offsetLeft = value;
        }

        public float OffsetForward
        {
            get => _offsetForward;
            set => _offsetForward = value;
        }

        public float OffsetBelow
        {
            get => _offsetBelow;
            set => _offsetBelow = value;
        }
    }
}
