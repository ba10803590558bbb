namespace REX.Bridges.Common.Extension.Civil3D
{
    using global::REX.Bridges.Common.CivilSupport;
    using global::REX.Common.REXDFM;
    using global::REX.Mathematics.REXCalculator;

    /// <summary>
    /// The class reviews the Units used by Civil 3D and provides functionality based on that.
    /// Its functionality equals the one of the Context class
    /// </summary>
    public class BExtensionCivilUnitsBridge : BExtensionUnitsContextLess
    {
        #region Ctors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="extension">The extension to which the bridge instance refers</param>
        public BExtensionCivilUnitsBridge(BExtension extension)
            : base(extension)
        {
            // The provider is created here, but UnitsFormatProvider can replace it later; the
            // station unit system set below is not re-evaluated when that happens.
            this.civilUnits = new CivilUnitsProviderNET(extension);
            // Station units follow the drawing's unit system so that station display matches the
            // host's imperial or metric setting from construction on.
            this.SetStationUnitsSystem(this.civilUnits.IsImperial);
        }

        #endregion


        #region Functions

        /// <summary>
        /// Gets the value in display region, e.g. 98+34.55
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string AsDisplayRegion(double value)
        {
            // The provider can be null only if null was assigned through UnitsFormatProvider; in
            // that case the raw value is shown without region notation.
            if (this.civilUnits != null)
                return this.civilUnits.GetDisplayRegion(value);

            // Fallback uses the current culture's default number format, not the station notation
            // such as 98+34.55.
            return value.ToString();
        }
        #endregion

        /// <summary>
        /// Enables the setting of units of the specific extension (e.g. Civil units provider)
        /// </summary>
        public AbstractUnitsProvider UnitsFormatProvider
        {
            // Every definition and formatting member below reads this provider, so assigning null
            // makes the DisplayDefinition getters fail while AsDisplayRegion falls back.
            set { this.civilUnits = value; }
        }

        #region Pseudo - DisplayLengthUnit (based on CivilUnits)

        /// <summary>
        /// Gets the length for the display, taking into account the civil-settings
        /// The base class handles the conversion to/from db possible length-display settings
        /// </summary>
        /// <param name="value">The value to be displayed</param>
        /// <returns>The value formatted based upon the CivilUnits System settings</returns>
        public override double AsDisplayLength(double value)
        {
            // Lengths are shown in the drawing's interface units instead of the add-in's own
            // display length setting.
            return AsInterfaceLength(value);
        }

        /// <summary>
        /// Gets the length for the Database from the display, taking into account the civil-settings
        /// The base class handles the conversion to/from db possible length-display settings
        /// </summary>
        /// <param name="value">The value that corresponds to the CivilUnits System settings</param>
        /// <returns>The value which can be put into the db</returns>
        public override double FromDisplayLength(double value)
        {
            // Inverse of AsDisplayLength; entered values are taken to be in the drawing's
            // interface units.
            return FromInterfaceLength(value);
        }

        #endregion


        #region Pseudo - DisplayStationUnit  (based on CivilUnits)

        /// <summary>
        /// Gets the station for the display, taking into account the civil-settings
        /// The base class handles the conversion to/from db possible length-display settings
        /// </summary>
        /// <param name="value">The value to be displayed</param>
        /// <returns>The value formatted based upon the CivilUnits System settings</returns>
        public override double AsDisplayStation(double value)
        {
            // The interface station is rounded to a step of 0.0001 before display, so e.g.
            // 1234.56789 shows as 1234.5679; FromDisplayStation does not round, so a value read
            // back keeps only the rounded precision.
            return Rounding.RoundDecimal(AsInterfaceStation(value), 0.0001);
        }

        /// <summary>
        /// Gets the station for the Database from the display, taking into account the civil-settings
        /// The base class handles the conversion to/from db possible length-display settings
        /// </summary>
        /// <param name="value">The value that corresponds to the CivilUnits System settings</param>
        /// <returns>The value which can be put into the db</returns>
        public override double FromDisplayStation(double value)
        {
            return FromInterfaceStation(value);
        }

        #endregion


        #region DisplayDefinitions
        /// <summary>
        /// Gets the base angle display definition defined in this context
        /// </summary>
        /// <returns>A display definition</returns>
        public override DisplayDefinition GetDisplayDefinitionAngle()
        {
            DisplayDefinition baseDefinition = base.GetDisplayDefinitionAngle();
            // Only the unit is replaced; the other settings of the base angle definition are kept.
            baseDefinition.UnitDefinition = this.civilUnits.GetDisplayAngleUnit();
            return baseDefinition;
        }


        /// <summary>
        /// Gets the base length display definition defined in this context
        /// </summary>
        /// <returns>A display definition</returns>
        public override DisplayDefinition GetDisplayDefinitionLength()
        {
            DisplayDefinition baseDefinition = base.GetDisplayDefinitionLength();
            baseDefinition.UnitDefinition = civilUnits.GetInterfaceLengthUnit();
            // The interface unit string serves both as definition and as symbol, so the label
            // shown equals the unit name reported by the provider.
            baseDefinition.UnitSymbol = civilUnits.GetInterfaceLengthUnit();
            return baseDefinition;
        }

        /// <summary>
        /// Gets the station display definition defined in this context
        /// </summary>
        /// <returns>A display definition</returns>
        public override DisplayDefinition GetDisplayDefinitionStation()
        {
            DisplayDefinition baseDefinition = base.GetDisplayDefinitionStation();
            baseDefinition.UnitDefinition = this.civilUnits.GetInterfaceStationUnit();
            baseDefinition.UnitSymbol = this.civilUnits.GetInterfaceStationUnit();
            return baseDefinition;
        }

        /// <summary>
        /// Gets the slope display definition defined in this context
        /// </summary>
        /// <returns>A display definition</returns>
        public override DisplayDefinition GetDisplayDefinitionSlope()
        {
            // Slopes keep the base definition; no drawing setting is applied to them.
            return base.GetDisplayDefinitionSlope();
        }

        #endregion DisplayDefinitions

    }
}
