/*
 * Shifts single coordinates into and out of the internal frame by adding or subtracting the base
 * alignment's internal offset, read from the shared Road.BaseAlignment on every call.
 */
namespace RoadDataModel
{
    public static class OffsetHelper
    {
        public enum OffsetType
        {
            X,
            Y,
            Z
        }

        public static double ApplyOffset(double value, OffsetType type)
        {
            return Offset(value, type, 1);
        }

        public static double RemoveOffset(double value, OffsetType type)
        {
            return Offset(value, type, -1);
        }

        public static double ApplyInternalZOffset(double value)
        {
            // Z is read through Value, so a Z offset without a value throws
            // InvalidOperationException; the Z branch of Offset behaves the same way.
            return value + Road.BaseAlignment.InternalOffset.Z.Value;
        }

        public static double RemoveInternalZOffset(double value)
        {
            return value - Road.BaseAlignment.InternalOffset.Z.Value;
        }

        /// <summary>
        /// A factor of +1 applies the offset and -1 removes it. With an X offset of 1000,
        /// ApplyOffset(1250) gives 2250 and RemoveOffset(1250) gives 250. An enum value other than
        /// X, Y or Z returns the input unchanged.
        /// </summary>
        private static double Offset(double value, OffsetType type, int factor)
        {
            double result = value;
            switch (type)
            {
                case OffsetType.X:
                    result = value + Road.BaseAlignment.InternalOffset.X * factor;
                    break;
                case OffsetType.Y:
                    result = value + Road.BaseAlignment.InternalOffset.Y * factor;
                    break;
                case OffsetType.Z:
                    result = value + Road.BaseAlignment.InternalOffset.Z.Value * factor;
                    break;
            }
            return result;
        }
    }
}
