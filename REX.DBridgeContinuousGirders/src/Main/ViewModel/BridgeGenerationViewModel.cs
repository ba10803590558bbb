/*
 * Tracks the progress of a Generation that runs on another dispatcher. Run starts a pool task that
 * calls the generation on the civil dispatcher and waits for it, handing it three callbacks.
 * TotalAction resets the counters and sets the total, IncrementAction records the last item and
 * adds one to the count, and EndThread lets go of the task. Both progress callbacks go through the
 * window dispatcher, so bound properties change on the UI thread. The Generated and Total setters
 * also raise Progress and ProgressText.
 */
using REX.DBridgeRoadDataModel.ProfileRoad;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class BridgeGenerationViewModel : BaseViewModel
    {
        /// <summary>
        /// Dispatcher of the progress window. When it is null, progress callbacks are ignored.
        /// </summary>
        protected Dispatcher _windowDispatcher;
        protected Task _task;

        protected Generation _generation;
        protected string CurrentItem
        {
            get { return _currentItem; }
            set
            {
                if (_currentItem != value)
                {
                    _currentItem = value;
                    OnPropertyChanged("CurrentItem");
                    OnPropertyChanged("ProgressText");
                }
            }
        }
        private string _currentItem;
        protected int _generated;
        protected int _total;

        protected bool _mode;

        public BridgeGenerationViewModel(Generation generation, Dispatcher windowDispatcher)
        {
            try
            {
                _windowDispatcher = windowDispatcher;
                Generation = generation;
            }
            catch { }
        }
        /// <summary>
        /// Does nothing unless both the generation and the civil dispatcher are set. The pool task
        /// does not finish until the civil dispatcher has finished running the whole generation.
        /// </summary>
        public void Run(Dispatcher civilDispatcher)
        {
            if (_generation != null && civilDispatcher != null)
            {
                _task = Task.Run(() =>
                {
                    civilDispatcher.Invoke(() => { _generation.Invoke(TotalAction, IncrementAction, EndThread); });
                });
            }
        }
        public Generation Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }
        public int Generated
        {
            get { return _generated; }
            set
            {
                if (_generated != value)
                {
                    _generated = value;
                    OnPropertyChanged("Generated");
                    OnPropertyChanged("Progress");
                    OnPropertyChanged("ProgressText");
                }
            }
        }
        public int Total
        {
            get { return _total; }
            set
            {
                if (_total != value)
                {
                    _total = value;
                    OnPropertyChanged("Total");
                    OnPropertyChanged("Progress");
                    OnPropertyChanged("ProgressText");
                }
            }
        }
        /// <summary>
        /// Fraction done, from 0 to 1. For example, 3 generated out of 12 gives 0.25. A total of
        /// zero reports 1.0, which avoids dividing by zero.
        /// </summary>
        public double Progress
        {
            get
            {
                if (_total == 0) return 1.0;
                else return (double)_generated / (double)_total;
            }
        }
        public string ProgressText
        {
            get
            {
                // With no total yet, it shows the generic generation text. Otherwise it reads like
                // "3 / 12: " followed by the last-item label and either the item name or the none
                // text.
                if (_total == 0) return Texts.CurvedBridge_Generation;
                else return _generated.ToString() + " / " + _total.ToString() + ": " + Texts.LastGeneratedItem + " " + (_currentItem != null ? _currentItem : Texts.None);
            }
        }
        public bool Mode
        {
            get { return _mode; }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }
        /// <summary>
        /// Called by the generation. Invoke blocks the caller until the UI thread has applied all
        /// three values.
        /// </summary>
        public void TotalAction(int total)
        {
            if(_windowDispatcher != null)
            {
                _windowDispatcher.Invoke(new Action(() =>
                {
                    // The item is cleared first, so the progress text restarts with the none text
                    // instead of an item left over from an earlier run.
                    CurrentItem = null;
                    Generated = 0;
                    Total = total;
                }));
            }
        }
        /// <summary>
        /// Invoke waits on the UI thread, so the count and the last item move together for each
        /// generated item.
        /// </summary>
        public void IncrementAction(string item)
        {
            if(_windowDispatcher != null)
            {
                _windowDispatcher.Invoke(new Action(() =>
                {
                    CurrentItem = item;
                    Generated++;
                }));
            }
        }
        /// <summary>
        /// Disposes the task only if it has reached a final state, and always clears the reference.
        /// When EndThread is called from inside the generation, the task is usually still waiting
        /// on the civil dispatcher, so it is only dropped, not disposed.
        /// </summary>
        protected void EndThreadInner()
        {
            try
            {

            }
            finally
            {
                if (_task.IsCanceled == true || _task.IsCompleted == true || _task.IsFaulted == true)
                {
                    _task.Dispose();
                }
                _task = null;
            }
        }
        /// <summary>
        /// Passed to the generation as its end callback. Any exception from EndThreadInner is
        /// absorbed here.
        /// </summary>
        protected void EndThread()
        {
            try
            {
                EndThreadInner();
            }
            catch { }
        }
    }
}
