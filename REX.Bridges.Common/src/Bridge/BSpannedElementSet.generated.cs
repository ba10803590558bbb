/*
 * Declares the serializable, generic base for element sets spanning between two supports, and ties
 * it to those supports. The constructors attach the front and back supports, create the elements,
 * and then run the spacing and side-offset calculations. Setting a support subscribes to its
 * PropertyChanged event, so later station, skew or azimuth changes are copied into this set's
 * parameters, whose own handlers recompute the derived distances. The _initialized flag stops
 * element-count changes from recalculating before construction has finished. For serialization,
 * this class adds only the two support IDs, and the deserialization constructor resolves them back
 * through the bridge.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using REX.Bridges.Common;
using REX.Bridges.Common.Note;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Particulars;
using REX.Bridges.Common.Particulars.UI;
using REX.Bridges.Common.Decorations;
using REX.Bridges.Common.Report;
using REX.Bridges.Common.UI;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Import.BridgeDataModel;
using REX.Bridges.Common.Report.Utils;
using REX.Bridges.Common.Utils;
using REX.Bridges.Common.Particulars.ParticularTemplate;
using REX.Bridges.Common.Particulars.ParticularMethods;
using REX.Bridges.Common.Particulars.ParticularMethods.UI;
using REX.Bridges.Common.Decorations.ViewDecorations;
using REX.Bridges.Common.Utils.AutoCAD;
using REX.Bridges.Common.Utils.Revit;
using REX.Bridges.Common.Particulars.ParticularMethods.ParticularMethodImplementations;
using REX.Bridges.Common.Particulars.ParticularTemplate.ParticularTemplateImplementations;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Positioning;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Bridge
{
	[Serializable]
    public abstract partial class BSpannedElementSet<T> : BElementSet<T>, IBSpannedElementSet
        where T:BSpannedElement
    {
        #region Fields
		/// <summary>
		/// Backing fields for the two supports. Assign through FrontSupport and BackSupport, so
		/// that the event wiring, the element updates and the station recalculation all happen.
		/// </summary>
		private BSupport _frontSupport;
		private BSupport _backSupport;
		/// <summary>
		/// False until a constructor has attached the supports and created the elements.
		/// OnNElementsChanged skips its recalculations while it is false.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// A single handler instance, created on first use and shared by both supports;
		/// _support_PropertyChanged tells them apart by sender.
		/// </summary>
		private PropertyChangedEventHandler _supportPropertyChangedEventHandler;
        #endregion

        #region Constructors
        /// <summary>
        /// Both supports must be non-null. The base call reads frontSupport.Bridge, and setting
        /// each support reads its Station, SkewAngle and Azimuth. The front support is attached
        /// before the back support.
        /// </summary>
        public BSpannedElementSet(BSupport frontSupport, BSupport backSupport, int initialNOfElements)
            : base(frontSupport.Bridge, 0)
        {
            FrontSupport = frontSupport;
            BackSupport = backSupport;
            for (int i = 0; i < initialNOfElements; i++)
            {
                // Elements are added directly to ElementsCore before _initialized is set, so any
                // OnNElementsChanged raised while they are added only invalidates side offsets and
                // runs no calculation.
                ElementsCore.AddNew();
            }
            _initialized = true;
            // Setting the count after the elements exist raises OnNElementsChanged once with the
            // final value, which computes the spacing and side offsets of the new set.
            NOfElements = initialNOfElements;
        }
        #endregion

        #region Deserialization Constructor
        public BSpannedElementSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            string frontSupportID = info.GetString("FrontSupportID");
            string backSupportID = info.GetString("BackSupportID");
            // Supports are stored by ID and resolved through the bridge. An ID that does not
            // resolve to a BSupport gives null from the cast, and the support setters would then
            // read properties of null, so each stored ID must name a BSupport.
            BSupport frontSupport = this.Bridge.GetElementByID(frontSupportID) as BSupport;
            BSupport backSupport = this.Bridge.GetElementByID(backSupportID) as BSupport;
            this.FrontSupport = frontSupport;
            this.BackSupport = backSupport;
            _initialized = true;
            // The supports are set first because every calculation reads them. The side offsets
            // come last, and they use the cross sections at the stations computed while the
            // supports were set.
            CalculateElementDistanceOnBackSupport();
            CalculateElementDistanceOnFrontSupport();
            CalculateElementDistanceOnSpan();
            CalculateElementsSideOffsets();
        }
        #endregion
		
		#region Properties
        /// <summary>
        /// Name of the element set
        /// </summary>
        public override string Name
        {
            // Produces the span label, then "(front-back), ", then ElementSetName, a space and the
            // side label; for example, the span label + "(P1-P2), " + ElementSetName + " " + the
            // left label. A missing support shows as "[No support]", and a side other than Left or
            // Right leaves the side label empty but keeps the trailing space.
            get
            {
                string spanName = REX.Bridges.Common.Resources.Strings.Bridge.ElementName_Span;
                string frontSupportName = FrontSupport != null ? FrontSupport.Name : "[No support]";
                string backSupportName = BackSupport != null ? BackSupport.Name : "[No support]";
                string sideString = "";
                if (this.Side == BElementSide.Left)
                {
                    sideString = REX.Bridges.Common.Resources.Strings.Bridge.BElementSide_Left;
                }
                if (this.Side == BElementSide.Right)
                {
                    sideString = REX.Bridges.Common.Resources.Strings.Bridge.BElementSide_Right;
                }
                return spanName + "(" + frontSupportName + "-" + backSupportName + ")" +", " + this.ElementSetName + " " + sideString;
            }
        }

        /// <summary>
        /// Parameter containing offset of the leftmost element on the front support
        /// </summary>
        public IBParameter FrontLeftElementOffsetParameter
        {
            get
            {
                // Returns the filtered accessor, not the Core parameter, so callers get Empty when
                // the set does not list this parameter.
                return LeftmostElementOffsetOnFrontSupportParameter;
            }
        }
        /// <summary>
        /// Parameter containing offset of the rightmost element on the front support
        /// </summary>
        public IBParameter FrontRightElementOffsetParameter
        {
            get
            {
                return RightmostElementOffsetOnFrontSupportParameter;
            }
        }

        /// <summary>
        /// Parameter containing offset of the leftmost element on the back support
        /// </summary>
        public IBParameter BackLeftElementOffsetParameter
        {
            get
            {
                return LeftmostElementOffsetOnBackSupportParameter;
            }
        }
        /// <summary>
        /// Parameter containing offset of the rightmost element on the back support
        /// </summary>
        public IBParameter BackRightElementOffsetParameter
        {
            get
            {
                return RightmostElementOffsetOnBackSupportParameter;
            }
        }

        /// <summary>
        /// Distance between 2 elements on the front support
        /// </summary>
        public IBParameter FrontElementDistanceParameter
        {
            get
            {
                // Filtered in the same way. The value is derived by
                // CalculateElementDistanceOnFrontSupport, not entered directly.
                return ElementDistanceOnFrontSupportParameter;
            }
        }

        /// <summary>
        /// Distance between 2 elements on back support
        /// </summary>
        public IBParameter BackElementDistanceParameter
        {
            get
            {
                return ElementDistanceOnBackSupportParameter;
            }
        }

        /// <summary>
        /// Length offset of the front end of the superstructure from element station
        /// </summary>		
        public double FrontEndOffset
        {
            get
            {
                // Reads the parameter's value. If the parameter is not listed, both the getter and
                // the setter act on Empty.
                return FrontEndOffsetParameter.Value;
            }
            set
            {
                FrontEndOffsetParameter.Value = value;
            }
        }

        /// <summary>
        /// Length offset of the back end of the superstructure from element station
        /// </summary>        	
        public double BackEndOffset
        {
            get
            {
                return BackEndOffsetParameter.Value;
            }
            set
            {
                BackEndOffsetParameter.Value = value;
            }
        }

		public BSupport FrontSupport
		{
			get
			{
				return _frontSupport;
			}
			set
			{
				// Goes through SetFrontSupport, which rewires the PropertyChanged subscription,
				// updates every element, and recomputes the station, skew and azimuth.
				SetFrontSupport(value);
			}
		}

		public BSupport BackSupport
		{
			get
			{
				return _backSupport;
			}
			set
			{
				SetBackSupport(value);
			}
		} 

        /// <summary>
        /// Longitudal skew angle of front edge
        /// </summary>		
		public double FrontSkewAngle
        {
            get
            {
                return FrontSkewAngleParameter.Value;
            }
            // Written from the front support. A new value reaches the parameter's ValueChanged
            // handler, which recomputes the front-support and span spacing unless Initializing is
            // set.
            protected set
            {
                FrontSkewAngleParameter.Value = value;
            }
        }

        /// <summary>
        /// Azimuth at the front support
        /// </summary>		
		public double FrontAzimuth
        {
            get
            {
                return FrontAzimuthParameter.Value;
            }
            protected set
            {
                FrontAzimuthParameter.Value = value;
            }
        }

        /// <summary>
        /// Station where the front support is located 
        /// </summary>		
		public double FrontStation
        {
            get
            {
                return FrontStationParameter.Value;
            }
            // Set by CalculateFrontStation to the support station plus
            // OffsetFromFrontSupportStation. For example, a station of 120.0 with an offset of 1.5
            // gives 121.5.
            protected set
            {
                FrontStationParameter.Value = value;
            }
        }

        /// <summary>
        /// Longitudal skew angle of back edge
        /// </summary>		
		public double BackSkewAngle
        {
            get
            {
                return BackSkewAngleParameter.Value;
            }
            protected set
            {
                BackSkewAngleParameter.Value = value;
            }
        }

        /// <summary>
        /// Azimuth at the back support
        /// </summary>		
		public double BackAzimuth
        {
            get
            {
                return BackAzimuthParameter.Value;
            }
            protected set
            {
                BackAzimuthParameter.Value = value;
            }
        }

        /// <summary>
        /// Station where the back support is located 
        /// </summary>		
		public double BackStation
        {
            get
            {
                return BackStationParameter.Value;
            }
            // Set by CalculateBackStation. The write reaches the back station handler, which
            // refreshes the back-support and span spacing.
            protected set
            {
                BackStationParameter.Value = value;
            }
        }

        /// <summary>
        /// Offset distance of span's front edge station from front support station.
        /// </summary>	
        public double OffsetFromFrontSupportStation
        {
            get
            {
                return OffsetFromFrontSupportStationParameter.Value;
            }
            set
            {
                // Writes the hidden offset parameter. Its handler moves FrontStation, which in
                // turn refreshes the spacing.
                OffsetFromFrontSupportStationParameter.Value = value;
            }
        }

        /// <summary>
        /// Offset distance of span's back edge station from back support station
        /// </summary>	
        public double OffsetFromBackSupportStation
        {
            get
            {
                return OffsetFromBackSupportStationParameter.Value;
            }
            set
            {
                OffsetFromBackSupportStationParameter.Value = value;
            }
        }

        /// <summary>
        /// Leftmost girder offset (distance of most left girder from beginning of support)
        /// </summary>	
        public double LeftmostElementOffsetOnFrontSupport
        {
            get
            {
                return LeftmostElementOffsetOnFrontSupportParameter.Value;
            }
            set
            {
                // A new value reaches the parameter's handler, which recomputes the spacing and
                // redistributes the side offsets of every element at both ends.
                LeftmostElementOffsetOnFrontSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Rightmost girder offset (distance of most right girder from end of support)
        /// </summary>	
        public double RightmostElementOffsetOnFrontSupport
        {
            get
            {
                return RightmostElementOffsetOnFrontSupportParameter.Value;
            }
            set
            {
                RightmostElementOffsetOnFrontSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Leftmost girder offset (distance of most left girder from beginning of support)
        /// </summary>	
        public double LeftmostElementOffsetOnBackSupport
        {
            get
            {
                return LeftmostElementOffsetOnBackSupportParameter.Value;
            }
            set
            {
                LeftmostElementOffsetOnBackSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Rightmost girder offset (distance of most right girder from end of support)
        /// </summary>	
        public double RightmostElementOffsetOnBackSupport
        {
            get
            {
                return RightmostElementOffsetOnBackSupportParameter.Value;
            }
            set
            {
                RightmostElementOffsetOnBackSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Distance between two neigbouring elements on the front support 
        /// </summary>
        public double ElementDistanceOnFrontSupport
        {
            get
            {
                return ElementDistanceOnFrontSupportParameter.Value;
            }
            protected set
            {
                // Written only by CalculateElementDistanceOnFrontSupport in this class; no handler
                // reacts to it.
                ElementDistanceOnFrontSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Distance between two neigbouring elements on the back support 
        /// </summary>
        public double ElementDistanceOnBackSupport
        {
            get
            {
                return ElementDistanceOnBackSupportParameter.Value;
            }
            protected set
            {
                ElementDistanceOnBackSupportParameter.Value = value;
            }
        }

        /// <summary>
        /// Distance between two neigbouring elements on the span 
        /// </summary>
        public double ElementDistanceOnSpan
        {
            get
            {
                return ElementDistanceOnSpanParameter.Value;
            }
            // Written only by CalculateElementDistanceOnSpan; the parameter itself is ReadOnly.
            protected set
            {
                ElementDistanceOnSpanParameter.Value = value;
            }
        }
        #endregion

		#region Methods
		
		/// <summary>
		/// Stores the support IDs rather than the supports. Both supports must be set, since their
		/// ID property is read directly.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
			info.AddValue("FrontSupportID", this.FrontSupport.ID);
			info.AddValue("BackSupportID", this.BackSupport.ID);
        }
        #endregion

        #region Over-Implemented Methods
        /// <summary>
        /// The base runs first, then every element's side offsets are invalidated. After
        /// construction, the spacing on both supports and on the span is recomputed and the
        /// elements are redistributed for the new count.
        /// </summary>
        protected override void OnNElementsChanged(int newValue)
        {
            base.OnNElementsChanged(newValue);
            SetSideOffsetsInvalid();
            if (!_initialized)
            {
                return;
            }
            CalculateElementDistanceOnFrontSupport();
            CalculateElementDistanceOnBackSupport();
            CalculateElementDistanceOnSpan();
            CalculateElementsSideOffsets();            
        }

        /// <summary>
        /// Flags each element through its own SetSideOffsetsInvalid; a subclass override can add
        /// more work.
        /// </summary>
        protected virtual void SetSideOffsetsInvalid()
        {
            foreach (T element in this.Elements)
            {
                element.SetSideOffsetsInvalid();
            }
        }

        /// <summary>
        /// Yields all seventeen parameters through their Core accessors, so each one is created and
        /// its handler hooked on first enumeration. The filtered accessors test membership against
        /// the Parameters collection using these same instances.
        /// </summary>
        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            yield return OffsetFromFrontSupportStationParameterCore;
			yield return FrontAzimuthParameterCore;
			yield return FrontSkewAngleParameterCore;
			yield return FrontStationParameterCore;
			yield return FrontEndOffsetParameterCore;
			yield return OffsetFromBackSupportStationParameterCore;
			yield return BackAzimuthParameterCore;
			yield return BackSkewAngleParameterCore;
			yield return BackStationParameterCore;
			yield return BackEndOffsetParameterCore;
			yield return LeftmostElementOffsetOnFrontSupportParameterCore;
			yield return RightmostElementOffsetOnFrontSupportParameterCore;
			yield return LeftmostElementOffsetOnBackSupportParameterCore;
			yield return RightmostElementOffsetOnBackSupportParameterCore;
			yield return ElementDistanceOnFrontSupportParameterCore;
			yield return ElementDistanceOnSpanParameterCore;
			yield return ElementDistanceOnBackSupportParameterCore;

        }

        /// <summary>
        /// Upcasts each typed element to BElement for the base class API; the order follows
        /// Elements.
        /// </summary>
        public override IEnumerable<BElement> GetElements()
        {
            foreach (T etm in this.Elements)
            {
                BSpannedElement element = (BSpannedElement)etm;
                yield return element;
            }
        }
        #endregion

		#region Support Handling
		/// <summary>
		/// The null checks only guard the event wiring. The steps after the element loop read the
		/// support's Station, SkewAngle and Azimuth, so a non-null support is required.
		/// </summary>
		private void SetFrontSupport(BSupport s)
		{
			if (_supportPropertyChangedEventHandler == null)
			{
				_supportPropertyChangedEventHandler = new PropertyChangedEventHandler(_support_PropertyChanged);
			}
			if (_frontSupport != null)
			{
				_frontSupport.PropertyChanged -= _supportPropertyChangedEventHandler;
			}
			_frontSupport = s;
			if (_frontSupport != null)
			{
				_frontSupport.PropertyChanged += _supportPropertyChangedEventHandler;
			}
			// Each existing element is pointed at the new support. Elements added later are not
			// covered by this loop.
			foreach (T element in Elements)
			{
				((BSpannedElement)element).FrontSupport = _frontSupport;
			}

			// The station is computed first, then the skew and the azimuth. Each of these writes
			// goes through its parameter, so the station and skew handlers recompute the spacing
			// before NotifyPropertyChanged is raised.
			CalculateFrontStation();
            this.FrontSkewAngle = this.FrontSupport.SkewAngle;
            this.FrontAzimuth = this.FrontSupport.Azimuth;
			this.NotifyPropertyChanged("FrontSupport");
		}
		private void SetBackSupport(BSupport s)
		{
			if (_supportPropertyChangedEventHandler == null)
			{
				_supportPropertyChangedEventHandler = new PropertyChangedEventHandler(_support_PropertyChanged);
			}
			if (_backSupport != null)
			{
				_backSupport.PropertyChanged -= _supportPropertyChangedEventHandler;
			}
			_backSupport = s;
			if (_backSupport != null)
			{
				_backSupport.PropertyChanged += _supportPropertyChangedEventHandler;
			}
			foreach (T element in Elements)
			{
				((BSpannedElement)element).BackSupport = _backSupport;
			}
			// Same sequence as for the front support: station, then skew and azimuth, then the
			// notification.
			CalculateBackStation();
          
			this.BackSkewAngle = this.BackSupport.SkewAngle;
            this.BackAzimuth = this.BackSupport.Azimuth;
			this.NotifyPropertyChanged("BackSupport");
		}
		private void _support_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The sender is compared by reference. A support attached as both front and back only
			// updates the front values, because the back branch is an else.
			if (sender == _frontSupport)
			{
				if (e.PropertyName == "Station")
				{
					CalculateFrontStation();
				}
				if (e.PropertyName == "SkewAngle")
				{
					this.FrontSkewAngle = this.FrontSupport.SkewAngle;
				}
				if (e.PropertyName == "Azimuth")
				{
					this.FrontAzimuth = this.FrontSupport.Azimuth;
				}
			}
			else if (sender == _backSupport)
			{
				if (e.PropertyName == "Station")
				{
					CalculateBackStation();
				}
				if (e.PropertyName == "SkewAngle")
				{
					this.BackSkewAngle = this.BackSupport.SkewAngle;
				}
				if (e.PropertyName == "Azimuth")
				{
					this.BackAzimuth = this.BackSupport.Azimuth;
				}
			}
            // Runs for every property change, including ones not handled above, after the set's
            // own values have been updated.
            OnSupportPropertyChanged(sender,e);
		}

        /// <summary>
        /// Extension point for subclasses; it is empty here.
        /// </summary>
        protected virtual void OnSupportPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }
		#endregion
		/// <summary>
		/// FrontSupport must be set. If the offset parameter is not listed, Empty's value is added
		/// instead.
		/// </summary>
		private void CalculateFrontStation()
		{
            FrontStation = FrontSupport.Station + OffsetFromFrontSupportStation;
		}
		private void CalculateBackStation()
		{
            BackStation = BackSupport.Station + OffsetFromBackSupportStation;
		}
		/// <summary>
		/// The spacing rule itself lives in BPositioningUtils. This method passes the support, both
		/// edge offsets, the element count and Side, then stores the result; storing it fires no
		/// handler.
		/// </summary>
		private void CalculateElementDistanceOnFrontSupport()
        {
            double elementDistanceOnSupport = BPositioningUtils.GetElementDistanceOnSupport(this.FrontSupport,this.LeftmostElementOffsetOnFrontSupport, this.RightmostElementOffsetOnFrontSupport,this.NOfElements, this.Side);
            this.ElementDistanceOnFrontSupport = elementDistanceOnSupport;
        }

        private void CalculateElementDistanceOnBackSupport()
        {
            double elementDistanceOnSupport = BPositioningUtils.GetElementDistanceOnSupport(this.BackSupport, this.LeftmostElementOffsetOnBackSupport, this.RightmostElementOffsetOnBackSupport, this.NOfElements, this.Side);
            this.ElementDistanceOnBackSupport = elementDistanceOnSupport;
        }

        private void CalculateElementDistanceOnSpan()
        {
            // Unlike the support spacing methods, this one returns early when either support is
            // missing, which leaves the previous span distance in place.
            if (this.FrontSupport == null || this.BackSupport == null)
            {
                return;
            }
            double elementDistanceOnSpan = BPositioningUtils.GetElementDistanceOnSpan(this.FrontSupport, this.BackSupport, this.LeftmostElementOffsetOnFrontSupport, this.RightmostElementOffsetOnFrontSupport, this.LeftmostElementOffsetOnBackSupport, this.RightmostElementOffsetOnBackSupport, this.NOfElements, this.Side);
            this.ElementDistanceOnSpan = elementDistanceOnSpan;
        }
	}
}
