namespace RoadDataModel.Curves.Common
{
    /// <summary>
    /// Interface for curve and its editable parameters
    /// </summary>
    public interface IModifyable
    {
        /// <summary>
        /// Extends curve length by the specified length and optionally extends curve by the end-specified length (curves have 2 sides - start-end for explicit begining-ending, left-right)
        /// </summary>
        /// <param name="newLength">New length of the curve</param>
        /// <param name="end">If set to <c>true</c> then extend end, otherwise extend start</param>
        void Extend(double newLength, bool end);

        /// <summary>
        /// Trims curve length by the specified length and optionally trims curve by the start-end specified length (curves have 2 sides - start-end for explicit begining-ending, left-right)
        /// </summary>
        /// <param name="newLength">New length of the curve</param>
        /// <param name="end">If set to <c>true</c> the trim end, otherwise trim start</param>
        void Trim(double newLength, bool end);
    }
}
