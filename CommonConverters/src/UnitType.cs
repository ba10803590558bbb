namespace CommonConverters
{
    /// <summary>
    ///   The unit type.
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        ///   The unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///   The length.
        /// </summary>
        Length = 1,

        /// <summary>
        ///   The angle.
        /// </summary>
        Angle = 2,

        /// <summary>
        ///   The mass.
        /// </summary>
        Mass = 3,

        /// <summary>
        ///   The electric charge.
        /// </summary>
        ElectricCharge = 4,

        /// <summary>
        ///   The time.
        /// </summary>
        Time = 5,

        /// <summary>
        ///   The temperature.
        /// </summary>
        Temperature = 6,

        /// <summary>
        ///   The currency.
        /// </summary>
        Currency = 7,

        /// <summary>
        ///   The area.
        /// </summary>
        Area = 8,

        /// <summary>
        ///   The volume.
        /// </summary>
        Volume = 9,

        /// <summary>
        ///   The translational velocity.
        /// </summary>
        TranslationalVelocity = 10,

        /// <summary>
        ///   The translational acceleration.
        /// </summary>
        TranslationalAcceleration = 11,

        /// <summary>
        ///   The angular velocity.
        /// </summary>
        AngularVelocity = 12,

        /// <summary>
        ///   The angular acceleration.
        /// </summary>
        AngularAcceleration = 13,

        /// <summary>
        ///   The translational momentum.
        /// </summary>
        TranslationalMomentum = 14,

        /// <summary>
        ///   The angular momentum.
        /// </summary>
        AngularMomentum = 15,

        /// <summary>
        ///   The mass density.
        /// </summary>
        MassDensity = 16,

        /// <summary>
        ///   The electric charge density.
        /// </summary>
        ElectricChargeDensity = 17,

        /// <summary>
        ///   The force.
        /// </summary>
        Force = 18,

        /// <summary>
        ///   The pressure.
        /// </summary>
        Pressure = 19,

        /// <summary>
        ///   The force density.
        /// </summary>
        ForceDensity = 20,

        /// <summary>
        ///   The moment of inertia.
        /// </summary>
        MomentOfInertia = 21,

        /// <summary>
        ///   The torque.
        /// </summary>
        Torque = 22,

        /// <summary>
        ///   The energy.
        /// </summary>
        Energy = 23,

        /// <summary>
        ///   The power.
        /// </summary>
        Power = 24,

        /// <summary>
        ///   The no unit.
        /// </summary>
        NoUnit = 25 
    }
}
