namespace BrinoZa.Components.Viewer.Input
{
    public interface IUnitsConverter
    {
        /// <summary>
        /// Convert the value based on the current units preference.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string GetString(double value);

        /// <summary>
        /// For Lengths only
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string GetLengthString(double value);

        /// <summary>
        /// The base converter throws NotImplementedException for this.
        /// </summary>
        double GetValue(double value);

        /// <summary>
        /// The base converter throws NotImplementedException for this too.
        /// </summary>
        double Round(double value);

        bool IsMetric();
    }
}
