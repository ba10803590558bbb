/*
 * Specialises LoadCorridorViewModel to read corridors through a CorridorNative object on a
 * separate civil dispatcher. Assigning CivilDispatcher, as the constructor does, calls Run at
 * once. Run opens the native object, reads the document's corridor names on it and publishes them
 * to CorridorNames through the window dispatcher. Loading starts on a pool task and is then moved
 * onto the civil dispatcher, where FillCorridor or FillAllCorridors report back through the base
 * class callbacks. EndLoadAction finishes the load by dropping both the native object and the task
 * reference. CanEdit is re-raised whenever progress or the corridor selection changes.
 */
using REX.DBridgeRoadDataModel.ProfileRoad;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using System.Threading.Tasks;
using CorridorNativeFull;
using REX.DBridgeContinuousGirders.Resources.Strings;
using CorridorModel;
using BrinoZa.Core;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class CivilLoadCorridorViewModel : LoadCorridorViewModel
    {
        protected Dispatcher _civilDispatcher;
        protected Task _task;
        /// <summary>
        /// Created on first use by OpenCivilNative and released by setting it to null. The next
        /// open creates a fresh instance.
        /// </summary>
        protected CorridorNative _civil;
        public CivilLoadCorridorViewModel(Dispatcher civilDispatcher, Dispatcher windowDispatcher) : base(windowDispatcher)
        {
            try
            {
                CivilDispatcher = civilDispatcher;
            }
            catch { }
        }

        /// <summary>
        /// True when nothing is in progress and either a corridor is selected or there are no
        /// corridor names at all. For example, an empty name list keeps the dialog editable.
        /// </summary>
        public bool CanEdit
        {
            get { return NoProgress && (SelectedCorridor != null || _corridorNames.Count == 0); }
        }
        protected override void OnShowProgressChanged()
        {
            base.OnShowProgressChanged();
            OnPropertyChanged("CanEdit");
        }
        protected override void OnCorridorChanged()
        {
            OnPropertyChanged("CanEdit");
        }
        /// <summary>
        /// The finalizer only drops the reference to the native object.
        /// </summary>
        ~CivilLoadCorridorViewModel()
        {
            CloseCivilNative();
        }
        public void Run()
        {
            if (OpenCivilNative())
            {
                List<string> names = null;
                // If the lambda never sets names, it stays null and is turned into an empty
                // collection below.
                _civil.ExecuteNative(() => names = _civil.DocumentCorridorsNames, false);
                if(_windowDispatcher != null)
                {
                    // CorridorNames is assigned on the window dispatcher so its change notice is
                    // raised on the UI thread. With no window dispatcher, the names are discarded.
                    _windowDispatcher.Invoke(new Action(() => CorridorNames = names != null ? new ObservableCollection<string>(names) : new ObservableCollection<string>()));
                }
            }
        }
        /// <summary>
        /// Set-only. Assigning the current value does nothing. A new non-null value runs Run on the
        /// calling thread, and any exception from it is swallowed.
        /// </summary>
        public Dispatcher CivilDispatcher
        {
            set
            {
                try
                {
                    if (_civilDispatcher != value)
                    {
                        _civilDispatcher = value;
                        if (_civilDispatcher != null) Run();
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Returns whether a native object is present after the lazy creation.
        /// </summary>
        public bool OpenCivilNative()
        {
            if (_civil == null)
            {
                _civil = new CorridorNative();
            }
            return _civil != null;
        }
        public void CloseCivilNative()
        {
            try
            {
                if (_civil != null)
                {
                    _civil = null;
                }
            }
            catch { }
        }
        protected void EndThreadInner()
        {
            try
            {
            }
            catch { }
            finally
            {
                _task = null;
            }
        }
        protected void EndThread()
        {
            try
            {
                EndThreadInner();
            }
            catch { }
        }
        /// <summary>
        /// The base cleanup runs first, then the native object is dropped, then the task reference.
        /// </summary>
        protected override void EndLoadAction()
        {
            base.EndLoadAction();
            CloseCivilNative();
            EndThread();
        }
        /// <summary>
        /// Loads the corridor named in _selectedCorridorName, reporting through the base class
        /// SetProgressSingle and SetResultSingle callbacks. If no native object can be opened, the
        /// load is ended at once.
        /// </summary>
        protected override void LoadCorridorInner()
        {
            if (OpenCivilNative())
            {
                _civil.FillCorridor(false, _selectedCorridorName, SetProgressSingle, SetResultSingle);
            }
            else
            {
                EndLoadAction();
            }
        }
        /// <summary>
        /// Starts a new pool task that queues LoadCorridorInner on the civil dispatcher at
        /// Background priority. When this is called from DoWorkSingle, it returns as soon as the
        /// task has started, and the new task replaces the one in _task.
        /// </summary>
        private void LoadCorridor()
        {
            _task = Task.Run(() =>
            {
                if (_civilDispatcher != null)
                {
                    _civilDispatcher.Invoke(() => { LoadCorridorInner(); }, DispatcherPriority.Background);
                }
            });
        }
        private void LoadCorridors()
        {
            if (OpenCivilNative())
            {
                _civil.FillAllCorridors(false, SetProgressAll, SetResultAll);
            }
            else
            {
                EndLoadAction();
            }
        }
        /// <summary>
        /// Overrides the base single-corridor work handler. It returns right after starting the
        /// task, so the actual loading finishes later on the civil dispatcher.
        /// </summary>
        protected override void DoWorkSingle(object sender, DoWorkEventArgs e)
        {
            _task = Task.Run(() =>
            {
                if (_civilDispatcher != null)
                {
                    _civilDispatcher.Invoke(() => { LoadCorridor(); });
                }
            });
        }
        /// <summary>
        /// Same pattern as DoWorkSingle, but it fills every corridor through SetProgressAll and
        /// SetResultAll.
        /// </summary>
        protected void DoWorkAll(object sender, DoWorkEventArgs e)
        {
            _task = Task.Run(() =>
            {
                if (_civilDispatcher != null)
                {
                    _civilDispatcher.Invoke(() => { LoadCorridors(); });
                }
            });
        }
        /// <summary>
        /// When setSelections is true, the corridor is loaded synchronously on the current thread.
        /// Baseline, region, profiles and end codes are then restored by name from whatever
        /// _baselines, _regions and _profiles hold afterwards. A name that is not found sets that
        /// selection to null.
        /// </summary>
        protected override void DeserializeDescriptor(string xml, bool setSelections)
        {
            _bridgeDescriptor = CivilBridgeDescriptor.Deserialize(xml);
            // The as cast yields null if the result is not a CivilBridgeDescriptor, and then no
            // selections are restored.
            CivilBridgeDescriptor desc = _bridgeDescriptor as CivilBridgeDescriptor;
            if (setSelections && desc != null)
            {
                _selectedCorridorName = desc.CorridorName;
                LoadCorridorInner();
                SelectedBaseline = _baselines.FirstOrDefault(item => item.Name == desc.BaselineName);
                SelectedRegion = _regions.FirstOrDefault(item => item.NameRange == desc.RegionName);
                SelectedRoadProfile = _profiles.FirstOrDefault(item => item.Name == desc.WayProfile);
                // The road profile and the terrain profile are both looked up in the same
                // _profiles list.
                SelectedTerrainProfile = _profiles.FirstOrDefault(item => item.Name == desc.TerrainProfile);
                RoadEndCodeLeft = desc.LeftCode;
                RoadEndCodeRight = desc.RightCode;
            }
        }
    }
}
