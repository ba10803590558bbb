/*
 * Tracks one edit transaction owned by a single bridge parameter, logging each value change as
 * text. Start records the first parameter and marks the transaction as started. End closes it only
 * for that same parameter or on cancel, then raises Ended with the combined cancel state and
 * clears the log. A cancel requested through IsCancelled lasts until the transaction ends.
 */
using System;
using Autodesk.REX.Framework;
using Autodesk.AutoCAD.DatabaseServices;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Collections;

namespace REX.Bridges.Common.Extension
{
    public class BExtensionTransaction : BExtensionObject
    {
        #region Constructor
        public BExtensionTransaction(BExtension extension) : base(extension)
        {
        } 
        #endregion
        
        #region ThisMethod

        #region Methods

        #region AppendLog
        public virtual void AppendLog(IBParameter parameter, double newValue, double oldValue)
        {
            // Writes element name, parameter BridgeName, old value and new value, e.g. "Deck:Width
            // 10 => 12"; the old value comes first although it is the last argument.
            Log.Add(String.Format("{0}:{1} {2} => {3}", parameter.Element.Name, parameter.BridgeName, oldValue, newValue));
        } 
        #endregion

        #region Start
        public virtual void Start(IBParameter parameter)
        {
            // While a parameter owns the transaction, starts from other parameters are ignored and
            // do not replace it.
            if (Parameter == null)
            {
                _Parameter = parameter;
                IsStartedCore = true;
            }
        }
        #endregion

        #region Cancel
        public virtual void Cancel()
        {
            End(null, true);
        }
        #endregion
        #region End
        public virtual void End(IBParameter parameter, bool cancel)
        {
            // A cancel ends the transaction whichever parameter is passed; otherwise only the
            // owning parameter can end it.
            if (cancel || Parameter == parameter)
            {
                _Parameter = null;
                EndCore(cancel);
                Log.Clear();
            }
        } 
        #endregion
        #region EndCore
        protected virtual void EndCore(bool cancel)
        {
            if (IsStarted)
            {
                IsStartedCore = false;
                // An explicit cancel and a cancel requested earlier through IsCancelled are
                // merged, and the flag is reset so the next transaction starts uncancelled; Ended
                // is raised only if the transaction had started.
                cancel = cancel | IsCancelled;
                IsCancelledCore = false;
                if (EndedCore != null)
                {
                    EndedCore(this, new BExtensionTransactionEndedEventArgs(cancel));
                }
            }
        }
        #endregion

        #endregion

        #region Events

        #region Ended
        public virtual event EventHandler<BExtensionTransactionEndedEventArgs> Ended
        {
            add { EndedCore += value; }
            remove { EndedCore -= value; }
        }
        protected EventHandler<BExtensionTransactionEndedEventArgs> EndedCore;
        #endregion

        #endregion

        #region Properties and fields

        #region IsCancelled

        protected virtual bool IsCancelledCore
        {
            get { return _IsCancelledCore; }
            set { _IsCancelledCore = value; }
        }
        private bool _IsCancelledCore;

        public virtual bool IsCancelled
        {
            get { return IsCancelledCore; }
            // The setter can only turn the flag on; assigning false is ignored, and only EndCore
            // resets it.
            set { IsCancelledCore = IsCancelledCore || value; }
        }
        #endregion

        #region IsStarted

        protected virtual bool IsStartedCore
        {
            get { return _IsStartedCore; }
            set { _IsStartedCore = value; }
        }
        private bool _IsStartedCore;

        public virtual bool IsStarted
        {
            get { return IsStartedCore; }
        }

        #endregion
    
        #region Parameter
        private IBParameter _Parameter;
        public virtual IBParameter Parameter
        {
            get { return _Parameter; }
        }
        #endregion

        #region Log

        private BCollection<string> _Log;
        public virtual BCollection<string> Log
        {
            get
            {
                // The log is created on first access and emptied by End.
                if (_Log == null)
                {
                    _Log = new BCollection<string>();
                }
                return _Log;
            }
        }
        #endregion
        #endregion

        #endregion
    }

    public class BExtensionTransactionEndedEventArgs : EventArgs
    {
        private readonly bool _Cancelled;
        public BExtensionTransactionEndedEventArgs(bool canceled)
        {
            _Cancelled = canceled;
        }
        public virtual bool Cancelled
        {
            get { return _Cancelled; }
        }
    }
}
