namespace RealUnits
{
    /// <summary>
    /// The units a distance can be given in.
    /// </summary>
    public enum Unit { Millimeters, Inches }

    /// <summary>
    /// A distance held in millimetres and read back in either unit (25.4 mm to the inch).
    /// </summary>
    public struct DistanceD
    {
        private readonly double _millimeters;

        public DistanceD(double Value, Unit Unit)
        {
            _millimeters = Unit == Unit.Inches ? Value * 25.4 : Value;
        }

        public double Inches { get { return _millimeters / 25.4; } }
    }

    /// <summary>
    /// Single precision form of DistanceD.
    /// </summary>
    public struct DistanceF
    {
        private readonly float _millimeters;

        public DistanceF(float Value, Unit Unit)
        {
            _millimeters = Unit == Unit.Inches ? Value * 25.4f : Value;
        }

        public float Millimeters { get { return _millimeters; } }
    }
}
