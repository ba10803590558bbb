/*
 * Mirrors bridge data from bound source objects onto a road viewer: an alignment polyline plus
 * pier and abutment markers. Setting a dependency property funnels through StaticNotify into
 * Notify, which reads the source by reflection into the cached _alignment, _piers and _abutments
 * lists and then redraws. Later edits to a bound collection arrive in coll_CollectionChanged,
 * which patches the pier cache or rebuilds the abutment cache before redrawing. Lengths are
 * multiplied by _scale, which only GetAlignment sets, so piers or abutments read before the
 * alignment use the scale already in place (1 at start).
 */
using BrinoZa.Components.Viewer;
using BrinoZa.Components.Viewer.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using static BrinoZa.Components.Viewer.BViewRoad.ViewDirection;

namespace BrinoZa.ViewerAdapter
{
    public partial class ViewerAdapter : UserControl, INotifyCollectionChanged
    {
        /// <summary>
        /// Shared handle to a control; the constructor also writes it, so it points at the most
        /// recently constructed control rather than the first.
        /// </summary>
        private static ViewerAdapter instance;
        /// <summary>
        /// Returns the stored control, creating one only when none has been constructed yet.
        /// </summary>
        public static ViewerAdapter GetInstance()
        {
            if (instance == null)
            {
                instance = new ViewerAdapter();
            }
            return instance;
        }
        /// <summary>
        /// Starts with empty lists so the Clear and AddRange calls in GetAlignment and GetStations
        /// never meet a null list.
        /// </summary>
        private Alignment _alignment = new Alignment { alignPoints  = new List<Point3D>(), stations = new List<double>() };
        private List<Pier> _piers = new List<Pier>();
        private List<Abutment> _abutments = new List<Abutment>();
        private List<double> _crossSections = new List<double>();
        /// <summary>
        /// Multiplier applied to every length read from a source; angles, the pier index and the
        /// Use flag are left unscaled.
        /// </summary>
        private double _scale = 1;  
        private string _displayUnit = "ft";
        private string _modelUnit = "ft";

        public ViewerAdapter()
        {
            // Setting instance here as well makes a control created from markup become the one
            // GetInstance returns.
            instance = this;
            InitializeComponent();
        }

        public INotifyPropertyChanged AngleChange
        {
            get { return (INotifyPropertyChanged)GetValue(AngleChangeProperty); }
            set { SetValue(AngleChangeProperty, value); }
        }
        /// <summary>
        /// Shares StaticNotify with the other properties, but Notify has no branch that names
        /// AngleChange.
        /// </summary>
        public static readonly DependencyProperty AngleChangeProperty =
            DependencyProperty.Register("AngleChange", typeof(INotifyPropertyChanged), typeof(ViewerAdapter),
            new PropertyMetadata(null, new PropertyChangedCallback(StaticNotify)));

        public INotifyPropertyChanged AlignmentSource
        {
            get { return (INotifyPropertyChanged)GetValue(AlignmentSourceProperty); }
            set { SetValue(AlignmentSourceProperty, value); 
            }
        }
        public static readonly DependencyProperty AlignmentSourceProperty =
            DependencyProperty.Register("AlignmentSource", typeof(INotifyPropertyChanged), typeof(ViewerAdapter),
            new PropertyMetadata(null, new PropertyChangedCallback(StaticNotify)));


        public INotifyCollectionChanged StationsSource
        {
            get { return (INotifyCollectionChanged)GetValue(StationsSourceProperty); }
            set { SetValue(StationsSourceProperty, value);}
        }
        public static readonly DependencyProperty StationsSourceProperty =
            DependencyProperty.Register("StationsSource", typeof(INotifyCollectionChanged), typeof(ViewerAdapter),
                                        new PropertyMetadata(null, new PropertyChangedCallback(StaticNotify)));

        public INotifyCollectionChanged AbutmentsSource
        {
            get { return (INotifyCollectionChanged)GetValue(AbutmentsSourceProperty); }
            set { SetValue(AbutmentsSourceProperty, value); }
        }
        public static readonly DependencyProperty AbutmentsSourceProperty =
            DependencyProperty.Register("AbutmentsSource", typeof(INotifyCollectionChanged), typeof(ViewerAdapter),
                                        new PropertyMetadata(null, new PropertyChangedCallback(StaticNotify)));

        public INotifyCollectionChanged PiersSource
        {
            get { return (INotifyCollectionChanged)GetValue(PiersSourceProperty); }
            set { SetValue(PiersSourceProperty, value); }
        }
        public static readonly DependencyProperty PiersSourceProperty =
            DependencyProperty.Register("PiersSource", typeof(INotifyCollectionChanged), typeof(ViewerAdapter),
                                        new PropertyMetadata(null, new PropertyChangedCallback(StaticNotify)));

        /// <summary>
        /// Dependency property callbacks are static, so the change is forwarded to d, the control
        /// whose property changed.
        /// </summary>
        private static void StaticNotify(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var va = (ViewerAdapter)d;

            va.Notify(d, e);
        }

        /// <summary>
        /// A source that is an INotifyCollectionChanged always takes the first branch, even when
        /// bound to AlignmentSource, so such an object is never read as an alignment.
        /// </summary>
        private void Notify(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is INotifyCollectionChanged incc)
            {
                // DependencyProperty.ToString returns the registered name, so these cases must
                // match the strings passed to Register.
                switch (e.Property.ToString())
                {
                    case "PiersSource":
                        GetPiers((ICollection)incc, clear: true);
                        RedrawAllPiers();
                        break;
                    case "AbutmentsSource":
                        // Abutments are always re-read in full, unlike piers, which later get
                        // index-based patches.
                        RedrawAllAbutments(incc);
                        break;
                    // A station collection is not read here, but it still gets the change
                    // subscription below.
                    case "StationsSource":
                        break;
                }
                // Every collection handled here routes its later changes to
                // coll_CollectionChanged, which tells the sources apart only by type name.
                incc.CollectionChanged += coll_CollectionChanged;

            }
            else if (e.NewValue is INotifyPropertyChanged && e.Property.ToString() == "AlignmentSource")
            {
                // The alignment is read before drawing because DrawAlignment only uses the cached
                // _alignment and the current _displayUnit.
                GetAlignment(e.NewValue);
                DrawAlignment();
            }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        private void coll_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var shift = 0;
            // Type.ToString includes generic arguments, so a collection whose element type name
            // contains Abutment or Pier matches the checks below even if the collection type does
            // not.
            var senderName = sender.GetType().ToString();
            if (senderName.Contains("Abutment"))
            {
                RedrawAllAbutments(sender);
            }
            if (senderName.Contains("Pier"))
            {
                // Reset carries no item lists, so the cache is emptied and RedrawAllPiers draws
                // nothing until later Add events refill it.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    _piers.Clear();
                }
                else
                {
                    // When the source reports an old index at or past the cached count, shift
                    // pulls the index back to the last cached entry. Example: 3 cached piers and
                    // OldStartingIndex 5 give shift 1 + (5 - 3) = 3, so removal happens at index
                    // 2. For Add, OldStartingIndex is -1, so shift stays 0.
                    if (_piers.Count <= e.OldStartingIndex)
                    {
                        shift = 1 + (e.OldStartingIndex-_piers.Count);
                    }
                    // Move and Replace first drop the old items here and then insert the new ones
                    // below, so a Replace keeps the list length and a Move repositions its items.
                    if (e.Action == NotifyCollectionChangedAction.Move || e.Action == NotifyCollectionChangedAction.Remove ||
                        e.Action == NotifyCollectionChangedAction.Replace)
                    {
                        // Each removal reuses the same index because RemoveAt pulls the following
                        // entries down into it.
                        for (int i = 0; i < e.OldItems.Count; i++)
                            _piers.RemoveAt(e.OldStartingIndex-shift);
                    }
                    if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace ||
                        e.Action == NotifyCollectionChangedAction.Move)
                    {
                        // The same shift is taken off the new index so inserts line up with the
                        // adjusted removal position.
                        GetPiers(e.NewItems, i: e.NewStartingIndex-shift, clear: false);
                    }
                }
                // Piers are redrawn from the whole cache, so every marker label is renumbered from
                // 1 after any change.
                RedrawAllPiers();
               
            }
            viewRoad.Refresh();
        }

        /// <summary>
        /// Builds one Pier per source item from its public properties and inserts them from
        /// position i onward, keeping source order. With clear false, existing entries after i move
        /// back to make room.
        /// </summary>
        private void GetPiers(ICollection sender, int i = 0, bool clear = true)
        { 
            if (clear)
                _piers.Clear();
            foreach (var item in sender)
            {
                PropertyInfo[] props = item.GetType().GetProperties();
                var temp = new Pier();
                foreach (PropertyInfo itemProp in props)
                {
                    PierPropertySwitch(temp, itemProp, item);
                }
                // i++ advances the insertion point so the next item lands after this one.
                _piers.Insert(i++, temp);
            }
        }

        /// <summary>
        /// Same reflection mapping as GetPiers, but items are always appended, so callers rebuild
        /// the whole list rather than patching it.
        /// </summary>
        private void GetAbutments(ICollection sender, bool clear = true)
        {
            if (clear)
                _abutments.Clear();
            foreach (var item in sender)
            {
                PropertyInfo[] props = item.GetType().GetProperties();
                var temp = new Abutment();
                foreach (PropertyInfo itemProp in props)
                {
                    AbutmentPropertySwitch(temp, itemProp, item);
                }
                _abutments.Add(temp);
            }
        }


        /// <summary>
        /// Maps a source property onto the Pier by name; names not listed are ignored. The casts
        /// unbox directly, so a listed property whose value is not a boxed double (or int for
        /// Index) throws InvalidCastException.
        /// </summary>
        private void PierPropertySwitch(Pier temp, PropertyInfo itemProp, object item)
        {
            var name = itemProp.Name;
            switch (name)
            {
                case "Station":
                    temp.station = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "X":
                    temp.x = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "Y":
                    temp.y = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "Z":
                    temp.z = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "SkewAngle":
                    temp.skewAngle = (double)itemProp.GetValue(item, null);
                    break;
                case "Azimuth":
                    temp.azimuth = (double)itemProp.GetValue(item, null);
                    break;
                case "SideLengthLeft":
                    temp.leftPart = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "SideLengthRight":
                    temp.rightPart = (double)itemProp.GetValue(item, null) * _scale;
                    break;
                case "Index":
                    // This id is replaced by the marker id returned from SetFullFreeMarker once
                    // the pier is drawn.
                    temp.id = (int)itemProp.GetValue(item, null);
                    break;

                default:
                    break;
            } 
        }
        /// <summary>
        /// Handles the abutment-only Use flag and passes every other property to the pier mapping;
        /// passing temp there as a Pier means Abutment derives from Pier.
        /// </summary>
        private void AbutmentPropertySwitch(Abutment temp, PropertyInfo itemProp, object item)
        {
            var name = itemProp.Name;
            switch (name)
            {
                case "Use":
                    temp.abutmentUse = (bool)itemProp.GetValue(item, null);
                    break;

                default: 
                    PierPropertySwitch(temp, itemProp, item);
                    break;
            }
        }

        /// <summary>
        /// Each entry's text up to the first space is parsed as a number and scaled: "120.5 xyz"
        /// with _scale 2 gives 241. Double.Parse uses the current culture, and an empty collection
        /// throws at tempStations[0] after the list has already been cleared.
        /// </summary>
        private void GetStations(ICollection sender)
        {
            _alignment.stations.Clear();
            List<double> tempStations = new List<double>();
            foreach (string item in sender)
            {
                tempStations.Add(Double.Parse(item.Split(' ')[0]) * _scale);
            }
            _alignment.stations.AddRange(tempStations);
            _alignment.alignStart = tempStations[0];
            _alignment.alignEnd = tempStations[tempStations.Count - 1];
            // Start and end are taken from the first and last entries, so the length assumes the
            // stations are in ascending order.
            _alignment.alignLenght = _alignment.alignEnd - _alignment.alignStart;
        }

        /// <summary>
        /// Reads the alignment source by reflection, setting units and scale first so every length
        /// in the loop below is scaled by the new factor.
        /// </summary>
        private void GetAlignment(object sender)
        {
            PropertyInfo[] props = sender.GetType().GetProperties();
            PropertyInfo disUnit = props.FirstOrDefault(item => item.Name == "DisplayUnit"),
                        modUnit = props.FirstOrDefault(item => item.Name == "ModelUnit");
            // Both units and the scale are only updated when the source exposes DisplayUnit;
            // otherwise the previous _scale and units stay in effect.
            if (disUnit != null)
            {
                _displayUnit = (string)disUnit.GetValue(sender,  null);
                _modelUnit = (string)modUnit.GetValue(sender, null);
                _scale = CommonConverters.UnitConverter2.ScaleFactor(1, _displayUnit, _modelUnit);
            }
            foreach (PropertyInfo itemProp in props)
            {
                var name = itemProp.Name;
                switch (name)
                {
                    case "StartSection":
                        {
                            _alignment.alignStart = (double)itemProp.GetValue(sender,  null)*_scale;
                        }
                        break;
                    case "EndSection":
                        {
                            _alignment.alignEnd = (double)itemProp.GetValue(sender,  null)*_scale;
                        }
                        break;
                    case "Length":
                        {
                            _alignment.alignLenght = (double)itemProp.GetValue(sender,  null)*_scale;
                        }
                        break;
                    case "Stations":
                        {
                            // The source's list is copied and scaled like the other lengths, so a
                            // later Clear on _alignment.stations leaves the source's list as it is.
                            // GetProperties order is not guaranteed, so when both Stations and
                            // RoadSections exist either may win. The same holds for Baseline.
                            if (itemProp.GetValue(sender, null) is List<double> temp)
                            {
                                _alignment.stations.Clear();
                                _alignment.stations.AddRange(temp.Select(station => station * _scale));
                            }
                        }
                        break;
                    case "RoadSections":
                        {
                            // Points and stations are rebuilt together, one entry per road
                            // section, so DrawAlignment can pair alignPoints[i] with stations[i].
                            _alignment.alignPoints.Clear();
                            _alignment.stations.Clear();
                            foreach (object item in (IList)itemProp.GetValue(sender, null))
                            {
                                // A coordinate the section item does not expose stays 0.
                                Point3D point = new Point3D();
                                foreach (var item2 in item.GetType().GetProperties())
                                {
                                    name = item2.Name;
                                    switch (name)
                                    {
                                        case "Station":
                                            {
                                                _alignment.stations.Add((double)item2.GetValue(item, null) * _scale);
                                            }
                                            break;
                                        case "X":
                                            {
                                                point.X = (double)item2.GetValue(item, null) * _scale;
                                            }
                                            break;
                                        case "Y":
                                            {
                                                point.Y = (double)item2.GetValue(item, null) * _scale;
                                            }
                                            break;
                                        case "Z":
                                            {
                                                point.Z = (double)item2.GetValue(item, null) * _scale;
                                            }
                                            break;
                                    }
                                }
                                _alignment.alignPoints.Add(point);
                            }
                        }
                        break;

                    // Unlike Stations, this does not clear the station list, so stations filled
                    // from RoadSections can remain beside Baseline points.
                    case "Baseline":
                        {
                            if (itemProp.GetValue(sender, null) is List<System.Windows.Media.Media3D.Point3D> temp)
                            {
                                _alignment.alignPoints.Clear();
                                // Builds new scaled points so the source's list and values are
                                // left as they are.
                                _alignment.alignPoints.AddRange(temp.Select(point => new Point3D(point.X * _scale, point.Y * _scale, point.Z * _scale)));
                            }
                        }
                        break;
                    
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Without an argument it draws every cached abutment numbered from 1.
        /// </summary>
        private void DrawAbutments(ICollection<Abutment> newAbuts = null)
        {
            int i = newAbuts != null ? _abutments.IndexOf(newAbuts.GetEnumerator().Current) + 1 : 1;
            foreach (Abutment item in newAbuts ?? _abutments)
            {
                // Only abutments marked for use are drawn, and i advances only for those, so
                // labels run A 1, A 2 over the used ones with no gaps.
                if (item.abutmentUse)
                    DrawPier(item, BViewRoad.Marker.MarkerTypeEnum.Abutment, "A ", ref i);
            }
            viewRoad.Refresh();
        }

        /// <summary>
        /// Without an argument it draws every cached pier, labelled P 1, P 2 and so on in cache
        /// order.
        /// </summary>
        private void DrawPiers(ICollection<Pier> newPiers = null)
        {
            int i = newPiers != null ? _piers.IndexOf(newPiers.GetEnumerator().Current) + 1 : 1;
            foreach (Pier item in newPiers ?? _piers)
            {
                DrawPier(item, BViewRoad.Marker.MarkerTypeEnum.Pier, "P ", ref i);
            }
            viewRoad.Refresh();
        }

        /// <summary>
        /// Places one marker at the item's plan position with z fixed at 0 and its station as the
        /// length, using the display unit for the point.
        /// </summary>
        private void DrawPier(Pier item, BViewRoad.Marker.MarkerTypeEnum type, string symbol, ref int i)
        {
            SpaceXYZ point = new SpaceXYZ(item.x, item.y, 0.0f, _displayUnit)
            {
                Length = item.station,
                HorizontalPartName = item.x.ToString(),
                Name = "Alignment"
            };
            // The returned marker id is stored on the cached item, overwriting any Index read from
            // the source.
            item.id = viewRoad.SetFullFreeMarker(symbol + i.ToString(), item.azimuth, 0, BViewRoad.Marker.AngleType.Azimunth, item.leftPart, item.rightPart, point,
                BViewRoad.ViewDirection.Plane, type);
            // Incremented through ref so the caller's loop numbers the next marker.
            i++;
        }

        /// <summary>
        /// Clears the abutment markers, re-reads all abutments from the given collection, then
        /// draws the full cache.
        /// </summary>
        private void RedrawAllAbutments(object abut = null)
        {
            viewRoad.ClearAbutments();
            GetAbutments((ICollection)abut);
            DrawAbutments();
        }
        /// <summary>
        /// Unlike the abutment version, this does not re-read the source; callers must update
        /// _piers first.
        /// </summary>
        private void RedrawAllPiers()
        {
            viewRoad.ClearPiers();
            DrawPiers();
        }
        
        private void DrawAlignment()
        {
            // ClearMarkers also removes the pier and abutment markers, so they are drawn again
            // from the cached lists once the alignment is set.
            viewRoad.ClearData();
            viewRoad.ClearMarkers();
            List<SpaceXYZ> points = new List<SpaceXYZ>();
            // stations[i] is read for each point, so the station list must hold at least as many
            // entries as alignPoints.
            for (int i = 0; i < _alignment.alignPoints.Count; i++)
            {
                var item = _alignment.alignPoints[i];
                SpaceXYZ point = new SpaceXYZ(item.X, item.Y, item.Z, _displayUnit)
                {
                    Length = _alignment.stations[i],
                    Name = "Alignment"
                };
                points.Add(point);

            }
            // The whole alignment is sent as one plane-view polyline under a fixed name; piers and
            // abutments are drawn after it from their cached lists.
            viewRoad.SetListSpaceXYZ("road1", 0, "Alignment", 0, points, Plane);
            DrawPiers();
            DrawAbutments();
        }
    }
}
