/*
 * Manages one group of bridge parts of a single kind for a WPF view: the ordered part list, the
 * selected part, and a scrolling window of tabs bounded by _startIndex and _endIndex. Structural
 * edits go through AddPart, InsertPart and RemovePart, which also create or remove each part's
 * descriptor in the parent's descriptor. UpdatePiers and UpdateSpans rebuild parts from a support
 * list, one part per support or one per adjacent pair, and then OnPart resets the selection and
 * the tab window. With uniform definition every part copies its values from the first. A group
 * built with a parent adds itself to the parent's Parts list.
 */
using CommandHandlers;
using BrinoZa.Core;
using DBridge.Revit;
using DBridge;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;
using RoadDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;


namespace REX.DBridgeContinuousGirders.Main
{
	public class BridgePartsViewModel : BaseViewModel, IDataErrorInfo
	{
		protected string _menuName;

		protected string _menuDescription;

		protected string _uniformDefinitionText;

		protected string _uniformDefinitionToolTip;

		/// <summary>
		/// The parameterless constructor replaces both of these with commands bound to RangeForward
		/// and RangeBackward, so these null-bound instances only exist until then.
		/// </summary>
		private readonly CommandHelper _moveRangeForward = new CommandHelper(null, null);

        private readonly CommandHelper _moveRangeBackward = new CommandHelper(null, null);

        /// <summary>
        /// The PartType setter assigns this and also fills MenuName and MenuDescription; the
        /// parameterless constructor sets Any directly, which leaves the menu texts unset.
        /// </summary>
        internal PartTypeEnum _partType;

		private MainViewModel _parent;

		private ObservableCollection<BridgePartViewModel> _parts;

		private BridgePartViewModel _selectedPart;

        /// <summary>
        /// Total width available for tabs; UpdateRange fits the window of part tabs into it.
        /// </summary>
        private double _listWidth = 120.0;

        /// <summary>
        /// _startIndex and _endIndex are inclusive indexes into _parts of the first and last tab
        /// shown; UpdateRange recomputes _endIndex from _startIndex, so only _startIndex is moved
        /// by hand.
        /// </summary>
        protected int _startIndex;

        protected int _endIndex = int.MaxValue;

        /// <summary>
        /// When true, all parts share the first part's values and the tab strip is hidden.
        /// </summary>
        private bool _uniformDefinition;

        protected bool _orientation;

		private bool _layoutDependent = true;

        public CommandHelper MoveRangeForward => _moveRangeForward;

        public CommandHelper MoveRangeBackward => _moveRangeBackward;

        public string UniformDefinitionText
		{
			get
			{
				return _uniformDefinitionText;
			}
			set
			{
				if (_uniformDefinitionText != value)
				{
					_uniformDefinitionText = value;
					OnPropertyChanged("UniformDefinitionText");
				}
			}
		}

		public string UniformDefinitionToolTip
		{
			get
			{
				return _uniformDefinitionToolTip;
			}
			set
			{
				if (_uniformDefinitionToolTip != value)
				{
					_uniformDefinitionToolTip = value;
					OnPropertyChanged("UniformDefinitionToolTip");
				}
			}
		}

		public bool LayoutDependent
		{
			get
			{
				return _layoutDependent;
			}
			set
			{
				if (_layoutDependent != value)
				{
					_layoutDependent = value;
					OnPropertyChanged("LayoutDependent");
				}
			}
		}

		/// <summary>
		/// Without a parent, names are hidden and codes are shown.
		/// </summary>
		public bool NameVisibility => _parent != null && _parent.NameVisibility;

        public bool CodeVisibility => _parent == null || _parent.CodeVisibility;

        /// <summary>
        /// Base 310, plus 60 when names are shown and 100 for generation settings; for example, a
        /// GenerationSetting group with names shown gives 370 + 100 = 470.
        /// </summary>
        public double ParametersWidth => (NameVisibility ? 370 : 310) + (PartType == PartTypeEnum.GenerationSetting ? 100 : 0);

        /// <summary>
        /// Switches the images grid between one row (true) and one column (false); every grid-size
        /// property depends on it, so all of them are raised again.
        /// </summary>
        public bool Orientation
		{
			get
			{
				return _orientation;
			}
			set
			{
				if (_orientation != value)
				{
					_orientation = value;
					OnPropertyChanged("Orientation");
					OnPropertyChanged("ColumnsInner");
					OnPropertyChanged("ColumnsOuter");
					OnPropertyChanged("RowsInner");
					OnPropertyChanged("RowsOuter");
				}
			}
		}

		/// <summary>
		/// Example: three images give 3 columns and 1 row when Orientation is true, and 1 column
		/// and 3 rows when it is false.
		/// </summary>
		public int ColumnsOuter
		{
			get
			{
				if (!_orientation)
				{
					return 1;
				}
				return ImagesList.Count;
			}
		}

		public int RowsOuter
		{
			get
			{
				if (!_orientation)
				{
					return ImagesList.Count;
				}
				return 1;
			}
		}

		public string MenuName
		{
			get
			{
				return _menuName;
			}
			set
			{
				if (_menuName != value)
				{
					_menuName = value;
					OnPropertyChanged("MenuName");
				}
			}
		}

		public string MenuDescription
		{
			get
			{
				return _menuDescription;
			}
			set
			{
				if (_menuDescription != value)
				{
					_menuDescription = value;
					OnPropertyChanged("MenuDescription");
				}
			}
		}

		public PartTypeEnum PartType
		{
			get
			{
				return _partType;
			}
			// Each listed kind uses the same resource text for both name and description; kinds
			// without a case here, such as Any, leave the menu texts as they were.
			private set
			{
				_partType = value;
				switch (_partType)
				{
				case PartTypeEnum.Abutment:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Abutments;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Abutments;
					break;
				case PartTypeEnum.Pier:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Piers;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Piers;
					break;
				case PartTypeEnum.Bearing:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Bearings;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Bearings;
					break;
				case PartTypeEnum.GirderSet:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_GirderSets;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_GirderSets;
					break;
				case PartTypeEnum.GirderType:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_GirderType;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_GirderType;
					break;
				case PartTypeEnum.Deck:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Decks;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Decks;
					break;
				case PartTypeEnum.Roadway:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Roadways;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Roadways;
					break;
				case PartTypeEnum.Barrier:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Barriers;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Barriers;
					break;
				case PartTypeEnum.GenerationSetting:
					MenuName = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Generation;
					MenuDescription = REX.DBridgeContinuousGirders.Resources.Strings.Texts.Menu_Generation;
					break;
				}
			}
		}

		/// <summary>
		/// True once at least one part exists; raised again after every add, remove or clear.
		/// </summary>
		public bool Visibility => _parts.Count > 0;

        public bool UniformDefinition
		{
			get
			{
				return _uniformDefinition;
			}
			// The copy from the first part runs before the change notice, so bindings read values
			// that are already updated; UpdateList then shows or hides the tabs and refits the
			// window.
			set
			{
				if (_uniformDefinition != value)
				{
					_uniformDefinition = value;
					UpdateFromFirst(true);
					OnPropertyChanged("UniformDefinition");
					UpdateList();
				}
			}
		}

		/// <summary>
		/// Raises the layout properties the tab strip binds to and refits the visible window.
		/// </summary>
		public void UpdateList()
		{
			OnPropertyChanged("TabsVisible");
			OnPropertyChanged("ListHeight");
			OnPropertyChanged("ListWidth");
			UpdateRange();
		}

		public ObservableCollection<BridgePartViewModel> Parts
		{
			get
			{
				return _parts;
			}
			// Null and the current instance are ignored; a new list selects its first part (or
			// null when it is empty) and refits the window.
			protected set
			{
				if (value != null && _parts != value)
				{
					_parts = value;
					SelectedPart = _parts.FirstOrDefault();
					OnPropertyChanged("Parts");
					OnPropertyChanged("Visibility");
					OnPropertyChanged("RangeModifierEndWidth");
					UpdateList();
				}
			}
		}

		public void PartsClear()
		{
			_parts.Clear();
			SelectedPart = null;
			OnPropertyChanged("Parts");
			OnPropertyChanged("Visibility");
			OnPropertyChanged("RangeModifierEndWidth");
			UpdateList();
		}

		public BridgePartViewModel SelectedPart
		{
			get
			{
				return _selectedPart;
			}
			// On a new selection the part is told whether it is first or last, and it pulls shared
			// values from the first part without forcing. Selecting the tab at either edge of the
			// visible window then shifts the window one step that way, so a neighbouring tab stays
			// reachable; for example, with window 2..5, selecting index 5 moves _startIndex to 3.
			set
			{
				if (value != _selectedPart)
				{
					_selectedPart = value;
					if (_selectedPart != null)
					{
						value.SetParametersVisibility(value == _parts.First(), value == _parts.Last());
						_selectedPart.UpdateValuesFromFirst(Parts.FirstOrDefault(), false);
					}
					OnPropertyChanged("SelectedPart");
					OnPropertyChanged("ImagesList");
					if (_parts.IndexOf(_selectedPart) == _endIndex)
					{
						RangeForward();
					}
					if (_parts.IndexOf(_selectedPart) == _startIndex)
					{
						RangeBackward();
					}
				}
			}
		}

		public bool TabsVisible
		{
			get
			{
				// Reading this property also refits the window as a side effect whenever tabs are
				// shown.
				bool flag = !_uniformDefinition && _parts.Count > 1;
				if (flag)
				{
					UpdateRange();
				}
				return flag;
			}
		}

		public int ListHeight
		{
			get
			{
				// The strip gets 30 units of height only when more than one tab is in the window;
				// otherwise it collapses to 0.
				if (!_uniformDefinition && _parts.Count((BridgePartViewModel item) => item.VisibleAtList) > 1)
				{
					return 30;
				}
				return 0;
			}
		}

		/// <summary>
		/// Without a selection, each read returns a fresh empty collection, so the count-based grid
		/// dimension becomes 0.
		/// </summary>
		public ObservableCollection<ImagesViewModel> ImagesList
		{
			get
			{
				if (_selectedPart != null)
				{
					return _selectedPart.ImagesList;
				}
				return new ObservableCollection<ImagesViewModel>();
			}
		}

		public MainViewModel Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				if (_parent != value)
				{
					_parent = value;
					OnPropertyChanged("Parent");
				}
			}
		}

		public double ListWidth
		{
			get
			{
				return _listWidth;
			}
			set
			{
				if (value != _listWidth)
				{
					_listWidth = value;
					OnPropertyChanged("ListWidth");
					UpdateRange();
				}
			}
		}

		/// <summary>
		/// The back arrow takes 30 units only when tabs are hidden before the window; the end arrow
		/// below does the same only when tabs follow _endIndex.
		/// </summary>
		public double RangeModifierStartWidth
		{
			get
			{
				if (_startIndex <= 0)
				{
					return 0.0;
				}
				return 30.0;
			}
		}

		public double RangeModifierEndWidth
		{
			get
			{
                if (_endIndex >= this._parts.Count - 1)
                {
                    return 0.0;
                }
                return 30.0;
			}
		}

		/// <summary>
		/// Setting Parts here runs the full setter, so the window is computed once even for an
		/// empty list.
		/// </summary>
		public BridgePartsViewModel()
		{
			_moveRangeForward = new CommandHelper(delegate
			{
				RangeForward();
			}, null);
			_moveRangeBackward = new CommandHelper(delegate
			{
				RangeBackward();
			}, null);
			_partType = PartTypeEnum.Any;
			Parts = new ObservableCollection<BridgePartViewModel>();
		}

		/// <summary>
		/// Fields are set directly, so no change notices fire; PartType runs its setter to fill the
		/// menu texts. Adding the group to the parent happens last, after it is fully set up.
		/// </summary>
		public BridgePartsViewModel(MainViewModel parent, PartTypeEnum type, string uniformDefinitionText, string uniformDefinitionToolTip)
			: this()
		{
			_uniformDefinitionText = uniformDefinitionText;
			_uniformDefinitionToolTip = uniformDefinitionToolTip;
			PartType = type;
			_parent = parent;
			if (_parent != null)
			{
				_parent.Parts.Add(this);
			}
		}

		public string Error => null;

        /// <summary>
        /// Error is always null and only Parts is checked; any other property name, including valid
        /// ones, returns the wrong-property message.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                case "Parts":
                    return ValidateParts();
                default:
                    return REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_WrongProperty;
                }
            }
        }

        private string ValidateParts()
		{
			if (_parts == null)
			{
				return REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_WrongParts;
			}
			return null;
		}

		/// <summary>
		/// Requires Parent and its Descriptor to be set, because the part's descriptor is created
		/// there; the part becomes the selection when nothing is selected yet.
		/// </summary>
		public void UpdatePart(BridgePartViewModel part)
		{
			part.CreateDescriptor(Parent.Descriptor);
			if (SelectedPart == null)
			{
				SelectedPart = part;
			}
			OnPropertyChanged("Visibility");
		}

		public void AddPart(BridgePartViewModel part)
		{
			Parts.Add(part);
			UpdatePart(part);
		}

		/// <summary>
		/// index follows ObservableCollection.Insert rules, so it must lie between 0 and Count.
		/// </summary>
		public void InsertPart(int index, BridgePartViewModel part)
		{
			Parts.Insert(index, part);
			UpdatePart(part);
		}

		/// <summary>
		/// The descriptor is removed before the part leaves the list; if the removed part was
		/// selected, the selection falls back to the first remaining part or null.
		/// </summary>
		public void RemovePart(BridgePartViewModel part)
		{
			part.RemoveDescriptor(Parent.Descriptor);
			Parts.Remove(part);
			if (SelectedPart == part)
			{
				SelectedPart = Parts.FirstOrDefault();
			}
			OnPropertyChanged("Visibility");
		}

		/// <summary>
		/// Starts from the full tail of the list and shrinks it; _startIndex is never changed here.
		/// </summary>
		public void UpdateRange()
		{
			_endIndex = _parts.Count - 1;
			// Starting from _startIndex, drops tabs from the end until their summed ListWidth
			// fits, always leaving at least two tabs. Example: widths 50,50,50 with ListWidth 120
			// give 150, then drop one to get 100, so _endIndex ends at 1. Each subtraction
			// reads the tab that was just dropped from the window.
			for (double num = Parts.SkipWhile((BridgePartViewModel arg, int idx) => idx < _startIndex).Sum((BridgePartViewModel item) => item.ListWidth); num > ListWidth && _endIndex > _startIndex + 1; num -= Parts[_endIndex + 1].ListWidth)
			{
				_endIndex--;
			}
			UpdateVisibility();
			OnPropertyChanged("RangeModifierStartWidth");
			OnPropertyChanged("RangeModifierEndWidth");
		}

		/// <summary>
		/// Marks parts inside the inclusive window as shown in the tab list and all others as
		/// hidden.
		/// </summary>
		private void UpdateVisibility()
		{
			for (int i = 0; i < _parts.Count; i++)
			{
				_parts[i].VisibleAtList = (_startIndex <= i && _endIndex >= i);
			}
		}

		/// <summary>
		/// Moves the window one tab right only while tabs remain past _endIndex; the end index is
		/// then refitted to the widths.
		/// </summary>
		private void RangeForward()
		{
			if (_endIndex < _parts.Count - 1)
			{
				_startIndex++;
				UpdateRange();
			}
		}

		/// <summary>
		/// Moves the window one tab left only while _startIndex is above 0.
		/// </summary>
		private void RangeBackward()
		{
			if (_startIndex > 0)
			{
				_startIndex--;
				UpdateRange();
			}
		}

		/// <summary>
		/// Walks every sibling group of the parent, this one included, with no reference part.
		/// </summary>
		internal void UpdateAllLayoutDependentParameters()
		{
			foreach (BridgePartsViewModel part in Parent.Parts)
			{
				part.UpdateLayoutDependentParameters(null);
			}
		}

		internal void UpdateLayoutDependentParameters(BridgePartViewModel refPart)
		{
			foreach (BridgePartViewModel part in Parts)
			{
				part.UpdateLayoutDependentParameters(refPart);
			}
		}

		/// <summary>
		/// Full refresh after the part list has changed shape: each part learns again whether it is
		/// first or last, the selection returns to the first part and the window restarts at index
		/// 0. Any exception inside is swallowed, leaving whatever state had been reached.
		/// </summary>
		internal void OnPart()
		{
            try
            {
                foreach (BridgePartViewModel part in Parts)
                {
                    part.SetParametersVisibility(part == _parts.First(), part == _parts.Last());
                    part.UpdateLayoutDependentParameters(null);
                    part.OnPropertyChanged("NameSpecificShort");
                }
                SelectedPart = Parts.FirstOrDefault();
                OnPropertyChanged("Parts");
                _startIndex = 0;
                UpdateRange();
                OnPropertyChanged("TabsVisible");
                OnPropertyChanged("ListHeight");
            }
			catch {}
		}

		/// <summary>
		/// Removes the first part of type T whose StationInner equals the support's, then
		/// refreshes; when none matches, nothing changes. Exceptions are swallowed.
		/// </summary>
		public void RemovePiers<T>(PierLayoutViewModel pier) where T : PositionViewModel
		{
            try
            {
                T val = (from item in _parts.OfType<T>()
                             where item.StationInner == pier.StationInner
                             select item).FirstOrDefault();

                if (val != null)
                {
                    RemovePart(val);
                    OnPart();
                }
            }
            catch {  }
		}

		/// <summary>
		/// val is the span starting at the removed support and val2 the span ending there. When
		/// both exist they merge: val takes val2's start support and val2 is removed, so spans A-B
		/// and B-C become A-C when B goes. A single matching span is removed outright, and OnPart
		/// runs in every case that does not throw.
		/// </summary>
		public void RemoveSpans<T>(PierLayoutViewModel pier) where T : SpanViewModel
		{
            try
            {
                var parts = _parts.OfType<T>();
                T val = parts.FirstOrDefault((item) => item.StartStationInner == pier.StationInner);
                T val2 = parts.FirstOrDefault((item) => item.EndStationInner == pier.StationInner);
                if (val != null)
                {
                    if (val2 != null)
                    {
                        val.StartPier = val2.StartPier;
                        RemovePart(val2);
                        val.Update();
                    }
                    else
                    {
                        RemovePart(val);
                    }
                }
                else if (val2 != null)
                {
                    RemovePart(val2);
                }
                OnPart();
            }
            catch { }
        }

        /// <summary>
        /// Keeps one part of type T per support, aligned by index, and acts only if selected is in
        /// supports. Normally only the selected index is refreshed. With fewer parts than supports,
        /// the loop runs to the end and inserts a new part until the counts match. Example:
        /// supports A,N,B,C, parts for A,B,C, and N selected at 1: index 1 inserts a part for N,
        /// then indexes 2 and 3 get B and C reassigned. Returns the last created part, or null.
        /// </summary>
        public T UpdatePiers<T, V>(List<V> supports, V selected = null) where T : PositionViewModel, new()
            where V : PierLayoutViewModel
        {
            try
            {
                if (supports.Contains(selected))
                {
                    int num = supports.IndexOf(selected);
                    int num2 = num + 1;
                    // Remembers the selected index, because only that part refetches its
                    // descriptor.
                    var indexOf = num;
                    // When the selected index has no part yet, the whole list is walked from 0.
                    if (_parts.Count <= num)
                    {
                        num = 0;
                    }
                    if (_parts.Count < supports.Count)
                    {
                        num2 = supports.Count;
                    }
                    T result = null;
                    for (; num < num2; num++)
                    {
                        var supportIn = supports[num];
                        // Insertions change the part count inside the loop, so both checks read
                        // the live count.
                        T item = (Parts.Count <= num) ? null : (Parts[num] as T);
                        if (item != null)
                        {
                            if (_parts.Count >= supports.Count)
                            {
                                item.Pier = supportIn;
                                if (num == indexOf)
                                {
                                    item.GetActualDescriptor();
                                }
                                item.Update();
                            }
                            else
                            {
                                result = new T
                                {
                                    Pier = supportIn
                                };
                                result.Init(this, Parent.Bridge.LengthUnit);
                                InsertPart(num, result);
                            }
                        }
                        else
                        {
                            // No part of type T sits at this index, so a new one is appended to
                            // the end of the list.
                            result = new T
                            {
                                Pier = supportIn
                            };
                            result.Init(this, Parent.Bridge.LengthUnit);
                            AddPart(result);
                        }
                    }
                    OnPart();
                    return result;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Keeps one span per pair of adjacent supports, span i running from support i to i+1.
        /// Selecting the last support refreshes the span that ends there, so the second-to-last
        /// support is used. Example: supports A,B,C, one span A-B, C selected: val is B, the part
        /// count forces the loop over 0..1, span 0 is reset to A-B, and the missing span 1 is
        /// created as B-C and returned.
        /// </summary>
        public T UpdateSpans<T, V>(List<V> supports, V selected = null) where T : SpanViewModel, new()
            where V : PierLayoutViewModel
        {
            try
            {
                if (supports.Contains(selected))
                {
                    V val = selected;
                    if (val == supports.Last() && supports.Count > 1)
                    {
                        val = supports[supports.Count - 2];
                    }
                    int num = supports.IndexOf(val);
                    int num2 = num + 1;
                    if (_parts.Count <= num)
                    {
                        num = 0;
                    }
                    if (_parts.Count < supports.Count - 1)
                    {
                        num2 = supports.Count - 1;
                    }
                    T result = null;
                    while (num < num2)
                    {
                        val = supports[num];
                        T val2 = (Parts.Count <= num) ? null : (Parts[num] as T);
                        if (val2 != null)
                        {
                            val2.StartPier = (val as V);
                            // A span at the last support has no end support, so it is removed;
                            // Update still runs on it.
                            if (num <= supports.Count - 2)
                            {
                                val2.EndPier = (supports[num + 1] as V);
                            }
                            else
                            {
                                RemovePart(val2);
                            }
                            val2.Update();
                        }
                        else if (supports.Count > num + 1)
                        {
                            result = new T
                            {
                                StartPier = (val as V),
                                EndPier = (supports[num + 1] as V)
                            };
                            result.Init(this, Parent.Bridge.LengthUnit);
                            AddPart(result);
                        }
                        // The previous span is re-ended at this span's start support, so
                        // neighbouring spans stay joined after a support moves or is inserted.
                        if (num > 0)
                        {
                            T val3 = (_parts.Count <= num - 1) ? null : (_parts[num - 1] as T);
                            if (val3 != null)
                            {
                                val3.EndPier = (val as V);
                                val3.Update();
                            }
                        }
                        num++;
                    }
                    OnPart();
                    return result;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Builds the ordered support list from the piers, putting the first abutment in front and
        /// the last abutment at the end when each is in use, but only when there are at least two
        /// supports in total. Example: two used abutments and two piers give A0,P1,P2,A1.
        /// </summary>
        public T UpdatePiers<T, V>(BridgeLayoutViewModel bridge, V selected = null) where T : PositionViewModel, new() where V : PierLayoutViewModel
		{
			List<V> list = new List<V>(bridge.Piers as IEnumerable<V>);
			if (bridge.Abutments.Count + list.Count > 1)
			{
				if (bridge.Abutments.First().Use)
				{
					list.Insert(0, bridge.Abutments.First() as V);
				}
				if (bridge.Abutments.Last().Use)
				{
					list.Add(bridge.Abutments.Last() as V);
				}
			}
			return UpdatePiers<T, V>(list, selected);
		}

		/// <summary>
		/// Builds the same support list as UpdatePiers; A0,P1,P2,A1 yields three spans.
		/// </summary>
		public T UpdateSpans<T, V>(BridgeLayoutViewModel bridge, V selected = null) where T : SpanViewModel, new() where V : PierLayoutViewModel
		{
			List<V> list = new List<V>(bridge.Piers as IEnumerable<V>);
			if (bridge.Abutments.Count + list.Count > 1)
			{
				if (bridge.Abutments.First().Use)
				{
					list.Insert(0, bridge.Abutments.First() as V);
				}
				if (bridge.Abutments.Last().Use)
				{
					list.Add(bridge.Abutments.Last() as V);
				}
			}
			return UpdateSpans<T, V>(list, selected);
		}

		/// <summary>
		/// With uniform definition every part copies from the first; otherwise only parts flagged
		/// CopyFromFirst do. No parts means nothing happens.
		/// </summary>
		public void UpdateValuesFromFirst()
		{
			BridgePartViewModel bridgePartViewModel = _parts.FirstOrDefault();
			if (bridgePartViewModel != null)
			{
				if (UniformDefinition)
				{
					foreach (BridgePartViewModel part in _parts)
					{
						part.UpdateValuesFromFirst(bridgePartViewModel, false);
					}
					return;
				}
				foreach (BridgePartViewModel item in _parts.Where((BridgePartViewModel item) => item.CopyFromFirst))
				{
					item.UpdateValuesFromFirst(bridgePartViewModel, false);
				}
			}
		}

		public void UpdateValuesFromSource()
		{
			foreach (BridgePartViewModel part in _parts)
			{
				part.UpdateValuesFromSource();
			}
		}

		public void SetUnits(CommonConverters.UnitType type, string unit)
		{
			foreach (BridgePartViewModel part in _parts)
			{
				part.SetUnits(type, unit);
			}
		}

		/// <summary>
		/// Only parts that belong to the given support get the new unit.
		/// </summary>
		public void SetUnits(CommonConverters.UnitType type, string unit, PierLayoutViewModel pier)
		{
			foreach (BridgePartViewModel item in _parts.Where((BridgePartViewModel item) => item.IsPier(pier)))
			{
				item.SetUnits(type, unit);
			}
		}

		public void SetDefaultValues(RoadPart roadPart, bool reshape)
		{
			foreach (BridgePartViewModel part in Parts)
			{
				part.SetDefaultValues(roadPart, reshape);
			}
		}

		/// <summary>
		/// Collects each part's messages in part order, passing MenuName to every part.
		/// </summary>
		public IList<string> Validate()
		{
            List<string> list = new List<string>();
            foreach (BridgePartViewModel part in Parts)
			{
				list.AddRange(part.Validate(MenuName));
			}
			return list;
		}

		/// <summary>
		/// Nothing is shown when there are no messages. The header is singular for one message and
		/// plural otherwise, each message follows in its own paragraph after a dash, and the box is
		/// modal over the extension's window.
		/// </summary>
		public void ShowErrors()
		{
			IList<string> list = Validate();
			if (list.Count > 0 && list.Count > 0)
			{
				string text = (list.Count == 1) ? REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ValidateErrors_Error : REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ValidateErrors_Errors;
				for (int i = 0; i < list.Count; i++)
				{
					string str = text;
					string text2 = str + Environment.NewLine + Environment.NewLine + "- " + list[i];
					text = text2;
				}
				MessageBox.Show((Window)Parent.Extension.GetWindow(), text, REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_ValidateErrors_Warning, MessageBoxButton.OK);
			}
		}

		/// <summary>
		/// Refits the list only when the part sits at or past the second-to-last shown tab, for
		/// example index 3 or later when _endIndex is 4; a part not in the list has index -1.
		/// </summary>
		public void UpdateListFromItem(BridgePartViewModel part)
		{
			if (_parts.IndexOf(part) >= _endIndex - 1)
			{
				UpdateList();
			}
		}

		public void UpdateErrors()
		{
			foreach (BridgePartViewModel part in _parts)
			{
				part.UpdateErrors();
			}
		}

		public void UpdateDescriptors(bool force = false)
		{
			foreach (BridgePartViewModel part in _parts)
			{
				part.UpdateDescriptor(force);
			}
		}

		/// <summary>
		/// Needs at least two parts. With uniform definition, the first part shows both its
		/// first-only and last-only parameters, and the rest are hidden from the tabs and copy from
		/// it without forcing. Otherwise the rest copy with the given force, get their default
		/// copy-button state and return to the tab list.
		/// </summary>
		public void UpdateFromFirst(bool force = false)
		{
			if (Parts.Count > 1)
			{
				BridgePartViewModel bridgePartViewModel = Parts.First();
				if (_uniformDefinition)
				{
					bridgePartViewModel.SetParametersVisibility(true, true);
					for (int i = 1; i < Parts.Count; i++)
					{
						BridgePartViewModel bridgePartViewModel2 = Parts[i];
						bridgePartViewModel2.VisibleAtList = false;
						bridgePartViewModel2.UpdateValuesFromFirst(bridgePartViewModel, false);
					}
					return;
				}
				bridgePartViewModel.SetParametersVisibility(true, bridgePartViewModel == Parts.Last());
				for (int j = 1; j < Parts.Count; j++)
				{
					BridgePartViewModel bridgePartViewModel3 = Parts[j];
					bridgePartViewModel3.UpdateValuesFromFirst(bridgePartViewModel, force);
					bridgePartViewModel3.CopyVisible = bridgePartViewModel3.CopyVisibleDefault;
					bridgePartViewModel3.VisibleAtList = true;
				}
			}
		}

		/// <summary>
		/// i is passed by reference, so a part may move the loop index; the loop resumes one past
		/// whatever value the part leaves.
		/// </summary>
		public void SetDescriptors(BridgeDescriptor bridgeDescriptor)
		{
			for (int i = 0; i < _parts.Count; i++)
			{
				_parts[i].SetDescriptor(bridgeDescriptor, ref i);
			}
		}
	}
}
