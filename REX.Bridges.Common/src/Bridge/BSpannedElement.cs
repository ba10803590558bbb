/*
 * Models a bridge element that spans from a front support to a back support and keeps its geometry
 * in step with them. Each end's station, skew angle, side offset, azimuth and end offset is held
 * in a hidden BParameter that is created on first use. Assigning a support unsubscribes from the
 * old one, copies the new one's station and skew angle, subscribes to its ParameterChanged, and
 * then adds the offset from the support station. Front and back 3D points come from road
 * cross-sections, are extended by the end offsets, and are shifted along the slope by subclass
 * heights. Side offsets are cached per cross-section, and both caches are dropped when any
 * parameter changes. Serialization stores only the two support IDs and resolves them through the
 * bridge on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.BSerializationInfo;
using System.Runtime.Serialization;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Bridge.ConstructionStage;
using REX.Bridges.Common.Loads;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Controllers;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Functions.Deck;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Abstract base for elements between two supports; subclasses supply the end heights and may
    /// add parameters through OnGetParameters.
    /// </summary>
    [Serializable]
    public abstract class BSpannedElement : BElement
    {
        /// <summary>
        /// Height at the front end, multiplied by the tangent of the span's slope angle in
        /// GetEndPointMovement to shift FrontEndPoint.
        /// </summary>
        protected abstract double GetFrontHeight();
        /// <summary>
        /// Height at the back end, used the same way as GetFrontHeight to shift BackEndPoint.
        /// </summary>
        protected abstract double GetBackHeight();
           
        #region Fields

        /// <summary>
        /// Created once, on the first OnFrontSupportChanged, and kept in a field so the same
        /// delegate added to one support can later be removed from it in OnFrontSupportChanging.
        /// </summary>
        private EventHandler<BElementParameterChangedEventArgs> FrontSupportParameterChangedEventHandler;
        private EventHandler<BElementParameterChangedEventArgs> BackSupportParameterChangedEventHandler;

        /// <summary>
        /// Backing field for the lazily created FrontEndOffset parameter; null until
        /// FrontEndOffsetParameterCore is first read.
        /// </summary>
        private BParameter<IBLength> m_FrontEndOffsetParameterCore;

        private BParameter<IBLength> m_BackEndOffsetParameterCore;

        private BParameter<IBAngle> _BackAzimuthParameterCore;

        private BParameter<IBLength> _BackOffsetFromSupportStationParameterCore;

        private BParameter<IBLength> _BackSideOffsetParameterCore;

        private BParameter<IBAngle> _BackSkewAngleParameterCore;

        private BParameter<IBStation> _BackStationParameterCore;

        private BParameter<IBAngle> _FrontAzimuthParameterCore;

        private BParameter<IBLength> _FrontOffsetFromSupportStationParameterCore;

        private BParameter<IBLength> _FrontSideOffsetParameterCore;

        private BParameter<IBAngle> _FrontSkewAngleParameterCore;

        private BParameter<IBStation> _FrontStationParameterCore;

        /// <summary>
        /// Set only through the FrontSupport setter, which moves the ParameterChanged subscription
        /// from the old support to the new one.
        /// </summary>
        private BSupport _FrontSupport;

        private BSupport _BackSupport;

        /// <summary>
        /// Cache of side offsets, keyed by cross-section, filled by GetSideOffset and replaced with
        /// an empty dictionary by SetSideOffsetsInvalid.
        /// </summary>
        protected Dictionary<BCrossSection, double> _sideOffsets =  
            new Dictionary<BCrossSection, double>();

        /// <summary>
        /// Built lazily by CrossSections and set back to null by NotifyParameterChanged, so the
        /// next read rebuilds it.
        /// </summary>
        private BCrossSections _CrossSections;

        #endregion

        #region Events

        /// <summary>
        /// Raised after the front support is replaced, with the previous support in the event args;
        /// it fires after the new support's station and skew have been copied.
        /// </summary>
        public event EventHandler<BSupportChangedEventArgs> FrontSupportChanged;
        public event EventHandler FrontSupportChanging;

        /// <summary>
        /// Raised after the back support is replaced, carrying the previous support, in the same
        /// order as FrontSupportChanged.
        /// </summary>
        public event EventHandler<BSupportChangedEventArgs> BackSupportChanged;
        public event EventHandler BackSupportChanging;

        #endregion

        #region Constructors

        /// <summary>
        /// Assigns both supports through their setters, so each one's station and skew angle are
        /// copied and its ParameterChanged is subscribed before construction returns.
        /// </summary>
        public BSpannedElement(BBridge bridge,
            BSupport frontSupport, BSupport backSupport)
            : base(bridge)
        {
            this.FrontSupport = frontSupport;
            this.BackSupport = backSupport;
        }

        /// <summary>
        /// Restores the supports from their stored IDs; the base constructor must already have set
        /// Bridge, because the lookup goes through it.
        /// </summary>
        protected BSpannedElement(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            string frontSupportId = info.GetString("FrontSupportID");
            string backSupportId = info.GetString("BackSupportID");

            // The "as" cast gives null when the found element is not a BSupport; setting a null
            // support on a fresh instance changes nothing, because the backing field is already
            // null.
            BSupport frontSupport = this.Bridge.GetElementByID(frontSupportId) as BSupport;
            BSupport backSupport = this.Bridge.GetElementByID(backSupportId) as BSupport;

            this.FrontSupport = frontSupport;
            this.BackSupport = backSupport;
        }

        #endregion 

        #region Serialization

        /// <summary>
        /// Defaults to null; subclasses that support strings override it to return themselves as
        /// that interface.
        /// </summary>
        public virtual ISupportsStringsBElement AsISupportsStringsBElement
        {
            get { return null; }
        }

        /// <summary>
        /// Writes only the two support IDs after the base data, which is what the deserialization
        /// constructor reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Both supports must be set here, because reading ID from a null support throws
            // NullReferenceException.
            info.AddValue("FrontSupportID", this.FrontSupport.ID);
            info.AddValue("BackSupportID", this.BackSupport.ID);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets FrontStation to the support's station plus the front offset; for example, support
        /// at 250.0 with offset 0.4 gives 250.4.
        /// </summary>
        private void CalculateFrontStation()
        {
            // While the element is still initializing, the station keeps the plain support station
            // copied in OnFrontSupportChanged.
            if (this.Initializing)
                return;

            this.FrontStation = this.FrontSupport.Station + this.FrontOffsetFromSupportStation;
        }

        /// <summary>
        /// Same calculation as CalculateFrontStation for the back end: BackSupport.Station plus
        /// BackOffsetFromSupportStation.
        /// </summary>
        private void CalculateBackStation()
        {
            if (this.Initializing)
                return;

            this.BackStation = this.BackSupport.Station + this.BackOffsetFromSupportStation;
        }

        
        /// <summary>
        /// Yields the twelve parameters owned here in a fixed order (front angle, skew, station and
        /// side offset; the same four for the back; the two support offsets; the two end offsets),
        /// then any subclass parameters.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            yield return this.FrontAzimuthParameterCore;
            yield return this.FrontSkewAngleParameterCore;
            yield return this.FrontStationParameterCore;
            yield return this.FrontSideOffsetParameterCore;

            yield return this.BackAzimuthParameterCore;
            yield return this.BackSkewAngleParameterCore;
            yield return this.BackStationParameterCore;
            yield return this.BackSideOffsetParameterCore;

            // Reading these cores for the first time also wires their ValueChanged handlers, which
            // recompute the stations.
            yield return this.FrontOffsetFromSupportStationParameterCore;
            yield return this.BackOffsetFromSupportStationParameterCore;

            yield return this.FrontEndOffsetParameterCore;
            yield return this.BackEndOffsetParameterCore;

            // Subclass parameters always follow the base ones, so the base order stays stable.
            foreach (IBParameter parameter in this.OnGetParameters())
                yield return parameter;
        }

        /// <summary>
        /// Extension point that yields nothing by default.
        /// </summary>
        protected virtual IEnumerable<IBParameter> OnGetParameters()
        {
            yield break;
        }


        #region FrontSupport

        /// <summary>
        /// Always detaches from the current support first; the public FrontSupportChanging event
        /// fires only when raiseEvent is true.
        /// </summary>
        private void OnFrontSupportChanging(bool raiseEvent)
        {
            this.OnFrontSupportChanging();

            if (raiseEvent == false)
                return;

            EventHandler handler = this.FrontSupportChanging;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes this element's handler from the support that is about to be replaced; it does
        /// nothing when no support is set.
        /// </summary>
        protected virtual void OnFrontSupportChanging()
        {
            if (this.FrontSupport == null)
                return;

            this.FrontSupport.ParameterChanged -= this.FrontSupportParameterChangedEventHandler;
        }

        /// <summary>
        /// Runs the re-attachment logic first, so subscribers to FrontSupportChanged already see
        /// the new station and skew angle.
        /// </summary>
        private void OnFrontSupportChanged(bool raiseEvent, BSupport oldSupport)
        {
            this.OnFrontSupportChanged();

            if (raiseEvent == false)
                return;

            EventHandler<BSupportChangedEventArgs> handler = this.FrontSupportChanged;
            if (handler != null)
                handler(this, new BSupportChangedEventArgs(oldSupport));
        }

        /// <summary>
        /// Copies station and skew angle from the new support, subscribes to its parameter changes,
        /// and adds the front offset; a null support leaves all of these untouched.
        /// </summary>
        protected virtual void OnFrontSupportChanged()
        {
            if (this.FrontSupport == null)
                return;

            if (this.FrontSupportParameterChangedEventHandler == null)
                this.FrontSupportParameterChangedEventHandler =
                    new EventHandler<BElementParameterChangedEventArgs>(this.OnFrontSupportParameterChanged);


            // Front station is first copied from the support, then recomputed with the offset by
            // CalculateFrontStation below. During initialization only the copy takes effect.
            this.FrontStation = this.FrontSupport.Station;
            this.FrontSkewAngle = this.FrontSupport.SkewAngle;

            // Subscribing after the copies keeps this element's own assignments from being handled
            // by the support listener.
            this.FrontSupport.ParameterChanged += this.FrontSupportParameterChangedEventHandler;

            this.CalculateFrontStation();
        }

        /// <summary>
        /// Keeps the front end in step with the support: a SkewAngle change is copied directly, and
        /// a Station change is recomputed with the offset; other parameter names are ignored.
        /// </summary>
        private void OnFrontSupportParameterChanged(object sender, BElementParameterChangedEventArgs e)
        {
         
            if (e.Parameter.BridgeName == "SkewAngle")
            {
                this.FrontSkewAngle = this.FrontSupport.SkewAngle;
                return;
            }
            if (e.Parameter.BridgeName == "Station")
            {
                this.CalculateFrontStation();
                // The name includes the support names, so listeners are told that the name may
                // have changed whenever the support station moves.
                this.OnNameChanged();
                return;
            }
        }

        #endregion 


        #region BackSupport

        /// <summary>
        /// Back-end counterpart of OnFrontSupportChanging(bool), with the same order: detach first,
        /// then raise BackSupportChanging only when requested.
        /// </summary>
        private void OnBackSupportChanging(bool raiseEvent)
        {
            this.OnBackSupportChanging();

            if (raiseEvent == false)
                return;

            EventHandler handler = this.BackSupportChanging;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches BackSupportParameterChangedEventHandler from the outgoing back support; nothing
        /// happens if none is set.
        /// </summary>
        protected virtual void OnBackSupportChanging()
        {
            if (this.BackSupport == null)
                return;

            this.BackSupport.ParameterChanged -= this.BackSupportParameterChangedEventHandler;
        }

        private void OnBackSupportChanged(bool raiseEvent, BSupport oldSupport)
        {
            this.OnBackSupportChanged();

            if (raiseEvent == false)
                return;

            EventHandler<BSupportChangedEventArgs> handler = this.BackSupportChanged;
            if (handler != null)
                handler(this, new BSupportChangedEventArgs(oldSupport));
        }

        /// <summary>
        /// Back-end counterpart of OnFrontSupportChanged: lazily creates the handler, copies
        /// station and skew, subscribes, then applies BackOffsetFromSupportStation.
        /// </summary>
        protected virtual void OnBackSupportChanged()
        {
            if (this.BackSupport == null)
                return;

            if (this.BackSupportParameterChangedEventHandler == null)
                this.BackSupportParameterChangedEventHandler =
                    new EventHandler<BElementParameterChangedEventArgs>(this.OnBackSupportParameterChanged);

            // Plain copy first; CalculateBackStation below adds the offset unless the element is
            // initializing.
            this.BackStation = this.BackSupport.Station;
            this.BackSkewAngle = this.BackSupport.SkewAngle;

            this.BackSupport.ParameterChanged += this.BackSupportParameterChangedEventHandler;

            this.CalculateBackStation();
        }

        /// <summary>
        /// Mirrors OnFrontSupportParameterChanged for the back support, reacting only to
        /// "SkewAngle" and "Station".
        /// </summary>
        private void OnBackSupportParameterChanged(object sender, BElementParameterChangedEventArgs e)
        {
            if (e.Parameter.BridgeName == "SkewAngle")
            {
                this.BackSkewAngle = this.BackSupport.SkewAngle;
                return;
            }
            if (e.Parameter.BridgeName == "Station")
            {
                this.CalculateBackStation();
                this.OnNameChanged();
                return;
            }
        }

        #endregion

        #endregion

        #region BElement methods & props

        /// <summary>
        /// Debug text listing the supports, the stations, the derived points and the skew angle
        /// after the base dump; both supports must be non-null, because their Name is read
        /// directly.
        /// </summary>
        public override string DumpInformation()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(base.DumpInformation());

            stringBuilder.AppendLine("Front support = " + FrontSupport.Name);
            stringBuilder.AppendLine("Back support = " + BackSupport.Name);
            stringBuilder.AppendLine("--------------");
            stringBuilder.AppendLine("Front station = " + this.FrontStation);
            stringBuilder.AppendLine("Front point = " + this.FrontPoint);
            stringBuilder.AppendLine("Front end point = " + this.FrontEndPoint);
            stringBuilder.AppendLine("Back station  = " + this.BackStation);
            stringBuilder.AppendLine("Back point = " + this.BackPoint);
            stringBuilder.AppendLine("Back end point = " + this.BackEndPoint);
            stringBuilder.AppendLine("SkewAngle = " + this.SkewAngle);
 
            // The alignment offset is taken from the front support only.
            stringBuilder.AppendLine("Right Aligment Offset = " + this.FrontSupport.RightAlignmentOffset);

            return stringBuilder.ToString();
        }


        #endregion

        #region properties
        /// <summary>
        /// Resolves the road cross-section at the given station and skew angle and delegates to the
        /// cached overload.
        /// </summary>
        public virtual double GetSideOffset(double station, double skewAngle)
        {
            BCrossSection thisCrossSection = this.Bridge.RoadWrapper.GetCrossSection(station, skewAngle);

            return GetSideOffset(thisCrossSection);
        }
        /// <summary>
        /// Finds where the front-to-back line meets the cross-section, converts that point into the
        /// section's local frame with TransformBack, and caches its Y as the side offset.
        /// </summary>
        public virtual double GetSideOffset(BCrossSection crossSection)
        {
            // Cache hits depend on how BCrossSection compares as a dictionary key; a miss computes
            // the value once and stores it.
            if (!this._sideOffsets.ContainsKey(crossSection))
            {
                var tempPoint = GetPoint(crossSection);
                var sideOffset = crossSection.TransformBack(tempPoint);
                this._sideOffsets.Add(crossSection, sideOffset.Y);
            }
            return this._sideOffsets[crossSection];
        }

        /// <summary>
        /// Swaps in a new empty dictionary, so the next GetSideOffset call recomputes from the
        /// current geometry.
        /// </summary>
        public void SetSideOffsetsInvalid()
        {
            this._sideOffsets = new Dictionary<BCrossSection, double>();
        }

        /// <summary>
        /// Looks up the cross-section for the station and skew, then uses the line intersection in
        /// GetPoint(BCrossSection).
        /// </summary>
        public virtual BXyz GetPoint(double station, double skewAngle)
        {
            BCrossSection thisCrossSection = this.Bridge.RoadWrapper.GetCrossSection(station, skewAngle);

            return GetPoint(thisCrossSection);
        }

        /// <summary>
        /// By default the point is the intersection of the straight front-to-back line with the
        /// cross-section; subclasses may override this.
        /// </summary>
        public virtual BXyz GetPoint(BCrossSection crossSection)
        {
            BXyz point;

          
            point = this.GetLinePoint(crossSection);
            

            return point;
        }

        /// <summary>
        /// True inside the extended span [FrontStation − FrontEndOffset, BackStation +
        /// BackEndOffset]; for example, front 100, back 130 and end offsets of 0.5 accept 99.5
        /// through 130.5. Otherwise the base decides.
        /// </summary>
        public override bool IsOnStation(double station, double skewAngle)
        {
            // The range is only non-empty when the front station lies before the back station.
            if (station >= this.FrontStation - this.FrontEndOffset &&
                        station <= this.BackStation + this.BackEndOffset)
                return true;

            return base.IsOnStation(station, skewAngle);
        }

        /// <summary>
        /// True when the cross-section's station falls within the span and the given side offset is
        /// within 0.1 of the element's own side offset there.
        /// </summary>
        public virtual bool IsOnCrossSection(BCrossSection crossSection, double sideOffset)
        {
            // Computed before the station test, so the side-offset cache is filled even for
            // cross-sections outside the span.
            var tempSideoffset = GetSideOffset(crossSection);

            if (IsOnStation(crossSection.Station, crossSection.SkewAngle) && (BComparer.Equals(sideOffset, tempSideoffset, 0.1)))
            {
                return true;
            }

            return false;
        }



        #endregion

        #region BElement_parameters /properties
        
        #region Parameters

        /// <summary>
        /// Created on first read, hidden from display and grouped under "Dimensions"; the other
        /// parameter cores follow the same pattern.
        /// </summary>
        private BParameter<IBLength> FrontEndOffsetParameterCore
        {
            get
            {
                if (this.m_FrontEndOffsetParameterCore == null)
                {
                    this.m_FrontEndOffsetParameterCore =
                        new BParameter<IBLength>(this, "FrontEndOffset",
                                BParameterSymbol.SpannedElementFrontEndOffset, "Dimensions");
                    this.m_FrontEndOffsetParameterCore.Visible = false;
                }

                return this.m_FrontEndOffsetParameterCore;
            }
        }

        /// <summary>
        /// Returns the core only when it is in Parameters; otherwise it returns
        /// BParameter&lt;IBLength&gt;.Empty, and the FrontEndOffset property reads and writes that
        /// instead.
        /// </summary>
        protected BParameter<IBLength> FrontEndOffsetParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.FrontEndOffsetParameterCore))
                    return BParameter<IBLength>.Empty;

                return this.FrontEndOffsetParameterCore;
            }
        }


        private BParameter<IBLength> BackEndOffsetParameterCore
        {
            get
            {
                if (this.m_BackEndOffsetParameterCore == null)
                {
                    this.m_BackEndOffsetParameterCore =
                        new BParameter<IBLength>(this, "BackEndOffset",
                                BParameterSymbol.SpannedElementBackEndOffset, "Dimensions");

                    this.m_BackEndOffsetParameterCore.Visible = false;
                }

                return this.m_BackEndOffsetParameterCore;
            }
        }

        protected BParameter<IBLength> BackEndOffsetParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.BackEndOffsetParameterCore))
                    return BParameter<IBLength>.Empty;

                return this.BackEndOffsetParameterCore;
            }
        }

        private BParameter<IBAngle> BackAzimuthParameterCore
        {
            get
            {
                if (this._BackAzimuthParameterCore == null)
                {
                    this._BackAzimuthParameterCore = new BParameter<IBAngle>(this, "BackAzimuth",
                            BParameterSymbol.SpannedElementBackAzimuth, "Dimensions");

                    this._BackAzimuthParameterCore.Visible = false;
                }

                return this._BackAzimuthParameterCore;
            }
        }


        protected BParameter<IBAngle> BackAzimuthParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackAzimuthParameterCore))
                    return this.BackAzimuthParameterCore;

                return BParameter<IBAngle>.Empty;
            }
        }


        /// <summary>
        /// Besides the usual setup, this core gets a MaxLengthValue validation and a ValueChanged
        /// handler that recomputes BackStation.
        /// </summary>
        private BParameter<IBLength> BackOffsetFromSupportStationParameterCore
        {
            get
            {
                if (this._BackOffsetFromSupportStationParameterCore == null)
                {
                    this._BackOffsetFromSupportStationParameterCore =
                        new BParameter<IBLength>(this, "BackOffsetFromSupportStation",
                            BParameterSymbol.SpannedElementBackOffsetFromSupportStation, "Dimensions");

                    this._BackOffsetFromSupportStationParameterCore.Visible = false;

                    this._BackOffsetFromSupportStationParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(this._BackOffsetFromSupportStationParameterCore));

                    // Wired only once, because this block runs only while the field is null.
                    this._BackOffsetFromSupportStationParameterCore.ValueChanged += new EventHandler(_BackOffsetFromSupportStationParameterCore_ValueChanged);
                }

                return this._BackOffsetFromSupportStationParameterCore;
            }
        }


        /// <summary>
        /// Keeps BackStation equal to BackSupport.Station plus the new offset, subject to the
        /// Initializing check in CalculateBackStation.
        /// </summary>
        void _BackOffsetFromSupportStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateBackStation();
        }

        /// <summary>
        /// Same Parameters membership guard as the other public parameter accessors, falling back
        /// to Empty.
        /// </summary>
        protected BParameter<IBLength> BackOffsetFromSupportStationParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.BackOffsetFromSupportStationParameterCore))
                    return BParameter<IBLength>.Empty;

                return this.BackOffsetFromSupportStationParameterCore;
            }
        }

        protected virtual BParameter<IBLength> BackSideOffsetParameterCore
        {
            get
            {
                if (this._BackSideOffsetParameterCore == null)
                {
                    this._BackSideOffsetParameterCore = new BParameter<IBLength>(this, "BackSideOffset",
                            BParameterSymbol.SpannedElementBackSideOffset, "Dimensions");

                    this._BackSideOffsetParameterCore.Visible = false;


                }

                return this._BackSideOffsetParameterCore;
            }
        }


        protected virtual BParameter<IBLength> BackSideOffsetParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackSideOffsetParameterCore))
                    return this.BackSideOffsetParameterCore;

                return BParameter<IBLength>.Empty;
            }
        }

        protected virtual BParameter<IBAngle> BackSkewAngleParameterCore
        {
            get
            {
                if (this._BackSkewAngleParameterCore == null)
                {
                    this._BackSkewAngleParameterCore = new BParameter<IBAngle>(this, "BackSkewAngle",
                            BParameterSymbol.SpannedElementBackSkewAngle, "Dimensions");

                    this._BackSkewAngleParameterCore.Visible = false;
                }

                return this._BackSkewAngleParameterCore;
            }
        }

        protected virtual BParameter<IBAngle> BackSkewAngleParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackSkewAngleParameterCore))
                    return this.BackSkewAngleParameterCore;

                return BParameter<IBAngle>.Empty;
            }
        }

        /// <summary>
        /// Also wires BackStationParameterCore_ValueChanged on first creation.
        /// </summary>
        protected virtual BParameter<IBStation> BackStationParameterCore
        {
            get
            {
                if (this._BackStationParameterCore == null)
                {
                    this._BackStationParameterCore = new BParameter<IBStation>(this, "BackStation",
                            BParameterSymbol.SpannedElementBackStation, "Dimensions");
                    this._BackStationParameterCore.ValueChanged += new EventHandler(BackStationParameterCore_ValueChanged);

                    this._BackStationParameterCore.Visible = false;
                }

                return this._BackStationParameterCore;
            }
        }

        void BackStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }


        protected virtual BParameter<IBStation> BackStationParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackStationParameterCore))
                    return this.BackStationParameterCore;

                return BParameter<IBStation>.Empty;
            }
        }

        protected virtual BParameter<IBAngle> FrontAzimuthParameterCore
        {
            get
            {
                if (this._FrontAzimuthParameterCore == null)
                {
                    this._FrontAzimuthParameterCore = new BParameter<IBAngle>(this, "FrontAzimuth",
                            BParameterSymbol.SpannedElementFrontAzimuth, "Dimensions");

                    this._FrontAzimuthParameterCore.Visible = false;
                }

                return this._FrontAzimuthParameterCore;
            }
        }


        protected virtual BParameter<IBAngle> FrontAzimuthParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontAzimuthParameterCore))
                    return this.FrontAzimuthParameterCore;

                return BParameter<IBAngle>.Empty;
            }
        }


        /// <summary>
        /// Front counterpart of BackOffsetFromSupportStationParameterCore: hidden, validated by
        /// MaxLengthValue, and recomputes FrontStation when its value changes.
        /// </summary>
        protected virtual BParameter<IBLength> FrontOffsetFromSupportStationParameterCore
        {
            get
            {
                if (this._FrontOffsetFromSupportStationParameterCore == null)
                {
                    this._FrontOffsetFromSupportStationParameterCore =
                        new BParameter<IBLength>(this, "FrontOffsetFromSupportStation",
                                BParameterSymbol.SpannedElementFrontOffsetFromSupportStation, "Dimensions");

                    this._FrontOffsetFromSupportStationParameterCore.Visible = false;

                    this._FrontOffsetFromSupportStationParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(this._FrontOffsetFromSupportStationParameterCore));

                    this._FrontOffsetFromSupportStationParameterCore.ValueChanged += new EventHandler(_FrontOffsetFromSupportStationParameterCore_ValueChanged);
                }

                return this._FrontOffsetFromSupportStationParameterCore;
            }
        }

        /// <summary>
        /// Recomputes FrontStation from the current front support station and the new offset.
        /// </summary>
        void _FrontOffsetFromSupportStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateFrontStation();
        }

        protected virtual BParameter<IBLength> FrontOffsetFromSupportStationParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.FrontOffsetFromSupportStationParameterCore))
                    return BParameter<IBLength>.Empty;

                return this.FrontOffsetFromSupportStationParameterCore;
            }
        }

        protected virtual BParameter<IBLength> FrontSideOffsetParameterCore
        {
            get
            {
                if (this._FrontSideOffsetParameterCore == null)
                {
                    this._FrontSideOffsetParameterCore = new BParameter<IBLength>(this, "FrontSideOffset",
                            BParameterSymbol.SpannedElementFrontSideOffset, "Dimensions");

                    this._FrontSideOffsetParameterCore.Visible = false;
                }

                return this._FrontSideOffsetParameterCore;
            }
        }


        protected virtual BParameter<IBLength> FrontSideOffsetParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontSideOffsetParameterCore))
                    return this.FrontSideOffsetParameterCore;

                return BParameter<IBLength>.Empty;
            }
        }

        protected virtual BParameter<IBAngle> FrontSkewAngleParameterCore
        {
            get
            {
                if (this._FrontSkewAngleParameterCore == null)
                {
                    this._FrontSkewAngleParameterCore = new BParameter<IBAngle>(this, "FrontSkewAngle",
                            BParameterSymbol.SpannedElementFrontSkewAngle, "Dimensions");
                    this._FrontSkewAngleParameterCore.Visible = false;
                }

                return this._FrontSkewAngleParameterCore;
            }
        }


        protected virtual BParameter<IBAngle> FrontSkewAngleParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontSkewAngleParameterCore))
                    return this.FrontSkewAngleParameterCore;

                return BParameter<IBAngle>.Empty;
            }
        }

        protected virtual BParameter<IBStation> FrontStationParameterCore
        {
            get
            {
                if (this._FrontStationParameterCore == null)
                {
                    this._FrontStationParameterCore = new BParameter<IBStation>(this, "FrontStation",
                            BParameterSymbol.SpannedElementFrontStation, "Dimensions");
                    this._FrontStationParameterCore.Visible = false;
                }

                return this._FrontStationParameterCore;
            }
        }


        protected virtual BParameter<IBStation> FrontStationParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontStationParameterCore))
                    return this.FrontStationParameterCore;

                return BParameter<IBStation>.Empty;
            }
        }
        #endregion

      
        /// <summary>
        /// Builds the display name from the resource format, both support names and a 1-based
        /// index.
        /// </summary>
        public override string Name
        {
            get
            {
                string format = Resources.Strings.Bridge.ElementName_Span;

                // A missing support is shown as "[No support]" instead of throwing.
                string frontSupportName = this.FrontSupport != null ? this.FrontSupport.Name : "[No support]";
                string backSupportName = this.BackSupport != null ? this.BackSupport.Name : "[No support]";


                // For example, supports "A" and "B", an empty ElementTypeName and Index 0 give
                // format + "(A-B),  1", with two spaces because the type name is empty.
                return format + "(" + frontSupportName + '-' + backSupportName + "), " + this.ElementTypeName + " " + (this.Index + 1);
            }
        }


        /// <summary>
        /// The Element type Name
        /// </summary>
        public virtual string ElementTypeName
        {
            get
            {
                return "";
            }
        }


        /// <summary>
        /// Always false for spanned elements.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism
        {
            get { return false; }
        }



        /// <summary>
        /// Sealed as false: a spanned element is never a collection, and subclasses cannot change
        /// this.
        /// </summary>
        public sealed override bool IsCollection
        {
            get { return false; }
        }

        /// <summary>
        /// Hidden from property browsers and editor completion; reading it returns the front
        /// station.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override double Station
        {
            get
            {
                return this.FrontStationParameter.Value;
            }
            // Assignments are ignored; the station is driven by the front support and its offset.
            set
            {
            }
        }

        /// <summary>
        /// Read-only in effect: the getter reads the hidden parameter and the setter discards the
        /// value.
        /// </summary>
        public double BackAzimuth
        {
            get
            {
                return this.BackAzimuthParameter.Value;
            }
            set
            {
            }
        }

        //Prida sa k stanici vzadu
        public double BackOffsetFromSupportStation
        {
            get
            {
                return this.BackOffsetFromSupportStationParameter.Value;
            }
            // Writes the parameter; the ValueChanged handler wired in its core getter then
            // recalculates BackStation.
            set
            {
                this.BackOffsetFromSupportStationParameter.Value = value;
            }
        }


        /// <summary>
        /// Extends the span beyond the front point in FrontEndPoint and widens the lower bound in
        /// IsOnStation.
        /// </summary>
        public double FrontEndOffset
        {
            get
            {
                return this.FrontEndOffsetParameter.Value;
            }
            set
            {
                this.FrontEndOffsetParameter.Value = value;
            }
        }


        /// <summary>
        /// Extends the span beyond the back point in BackEndPoint and widens the upper bound in
        /// IsOnStation.
        /// </summary>
        public double BackEndOffset
        {
            get
            {
                return this.BackEndOffsetParameter.Value;
            }
            set
            {
                this.BackEndOffsetParameter.Value = value;
            }
        }
        public double BackSkewAngle
        {
            get
            {
                return this.BackSkewAngleParameter.Value;
            }
            set
            {
                this.BackSkewAngleParameter.Value = value;
            }
        }

        public double BackStation
        {
            get
            {
                return this.BackStationParameter.Value;
            }
            protected set
            {
                this.BackStationParameter.Value = value;
            }
        }


        /// <summary>
        /// Replacing the support runs, in order: detach and BackSupportChanging, assign, re-attach
        /// with station and skew copy, BackSupportChanged with the old support, and finally a name
        /// change.
        /// </summary>
        public BSupport BackSupport
        {
            get
            {
                return this._BackSupport;
            }
            set
            {
                // Assigning the support that is already set does nothing, so no events fire.
                if (this._BackSupport != value)
                {
                    // Kept so BackSupportChanged can report the support that was replaced.
                    BSupport temp = this._BackSupport;

                    this.OnBackSupportChanging(true);
                    this._BackSupport = value;
                    this.OnBackSupportChanged(true, temp);

                    // Raised last, because Name reads both support names.
                    this.OnNameChanged();


                }

            }
        }

        public double FrontAzimuth
        {
            get
            {
                return this.FrontAzimuthParameter.Value;
            }
            set
            {
            }
        }
        //Prida sa k stanici vpredu
        public double FrontOffsetFromSupportStation
        {
            get
            {
                return this.FrontOffsetFromSupportStationParameter.Value;
            }
            set
            {
                this.FrontOffsetFromSupportStationParameter.Value = value;
            }
        }


        public double FrontSkewAngle
        {
            get
            {
                return this.FrontSkewAngleParameter.Value;
            }
            set
            {
                this.FrontSkewAngleParameter.Value = value;
            }
        }


        public double FrontStation
        {
            get
            {
                return this.FrontStationParameter.Value;
            }
            protected set
            {
                this.FrontStationParameter.Value = value;
            }
        }



        /// <summary>
        /// Same sequence as the BackSupport setter, applied to the front end.
        /// </summary>
        public BSupport FrontSupport
        {
            get
            {
                return this._FrontSupport;
            }
            set
            {
                if (this._FrontSupport != value)
                {
                    BSupport temp = this._FrontSupport;

                    this.OnFrontSupportChanging(true);
                    this._FrontSupport = value;
                    this.OnFrontSupportChanged(true, temp);

                    this.OnNameChanged();
                }

            }
        }

        /// <summary>
        /// Looked up from the road on every read, using the current front station and skew; nothing
        /// is cached.
        /// </summary>
        public virtual BCrossSection FrontCrossSection
        {
            get { return this.Bridge.RoadWrapper.GetCrossSection(this.FrontStation, this.FrontSkewAngle); }
        }

        public virtual BCrossSection BackCrossSection
        {
            get { return this.Bridge.RoadWrapper.GetCrossSection(this.BackStation, this.BackSkewAngle); }
        }



        /// <summary>
        /// Lateral position used by FrontPoint and FrontTopOffset; it is read from the hidden
        /// parameter, not from the cached GetSideOffset values.
        /// </summary>
        public virtual double FrontSideOffset
        {
            get
            {
                return this.FrontSideOffsetParameter.Value;
            }
            set
            {
                this.FrontSideOffsetParameter.Value = value;
            }
        }

        public virtual double BackSideOffset
        {
            get
            {
                return this.BackSideOffsetParameter.Value;
            }
            set
            {
                this.BackSideOffsetParameter.Value = value;
            }
        }


        /// <summary>
        /// The point on the front cross-section at FrontSideOffset, raised vertically by
        /// FrontTopOffset.
        /// </summary>
        public virtual BXyz FrontPoint
        {
            get
            {
                BXyz p = this.FrontCrossSection.GetPoint(this.FrontSideOffset);

                p = p.Add(new BXyz(0.0, 0.0, this.FrontTopOffset));

                return p;
            }
        }

        /// <summary>
        /// The point on the back cross-section at BackSideOffset, raised vertically by
        /// BackTopOffset.
        /// </summary>
        public virtual BXyz BackPoint
        {
            get
            {
                BXyz p = this.BackCrossSection.GetPoint(this.BackSideOffset);

                p = p.Add(new BXyz(0.0, 0.0, this.BackTopOffset));

                return p;
            }
        }

        /// <summary>
        /// Extends the line past the back point, away from the front, by BackEndOffset, then adds
        /// the slope shift; for example, back (0,0,0), front (10,0,0) and offset 0.5 give
        /// (−0.5,0,0) before the shift.
        /// </summary>
        public virtual BXyz BackEndPoint
        {
            get
            {
                BXyz p1 = this.BackPoint;
                BXyz p2, u;
                // Unit vector from the back point toward the front point; the negative multiplier
                // below points it outward past the back.
                u = this.FrontPoint.Subtract(p1).Normalized;

                p2 = u.Multiply(-this.BackEndOffset);
                p2 = p2.Add(p1);

                p2 = p2.Add(this.GetBackEndPointMovement());
                return p2;
            }
        }


        /// <summary>
        /// Extends the line past the front point, away from the back, by FrontEndOffset, then adds
        /// the slope shift; with the same points and offset 0.5 it gives (10.5,0,0) before the
        /// shift.
        /// </summary>
        public virtual BXyz FrontEndPoint
        {
            get
            {
                BXyz p1 = this.FrontPoint;
                BXyz p2, u;
                u = p1.Subtract(this.BackPoint).Normalized;

                p2 = u.Multiply(this.FrontEndOffset);

                p2 = p2.Add(p1);

                p2 = p2.Add(this.GetFrontEndPointMovement());
                return p2;

            }
        }

        /// <summary>
        /// Direction and size of the front shift: the direction runs downhill from the higher end
        /// point to the lower one, and the size comes from GetEndPointMovement(true).
        /// </summary>
        public virtual BXyz GetFrontEndPointMovement()
        {
            //Zisti ci body nakloneho mosta su zalozene rovnako alebo inac
            BXyz v;
            // When both ends are at the same height, the else branch is taken, so the direction
            // runs from the front point toward the back point.
            if (this.FrontPoint.Z < this.BackPoint.Z)
            {
                v = this.FrontPoint.Subtract(this.BackPoint).Normalized;
            }
            else
            {
                v = this.BackPoint.Subtract(this.FrontPoint).Normalized;
            }

            return v.Multiply(this.GetEndPointMovement(true));
        }

        /// <summary>
        /// Same direction rule as GetFrontEndPointMovement, scaled by the back height instead.
        /// </summary>
        public virtual BXyz GetBackEndPointMovement()
        {
            //Zisti ci body nakloneho mosta su zalozene rovnako alebo inac
            BXyz v;
            if (this.FrontPoint.Z < this.BackPoint.Z)
            {
                v = this.FrontPoint.Subtract(this.BackPoint).Normalized;
            }
            else
            {
                v = this.BackPoint.Subtract(this.FrontPoint).Normalized;
            }

            return v.Multiply(this.GetEndPointMovement(false));
        }

        /// <summary>
        /// Returns the end height times the tangent of the slope angle between the front and back
        /// points; a level span gives zero.
        /// </summary>
        public virtual double GetEndPointMovement(bool front)
        {
            double l, uhol, vyska;
            l = this.BackPoint.Subtract(this.FrontPoint).Length;
            // For example, points 5.0 apart with a rise of 3.0 give asin(0.6) and a tangent of
            // 0.75, so a height of 2.0 returns 1.5. Coincident points make the ratio 0/0, so the
            // result is NaN.
            uhol = Math.Asin(Math.Abs(this.BackPoint.Z - this.FrontPoint.Z) / l);
            vyska = 0.0;
            if (front)
            {
                vyska = this.GetFrontHeight();
            }
            else
            {
                vyska = this.GetBackHeight();
            }


            return vyska * Math.Tan(uhol);
        }


        /// <summary>
        /// The straight line between the two end points, so it includes the end offsets and the
        /// slope shifts.
        /// </summary>
        public override BCurve LocationCurve
        {
            get
            {
                return new BLine(this.FrontEndPoint, this.BackEndPoint);
            }
        }

        /// <summary>
        /// Passes the front station and skew angle to Bridge.GetTopOffsetSpanned; the back variant
        /// passes the back values.
        /// </summary>
        public virtual double FrontTopOffsetSpanned
        {
            get { return Bridge.GetTopOffsetSpanned(this, FrontStation, FrontSkewAngle); }
        }

        public virtual double BackTopOffsetSpanned
        {
            get { return Bridge.GetTopOffsetSpanned(this, BackStation, BackSkewAngle); }
        }

        /// <summary>
        /// Vertical lift used by FrontPoint; it also passes the front side offset to
        /// Bridge.GetTopOffset.
        /// </summary>
        public virtual double FrontTopOffset
        {
            get { return Bridge.GetTopOffset(this, FrontStation, FrontSkewAngle, this.FrontSideOffset); }
        }

        public virtual double BackTopOffset
        {
            get { return Bridge.GetTopOffset(this, BackStation, BackSkewAngle, this.BackSideOffset); }
        }

        /// <summary>
        /// Intersects the given cross-section with the unextended front-to-back line; GetPoint and
        /// GetSideOffset rely on this result.
        /// </summary>
        public virtual BXyz GetLinePoint(BCrossSection crossSection)
        {
            BXyz p1 = this.FrontPoint;
            BXyz p2 = this.BackPoint;
            BLine line = new BLine(p1, p2);

            BXyz point = crossSection.GetIntersection(line);

            return point;
        }

        /// <summary>
        /// Created once with the arguments shown and reused until NotifyParameterChanged clears the
        /// field.
        /// </summary>
        public virtual BCrossSections CrossSections
        {
            get
            {
                if (this._CrossSections == null)
                {
                    this._CrossSections = new BCrossSections(this, 4.0, false);
                }
                return this._CrossSections;
            }
        }

        /// <summary>
        /// Returns the same collection as CrossSections unless a subclass overrides it.
        /// </summary>
        public virtual BCrossSections CrossSectionsForElementCreate
        {
            get
            {
                return this.CrossSections;
            }
        }

        /// <summary>
        /// Any parameter change can move the end points, so the cached cross-sections and side
        /// offsets are both discarded after the base handling.
        /// </summary>
        public override void NotifyParameterChanged(IBParameter parameter)
        {
            base.NotifyParameterChanged(parameter);

            this._CrossSections = null;
            SetSideOffsetsInvalid();
        }

        #endregion

        /// <summary>
        /// Returns minHeight increased by the depth of the lowest sampled point below the front
        /// point, measured after the same rotation; the increase applies only when that point is
        /// more than one step from the back end.
        /// </summary>
        public virtual double GetEndHeight(double minHeight)
        {
            BCrossSection cs1 = this.Bridge.RoadWrapper.GetCrossSection(this.FrontStation, this.FrontSkewAngle);
            BCrossSection cs2 = this.Bridge.RoadWrapper.GetCrossSection(this.BackStation, this.BackSkewAngle);
            double so1 = this.GetSideOffset(cs1);
            double so2 = this.GetSideOffset(cs2);
            BXyz p1 = cs1.GetPoint(so1);
            BXyz p2 = cs2.GetPoint(so2);
            // Vector from the back point to the front point; its horizontal length and its Z give
            // the chord angle.
            BXyz delta = p1.Subtract(p2);
            double dl = Math.Sqrt(delta.X * delta.X + delta.Y * delta.Y);
            // angle1 is the negated elevation angle of that chord. Every point below goes through
            // the same RotateY(angle1) before its Z is compared, so all heights share one turned
            // frame.
            double angle1 = -Math.Atan2(delta.Z, dl);
            // The front point's rotated Z is the reference; samples above it give positive dZ, and
            // samples below give negative dZ.
            double mpZ = p1.RotateY(angle1).Z;
            double nominZ = 0.0, nominS = cs1.Station, nomaxZ = 0.0, nomaxS = cs1.Station;
            // Splits the station range into ceil(length) equal steps of at most 1.0; for example,
            // 100 to 112.5 gives 13 steps of about 0.9615. Equal stations give 0/0, so ds is NaN
            // and the final test below fails.
            double ds = (this.BackStation - this.FrontStation) / Math.Ceiling(this.BackStation - this.FrontStation);
            // Runs only while FrontStation < BackStation; the back end is not included here and is
            // checked separately after the loop.
            for (double s = this.FrontStation; s < this.BackStation; s += ds)
            {
                // Loop samples use a skew angle of 0.0, whereas the closing check uses the back
                // cross-section with BackSkewAngle.
                BCrossSection cs = this.Bridge.RoadWrapper.GetCrossSection(s, 0.0);
                this.CheckCrossSectionMinMax(cs, mpZ, angle1, ref nominZ, ref nominS, ref nomaxZ, ref nomaxS);
            }
            this.CheckCrossSectionMinMax(cs2, mpZ, angle1, ref nominZ, ref nominS, ref nomaxZ, ref nomaxS);
            // For example, minHeight 1.2 with the lowest dZ −0.3 at station 105, back station
            // 112.5 and ds 0.96 returns 1.5.
            if (nominZ < 0.0 && Math.Abs(nominS - cs2.Station) > ds)
            {
                minHeight -= nominZ;
            }
            return minHeight;
        }

        /// <summary>
        /// Like GetEndHeight, but heights are measured against the given cross-section's point, and
        /// a low point counts only when it is more than one step from both ends.
        /// </summary>
        public virtual double GetCurrentHeight(double minHeight, BCrossSection thisCrossSection)
        {
            BCrossSection cs1 = this.Bridge.RoadWrapper.GetCrossSection(this.FrontStation, this.FrontSkewAngle);
            double so1 = this.GetSideOffset(cs1);
            BXyz p1 = cs1.GetPoint(so1);
            BCrossSection cs2 = this.Bridge.RoadWrapper.GetCrossSection(this.BackStation, this.BackSkewAngle);
            double so2 = this.GetSideOffset(cs2);
            BXyz p2 = cs2.GetPoint(so2);
            BXyz delta = p1.Subtract(p2);
            double dl = Math.Sqrt(delta.X * delta.X + delta.Y * delta.Y);
            double angle1 = -Math.Atan2(delta.Z, dl);
            double sideOfffset = this.GetSideOffset(thisCrossSection);
            // The reference point is taken on thisCrossSection at its cached side offset, turned
            // by the same chord angle as the samples.
            BXyz thisPoint = thisCrossSection.GetPoint(sideOfffset).RotateY(angle1);
            double sumHeight = minHeight;
            double mpZ = thisPoint.Z;
            // Starting from zero, the minimum is only recorded for samples below the reference; if
            // none are below, nominZ stays 0 and sumHeight is unchanged.
            double nominZ = 0.0, nominS = this.BackCrossSection.Station, nomaxZ = 0.0, nomaxS = this.BackCrossSection.Station;
            double ds = (this.BackStation - this.FrontStation) / Math.Ceiling(this.BackStation - this.FrontStation);
            for (double s = this.FrontStation; s < this.BackStation; s += ds)
            {
                BCrossSection cs = this.Bridge.RoadWrapper.GetCrossSection(s, 0.0);
                this.CheckCrossSectionMinMax(cs, mpZ, angle1, ref nominZ, ref nominS, ref nomaxZ, ref nomaxS);
            }
            this.CheckCrossSectionMinMax(cs2, mpZ, angle1, ref nominZ, ref nominS, ref nomaxZ, ref nomaxS);
            // Excluding low points within one step of either end keeps the end cross-sections
            // themselves from raising the height.
            if (nominZ < 0.0 && Math.Abs(nominS - cs2.Station) > ds && Math.Abs(nominS - cs1.Station) > ds)
            {
                sumHeight -= nominZ;
            }
            return sumHeight;
        }

        /// <summary>
        /// Updates the running lowest and highest height differences, and their stations, for one
        /// cross-section relative to referenceZ after rotation by angle1.
        /// </summary>
        protected void CheckCrossSectionMinMax(BCrossSection crossSection, double referenceZ, double angle1,
            ref double minZ, ref double minS, ref double maxZ, ref double maxS)
        {
            double sideOffset = this.GetSideOffset(crossSection);
            BXyz crossPoint = crossSection.GetPoint(sideOffset).RotateY(angle1);
            double dZ = crossPoint.Z - referenceZ;
            // Because callers start minZ and maxZ at 0.0, only a negative dZ can set the minimum
            // and only a positive dZ can set the maximum.
            if (dZ < minZ)
            {
                minZ = dZ;
                minS = crossSection.Station;
            }
            if (dZ > maxZ)
            {
                maxZ = dZ;
                maxS = crossSection.Station;
            }
        }
    }
}
