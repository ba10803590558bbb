using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommonConverters;
using BrinoZa.Core;
using static BrinoZa.Core.SubStructureDescriptor;
using Strings = REX.DBridgeContinuousGirders.Resources.Strings.Texts;

namespace REX.DBridgeContinuousGirders.Main
{
    // ReSharper disable InconsistentNaming

    public class PierLayoutViewModel : BaseViewModel, IDataErrorInfo
    {
        #region Fields
        protected BridgeLayoutViewModel _parent;
        protected PierNode _pierNode;
        protected int _index;
        protected double _baseAzimuth;
        protected double _azimuth;
        protected string _lengthUnit;
        protected string _angleUnit;
        protected string _distanceUnit;
        protected Dictionary<string, string> _errors = new Dictionary<string, string>();
        #endregion

        #region Constants

        /// <summary>
        /// This relative tolerance separates neighbouring stations. It is applied as a factor
        /// rather than as an offset.
        /// </summary>
        protected static double _pierDistancePrecision = 1E-15;
        /// <summary>
        /// Ground may sit at most this far above the profile before it is snapped back to it.
        /// </summary>
        protected static double _pglDistancePrecision = -0.001;
        /// <summary>
        /// This limit is 60 degrees expressed in radians, about 1.0472. The epsilon keeps a value
        /// of exactly 60 degrees outside the strict less-than checks.
        /// </summary>
        protected static double _angleMax = (60 / 180.0 * Math.PI ) - double.Epsilon;
        protected static double _elevationMax = double.PositiveInfinity;
        protected static double _elevationMin = double.NegativeInfinity;

        protected double _lengthScaleFactor = 1;
        protected double _angleScaleFactor = 1;
        protected double _distanceScaleFactor = 1;

        #endregion

        /// <summary>
        /// Only keys with a current error appear, so an empty collection means every checked field
        /// is valid.
        /// </summary>
        public ReadOnlyCollection<string> Errors
        {
            get { return new ReadOnlyCollection<string>(_errors.Values.Where(item => item != null).ToArray()); }
        }


        /// <summary>
        /// Модель опоры. Не привязывается!
        /// </summary>
        public PierNode PierNode
        {
            // для задания узла выравнивания, создаёт перед присваиванием если нет
            get { return _pierNode; }
            // Only the contents of the value are copied into the node this view model owns, so the
            // value itself is never stored. The owned node is created on first use.
            internal set
            {
                if (!ReferenceEquals(_pierNode, value))
                {
                    if (_pierNode == null)
                    {
                        _pierNode = new PierNode((this is AbutmentLayoutViewModel));
                    }
                    if (_pierNode.Bent == null)
                        _pierNode.Bent = new BentSection(_parent.RoadPartInstance,
                            value.Bent.Station , value.Bent.Angle);
                    _pierNode.Bent.UpdateFrom(value.Bent);
                    _pierNode.Descriptor = (value.Descriptor.Clone() as SupportDescriptor);
                    // Pgl and ground are read before StationUpdate, which may recompute them on
                    // the bent, and are then written back afterwards.
                    double pgl = _pierNode.Bent.Pgl;
                    double ground = PierNode.Bent.GroundElevation;
                    StationUpdate(_pierNode.Bent.Station, true);
                    Pgl = pgl;
                    // The ground is stored in model units. It is multiplied here because the
                    // GroundElevation setter divides by the same factor.
                    GroundElevation = ground * _distanceScaleFactor;
                }

            }
        }

        /// <summary>
        /// Ссылка на родотеля. Не привязывается!
        /// </summary>
        public BridgeLayoutViewModel Parent
        {
            get { return _parent;}
        }
        /// <summary>
        /// Контролл индекса. Привязывается. Возпринимает значения в образке [1;n]
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// Вспомогательная коллекция для опор, что б можно было привязываться к станциям в ComboBox. Привязывается.
        /// </summary>
        public ObservableCollection<string> Stations
        {
            get { return _parent.Stations; }
        }

        /// <summary>
        /// Контроллер станции. Привязывается.
        /// </summary>
        public virtual double Station
        {
            // Displayed values are model values multiplied by the unit's scale factor, and setters
            // divide by it. For example, with a factor of 1000, a station of 12.5 model units
            // shows as 12500.
            get { return StationInner * _lengthScaleFactor; }
            set
            {
                if (Station != value)
                {
                    StationUpdate(value / _lengthScaleFactor);

                }
            }
        }
        /// <summary>
        /// Аналогичен контроллеру станции, за исключением того, что используется только для чтения.
        /// Не привязывается.
        /// </summary>
        public virtual double StationInner
        {
            get { return _pierNode.Bent.Station; }
            internal set
            {
                if (StationInner != value)
                {
                    StationUpdate(value);
                }
            }
        }

        /// <summary>
        /// Обработка изменения станции. Должна вызываться при любом изменении в целом и 
        /// при изменении станции именно данной опоры в частности.
        /// </summary>
        /// <param name="station"></param>
        /// <param name="doPostInit"></param>
        public void StationUpdate(double station, bool doPostInit = false)
        {
            // The skew angle is parked at zero while the station moves and restored afterwards, so
            // the bent is repositioned with a square section and then re-skewed against the new
            // base azimuth.
            double angle = SkewAngleInner;
            SkewAngleInner = 0;
            // установка станции
            if (!double.IsNaN(station))
            {
                // A NaN station leaves the bent where it is, but the notifications and neighbour
                // refreshes below still run.
                _pierNode.Bent.ChangeStation(station, _parent.RoadPartInstance, doPostInit);
            }

            // сообщение об изменении станции данной опоры
            OnPropertyChanged("Station");
            
            // Предыдущая опора если есть. т.е. не устоем меняли
            var prv = this.PreviousPier;
            {
                if (prv != null)
                    prv.OnPropertyChanged("Station");
            }

            // Следующая опора если есть. т.е. не правый устоем меняем
            var nxt = this.NextPier;
            {
                if (nxt != null)
                    nxt.OnPropertyChanged("Station");
            }

            UpdateStationDependentParams();

            // Reassigning the saved angle goes through SkewAngleUpdate, which recomputes the
            // azimuth from the base azimuth just refreshed by UpdateStationDependentParams.
            SkewAngleInner = angle;
            _parent.Parent.UpdateParts(this, "", "");
            OnPropertyChanged("GroundElevation");
            OnPropertyChanged("PglToGroundDistance");
            OnPropertyChanged("LengthRight");
            OnPropertyChanged("LengthLeft");
        }

        /// <summary>
        /// Обновление параметров зависимых от станции.
        /// </summary>
        public void UpdateStationDependentParams()
        {
            double azimuth = _pierNode.Bent.GetAzimuth(_parent.TrueNorth);
            BaseAzimuth = azimuth;
            OnPropertyChanged("PglToGroundDistance");
        }

        /// <summary>
        /// Координаты X. Только для чтения Не привязывается.
        /// </summary>
        public double X
        {
            get { return _pierNode.Bent.X; }
        }
        /// <summary>
        /// Координаты Y. Только для чтения Не привязывается.
        /// </summary>
        public double Y
        {
            get { return _pierNode.Bent.Y;}
        }
        /// <summary>
        /// Координаты Z. Только для чтения Не привязывается.
        /// </summary>
        public double Z
        {
            get { return _pierNode.Bent.Z; }
        }

        /// <summary>
        /// Длина левого бокового борта от ПГЛ. Только для чтения Не привязывается.
        /// </summary>
        public double SideLengthLeft
        {
            get { return _pierNode.Bent.LeftSideLength; }
        }
        /// <summary>
        /// Длина правого бокового борта от ПГЛ. Только для чтения Не привязывается.
        /// </summary>
        public double SideLengthRight
        {
            get { return _pierNode.Bent.RightSideLength; }
        }
          
        /// <summary>
        /// Длина общего пролёта. Длина левого борта от ПГЛ + длина правого борта от ПГЛ. 
        /// Только для чтения Не привязывается.
        /// </summary>
        public double SideLengthTotal
        {
            get { return _pierNode.Bent.SideLength; }
        }
        /// <summary>
        /// Длина проёкции пролёта на ось трассы. Только для чтения Не привязывается.
        /// </summary>
        public double LengthTotal
        {
            get { return _pierNode.Bent.Length; }
        }

        /// <summary>
        /// Обновление параметров зависимых от угла скоса, в данном случае от азимута.
        /// </summary>
        private void UpdateSkewAngleDependentParams()
        {
            AzimuthInner = _baseAzimuth + SkewAngleInner;
        }

        /// <summary>
        /// обработка угла скоса
        /// </summary>
        /// <param name="angle"></param>
        private void SkewAngleUpdate(double angle)
        {
            // Only a finite angle whose magnitude is below the limit moves the bent and updates
            // the azimuth. Any other value is stored on the bent as it is, so the SkewAngle
            // validator can report it.
            if (!double.IsNaN(angle) && Math.Abs(angle) < _angleMax)
            {
                SetAngleInRange(ref angle);
                _pierNode.Bent.ChangeAngle(angle, _parent.RoadPartInstance);
                UpdateSkewAngleDependentParams();
                _parent.Parent.UpdateParts(this, "", "");
            }
            else
            {
                _pierNode.Bent.Angle = angle;
            }

            OnPropertyChanged("SkewAngle");
        }

        private void SetAngleInRange(ref double angle)
        {
        }

        /// <summary>
        /// Контролл угла скоса пресчёты в реальных величинах. Привязывается. 
        /// threshold for 60 degree = 1.04720
        /// </summary>
        public double SkewAngle
        {
            get { return SkewAngleInner * _angleScaleFactor; }
            set { SkewAngleInner = value / _angleScaleFactor; }
        }
        /// <summary>
        /// Угол скоса в рад. Не привязывается.
        /// </summary>
        public double SkewAngleInner
        {
            get { return _pierNode.Bent.Angle; }
            set
            {
                if (SkewAngleInner != value)
                {
                    SkewAngleUpdate(value);
                }
            }
        }

        /// <summary>
        /// Азимут направления по радиусу. Не привязывается.
        /// </summary>
        public double BaseAzimuth
        {
            get { return _baseAzimuth; }
            private set
            {
                if (_baseAzimuth != value)
                {
                    _baseAzimuth = value;
                    // A new base azimuth keeps the current skew, so the span azimuth moves with
                    // it.
                    AzimuthInner = _baseAzimuth + SkewAngleInner;
                    OnPropertyChanged("BaseAzimuth");
                }
            }
        }

        /// <summary>
        /// Азимут направления осевой линии пролёта. Контролл пересчитывает в реальную величину. Привязывается.
        /// </summary>
        public double Azimuth
        {
            get { return _azimuth * _angleScaleFactor; }
            set { AzimuthInner = value / _angleScaleFactor; }
        }
        /// <summary>
        /// Азимут направления осевой линии пролёта. Не привязывается
        /// </summary>
        public double AzimuthInner
        {
            get { return _azimuth; }
            set
            {
                if (_azimuth != value)
                {
                    _azimuth = value;
                    // Skew and azimuth feed each other. This assignment re-enters SkewAngleUpdate,
                    // which sets the azimuth to the same value again, so the loop ends at the
                    // equality checks.
                    SkewAngleInner = _azimuth - _baseAzimuth;
                    OnPropertyChanged("Azimuth");
                }
            }
        }

        /// <summary>
        /// Контроллер высотной отметки грунта. Привязывается
        /// </summary>
        public double GroundElevation
        {
            get { return _pierNode.Bent.GroundElevation * _distanceScaleFactor; }
            set
            {
                if (GroundElevation != value)
                {
                   _pierNode.Bent.GroundElevation = value / _distanceScaleFactor;

                    // Ground slightly above the profile, by less than 0.001 model units, is pulled
                    // down to the profile so that small rounding does not trip the non-negative
                    // distance check. For example, Pgl 10.0 and ground 10.0004 give -0.0004, so
                    // the ground becomes 10.0. A ground 0.002 above the profile is kept, and
                    // ValidatePglToGroundDistance then reports it.
                    var minGroundDist = _pierNode.Bent.Pgl - _pierNode.Bent.GroundElevation;
                    // The precision constant is negative, so this range is the open interval from
                    // -0.001 to 0.
                    if (minGroundDist < 0 && minGroundDist > _pglDistancePrecision)
                    {
                        _pierNode.Bent.GroundElevation += minGroundDist;
                        minGroundDist = 0;
                    }

                    OnPropertyChanged("PglToGroundDistance");
                    OnPropertyChanged("GroundElevation");
                    _parent.Parent.UpdateParts(this, "", "");
                }
            }
        }

        /// <summary>
        /// Контроллер ПГЛ. Только для чтения. Не привязывается (не изменяется пользователем напрямую)
        /// </summary>
        public double Pgl
        {
            get { return _pierNode.Bent.Pgl; }
            private set
            {
                if (_pierNode.Bent.Pgl != value)
                {
                    _pierNode.Bent.Pgl = value;
                    OnPropertyChanged("PglToGroundDistance");
                    OnPropertyChanged("Pgl");
                }
            }
        }

        /// <summary>
        /// Расчитывается как: Отметка ПГЛ - высотная отметка грунта. Считается но не входит в основной набор пересчётных параметров. 
        /// В данном случае она задаётся напрямую исключительно для того чтобы контролл имел возможность привязать UpdateSorceTrigger.
        /// Синхронизирован с контроллом GroundElevation.
        /// </summary>
        public double PglToGroundDistance
        {
            get { return _pierNode.Bent.PglToGroundDistance * _distanceScaleFactor; }
        }
        /// <summary>
        /// этл данная величина для внутренних проверок.
        /// </summary>
        public double PglToGroundDistanceInner
        {
            get { return _pierNode.Bent.PglToGroundDistance; }
        }

        /// <summary>
        /// Контроллер выбора и обработки единицы угла. По сути вспомогательный контролл никак не влияющий на модель,
        /// предназначен для установки коэффициента трансформации из базовых величин в отображаемые и обратно.
        /// </summary>
        public string AngleUnit
        {
            get { return _angleUnit; }
            set
            {
                if (value != _angleUnit)
                {
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        _angleUnit = value;
                    }

                    // A blank unit keeps the previous unit but still recomputes its factor. Angles
                    // are stored in radians.
                    _angleScaleFactor = UnitConverter2.ScaleFactor((int)UnitType.Angle, _angleUnit, "rad");
                    OnPropertyChanged("AngleUnit");
                }
            }
        }

        /// <summary>
        /// контроллер выбора и обработки единицы длины. Перед установкой новой величины перестраивает кеширование.
        /// </summary>
        public string LengthUnit
        {
            get { return _lengthUnit; }
            set
            {
                if (value != _lengthUnit)
                {
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        _lengthUnit = value;
                    }

                    // This reads Parent.ModelUnit, so _parent must be set before any unit is
                    // assigned, as the constructors do.
                    _lengthScaleFactor = UnitConverter2.ScaleFactor((int)UnitType.Length, _lengthUnit, this.Parent.ModelUnit);
                    _parent.Parent.UpdateParts(this, "", "");
                    OnPropertyChanged("LengthUnit");
                }
            }
        }

        /// <summary>
        /// контроллер выбора и обработки единицы высоты. Перед установкой новой величины перестраивает кеширование.
        /// </summary>
        public string DistanceUnit
        {
            get { return _distanceUnit; }
            set
            {
                if (value != _distanceUnit)
                {
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        _distanceUnit = value;
                    }

                    _distanceScaleFactor = UnitConverter2.ScaleFactor((int)UnitType.Length, _distanceUnit, Parent.ModelUnit);

                    // параметры требующие перегенерации.
                    OnPropertyChanged("PglToGroundDistance");
                    OnPropertyChanged("DistanceUnit");
                }
            }
        }

        /// <summary>
        /// доступ к текущему коэффициенту трансформации угла.
        /// </summary>
        public double AngleScaleFactor
        {
            get { return _angleScaleFactor; }
        }
        /// <summary>
        /// доступ к текущему коэффициенту трансформации длины.
        /// </summary>
        public double LengthScaleFactor
        {
            get { return _lengthScaleFactor; }
        }

        public static double AngleMax
        {
            get { return _angleMax; }
            // This limit is static, so a change applies to every support.
            set { _angleMax = value; }
        }

        /// <summary>
        /// Данные об опоре предыдущей по порядку вдоль дороги. Тривиальная для всех кроме устоев. 
        /// Устои же крайние левой опорой считаются условно.
        /// Так как вначале крайняя левая опора обладает наибольшим порядковым номером. 
        /// </summary>
        public PierLayoutViewModel PreviousPier
        {
            get 
            {
                // Abutment 1 is first along the road and abutment 2 is last. The abutment's
                // neighbour is the nearest pier, or the other abutment if there are no piers.
                if (this is AbutmentLayoutViewModel)
                {
                    if (_index == 1)
                    {
                        return null;
                    }
                    return _parent.Piers.LastOrDefault() ?? _parent.Abutments[0];
                }
                // A pier that is not in the parent's list has no neighbours and returns null.
                int idx = _parent.Piers.IndexOf(this);
                if (idx == 0)
                {
                    return _parent.Abutments[0];
                }
                else if (idx > 0)
                {
                    return _parent.Piers[idx - 1];
                }
                else
                {
                    return null;
                }
            }
        }
        public PierLayoutViewModel NextPier
        {
            get
            {
                if (this is AbutmentLayoutViewModel)
                {
                    if (_index == 2)
                    {
                        return null;
                    }
                    return _parent.Piers.FirstOrDefault() ?? _parent.Abutments[1];
                }

                int idx = _parent.Piers.IndexOf(this);
                // The last pier's next support is abutment 2.
                if (idx >= _parent.Piers.Count - 1)
                {
                    return _parent.Abutments[1];
                }
                else if (idx >= 0)
                {
                    return _parent.Piers[idx + 1];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Возвращает станцию предыдущей по порядку вдоль дороги опоры, для проверки.
        /// </summary>
        public double PreviousStationInner
        {
            // The neighbour's station is scaled by (1 + 1E-15) so that two supports on the same
            // station fail validation. The result is never below the road part's start section. It
            // is NaN when there is no neighbour, unless this is the first abutment.
            get { return (PreviousPier != null) ? Math.Max(_parent.RoadPartInstance.StartSection, PreviousPier.StationInner * (1 + _pierDistancePrecision)) 
                : ((this is AbutmentLayoutViewModel && _index == 1) ? _parent.RoadPartInstance.StartSection : double.NaN); }
        }
        /// <summary>
        /// Возвращает станцию следующей по порядку вдоль дороги опоры, для проверки.
        /// </summary>
        public double NextStationInner
        {
            // This mirrors PreviousStationInner: the neighbour's station is scaled by (1 - 1E-15),
            // and the result is capped at the road part's end section.
            get { return (NextPier != null) ? Math.Min(_parent.RoadPartInstance.EndSection, NextPier.StationInner * (1 - _pierDistancePrecision)) 
                : ((this is AbutmentLayoutViewModel && _index == 2) ? _parent.RoadPartInstance.EndSection : double.NaN ); }
        }

        /// <summary>
        /// Единица длины для заголовка
        /// </summary>
        public int Length
        {
            get { return (int)UnitType.Length; }
        }
        /// <summary>
        /// Единица измерений угла. для заголовка
        /// </summary>
        public int Angle
        {
            get { return (int)UnitType.Angle; }
        }

        public PierLayoutViewModel()
        {
        }
        /// <summary>
        /// The units are set first because the descriptor and the azimuth updates below depend on
        /// _parent and the unit factors.
        /// </summary>
        public PierLayoutViewModel(BridgeLayoutViewModel parent, BentSection section, int index, string lengthUnit, string angleUnit):this()
        {
            _parent = parent;
            _index = index;
            LengthUnit = lengthUnit;
            AngleUnit = angleUnit;
            DistanceUnit = lengthUnit;
            // This inserts the new node into the parent descriptor's pier list before any
            // station-dependent values are read from it.
            CreateDescriptor(_parent.Parent.Descriptor.SubStructure.Piers, section);
            UpdateStationDependentParams();
            UpdateSkewAngleDependentParams();

        }
        public PierLayoutViewModel(BridgeLayoutViewModel parent, PierNode pierNode, int index, string lengthUnit, string angleUnit) : this()
        {
            _parent = parent;
            _index = index;
            LengthUnit = lengthUnit;
            AngleUnit = angleUnit;
            DistanceUnit = lengthUnit;
            // Assigning the node copies the bent and descriptor, then runs a full station update.
            PierNode = pierNode;
        }

        /// <summary>
        /// Не используется
        /// </summary>
        public string Error
        {
            get { return null; }
        }


        /// <summary>
        /// Индексатор ошибок привязок Выполняет проверку полей привязки, однако из не используемых делеготов ошибки не доступны (для соотв. полей).
        /// </summary>
        /// <param name="columnName"></param>
        public string this[string columnName]
        {
            // DON'T change names of strings in the following lines (like "Station"), 
            // since the string simply match the corresponding property of viewModel and 
            // are determined by the logic of the Error Provider 
            get
            {
                // Each check also records its result through SetErrors, so Errors reflects the
                // last validation that was run for each field.
                switch (columnName)
                {
                    case "Station":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateRange(StationInner, new object[] { (int)UnitType.Length, PreviousStationInner, NextStationInner, 1d, _lengthUnit, Strings.CurvedBridge_Layout_Station }));
                    case "SkewAngle":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateRange(SkewAngleInner, new object[] { (int)UnitType.Angle, -_angleMax, _angleMax, 1d, _angleUnit, Strings.CurvedBridge_Layout_SkewAngle }));
                    case "Azimuth":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateRange(AzimuthInner, new object[] { (int)UnitType.Angle, double.NegativeInfinity, double.PositiveInfinity, 1d, _angleUnit, null }));
                    case "AngleUnit":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateUnit(_angleUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Angle) }));
                    case "LengthUnit":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateUnit(_lengthUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Length) }));
                    case "DistanceUnit":
                        return SetErrors(columnName, PropertyValidationHelper.ValidateUnit(_distanceUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Length) }));
                    case "GroundElevation":
                        return SetErrors(columnName, ValidateGroundElevation());
                    case "PglToGroundDistance":
                        return SetErrors(columnName, ValidatePglToGroundDistance());
                    default:
                        // Unknown property names are all stored under one "Default" key.
                        return SetErrors("Default", Strings.CurvedBridge_WrongProperty);
                }
            }
        }

        private string ValidateGroundElevation()
        { 
            if (double.IsNaN(GroundElevation))
            {
                return Strings.CurvedBridge_ValueNotANumber;
            }
            else
            {
                // The upper bound equals the profile level, because adding the distance to the
                // ground gives Pgl in display units.
                return PropertyValidationHelper.ValidateRange(GroundElevation, new object[] { (int)UnitType.Length, _elevationMin, GroundElevation + PglToGroundDistance, 1d, _distanceUnit, Strings.CurvedBridge_Layout_GroundElevation });
            }
        }
        private string ValidatePglToGroundDistance()
        {
            // This tests GroundElevation, since the distance is derived from it.
            if (double.IsNaN(GroundElevation))
            {
                return Strings.CurvedBridge_ValueNotANumber;
            }
            else
            {
                // The ground may not rise above the profile, so the distance must be zero or more.
                return PropertyValidationHelper.ValidateRange(PglToGroundDistance, new object[] { (int)UnitType.Length, 0d, _elevationMax, 1d, 
                    _distanceUnit, Strings.CurvedBridge_Layout_PglToGroundDistance });
            }
        }


        /// <summary>
        /// Не выбранный устой учитывается в списке опор на общих основаниях, однако доступа к нему нет как к тому,
        /// что реально в список входит (выбранный устой опор), а предыдущая опора для первой так вообще не определена.
        /// По неведению для устоя 1 таким образом всегда возвращается 0, вне зависимости от состояния.
        /// Но для другого устоя и прочих опор всё работает штатно. 
        /// </summary>
        protected virtual int GetIndex()
        {
            // This is the position in the descriptor's pier list. It is shifted by one when the
            // first abutment is used, because that abutment then occupies slot 0. For example,
            // index 3 with abutment 1 in use gives 3.
            return _index - 1 + (_parent.Abutments.First().Use ? 1 : 0);
        }

        /// <summary>
        /// Создаёт дескриптор опоры для элементов окна настроек, которые напрямую создают опоры, в отличии от разбиения опорами существующего пролёта
        /// и удаления опор из списка, кое происходит через обработку изменения станций опор и в таком случае для обновления дескрипторов вызывается "RefreshDescriptors(piers, piers.Concat(abutments))"
        /// </summary>
        /// <param name="piers"></param>
        /// <param name="section"></param>
        private void CreateDescriptor(List<PierNode> piers, BentSection section)
        {
            CreateDescriptor(piers, new PierNode(this is AbutmentLayoutViewModel) { Parent = Parent.Parent.Descriptor.SubStructure, Bent = section });
        }

        private void CreateDescriptor(List<PierNode> piers, PierNode node)
        {
            _pierNode = node;
            // порядковый номер, желаемый, индекс после которого требуется вставить создаваемую опору
            var index = GetIndex();
            // An index within the list inserts the node. Otherwise the node is added once at the
            // end.
            if (index < piers.Count)
            {
                piers.Insert(index, _pierNode);
            }
            else
            {
                piers.Add(_pierNode);
            }
        }

        public void RemoveDescriptor(BridgeDescriptor descriptor)
        {
            // Any exception during removal is swallowed, so the descriptor may be left partially
            // updated.
            try
            {
                if (_pierNode != null)
                {
                    // The node reference is cleared before removal, whether or not the node is
                    // found in the list.
                    var indexPier = descriptor.SubStructure.Piers.IndexOf(_pierNode);
                    _pierNode = null;
                    if (indexPier >= 0 && indexPier < descriptor.SubStructure.Piers.Count)
                    {
                        descriptor.SubStructure.Piers.RemoveAt(indexPier);
                        // The span at the pier's position is removed, or, if there is no span
                        // there, the span before it.
                        if (indexPier < descriptor.SubStructure.Spans.Count)
                        {
                            descriptor.SubStructure.Spans.RemoveAt(indexPier);
                        }
                        else if (indexPier - 1 < descriptor.SubStructure.Spans.Count)
                        {
                            descriptor.SubStructure.Spans.RemoveAt(indexPier - 1);
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// A null error clears the key, and a non-null error replaces the key. The returned value
        /// is the indexer's result.
        /// </summary>
        public string SetErrors(string key, string error)
        {
            if (error != null)
            {
                if (_errors.ContainsKey(key))
                {
                    _errors[key] = error;
                }
                else
                {
                    _errors.Add(key, error);
                }
            }
            else
            {
                if (_errors.ContainsKey(key))
                {
                    _errors.Remove(key);
                }
            }

            return error;
        }

        public void SetUnit(UnitType type, string unit)
        {
            switch (type)
            {
                // Station and ground share the length unit, so both factors change together.
                case UnitType.Length:
                    LengthUnit = unit;
                    DistanceUnit = unit;

                    // параметры требующие перегенерации.
                    OnPropertyChanged("Station");
                    OnPropertyChanged("PglToGroundDistance");
                    OnPropertyChanged("GroundElevation");
                    break;
                case UnitType.Angle:
                    AngleUnit = unit;
                    OnPropertyChanged("SkewAngle");
                    OnPropertyChanged("Azimuth");
                    break;
            }
        }

        /// <summary>
        /// This runs the same checks as the indexer without a binding request, so Errors can be
        /// refreshed all at once.
        /// </summary>
        public void UpdateErrors()
        {
            SetErrors("Station", PropertyValidationHelper.ValidateRange(StationInner, new object[] { (int)UnitType.Length, PreviousStationInner, NextStationInner, 1d, _lengthUnit, Strings.CurvedBridge_Layout_Station }));
            SetErrors("SkewAngle", PropertyValidationHelper.ValidateRange(SkewAngleInner, new object[] { (int)UnitType.Angle, -_angleMax, _angleMax, 1d, _angleUnit, Strings.CurvedBridge_Layout_SkewAngle }));
            SetErrors("Azimuth", PropertyValidationHelper.ValidateRange(AzimuthInner, new object[] { (int)UnitType.Angle, double.NegativeInfinity, double.PositiveInfinity, 1d, _angleUnit, null }));
            SetErrors("AngleUnit", PropertyValidationHelper.ValidateUnit(_angleUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Angle) }));
            SetErrors("LengthUnit", PropertyValidationHelper.ValidateUnit(_lengthUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Length) }));
            SetErrors("DistanceUnit", PropertyValidationHelper.ValidateUnit(_distanceUnit, new object[] { UnitConverter2.AvailableUnits((int)UnitType.Length) }));
            SetErrors("GroundElevation", ValidateGroundElevation());
            SetErrors("PglToGroundDistance", ValidatePglToGroundDistance());
        }
    }

    // ReSharper restore InconsistentNaming
}
