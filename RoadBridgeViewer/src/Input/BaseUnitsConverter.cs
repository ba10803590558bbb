/*
 * Default unit converter: it reports metric units and formats numbers with two decimals, and its
 * methods are virtual so a subclass can change them.
 */
namespace BrinoZa.Components.Viewer.Input
{
    /// <summary>
    /// Units converter class
    /// </summary>
    public class BaseUnitsConverter : IUnitsConverter
    {
        #region Constructors

        #endregion

        #region StringConvertation

        /// <summary>
        /// The N2 format uses the current culture with group separators, so 1234.567 becomes
        /// "1,234.57" under an English culture.
        /// </summary>
        public virtual string GetString(double value)
        {
            return value.ToString("N2");
        }

        public virtual string GetLengthString(double value)
        {
            return value.ToString("N2");
        }

        public virtual double GetValue(double value)
        {
            throw new System.NotImplementedException("move tm 2012.01.17");
        }

        public virtual double Round(double value)
        {
            throw new System.NotImplementedException("move tm 2012.01.17");
        }

        public virtual bool IsMetric()
        {
            return true;
        }
        #endregion
    }
}
