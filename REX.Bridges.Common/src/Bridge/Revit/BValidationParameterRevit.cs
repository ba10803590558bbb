/*
 * Pairs a bridge parameter with a value computed for validation. BridgeName, Name and Text are
 * read live from the wrapped parameter, which is the parent passed to the constructor. Value
 * returns the number stored at construction.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Utilities;

using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    public class BValidationParameterRevit : BExtensionChildObject<IBParameter>
    {
        /// <summary>
        /// Fixed when the object is built, so it does not follow later changes to the parameter's
        /// own Value.
        /// </summary>
        private double _Value;

        public BValidationParameterRevit(IBParameter parameter, double value) : base(parameter)
        {
            _Value = value;
        }

        public virtual string BridgeName
        {
            get { return Parameter.BridgeName; }
        }

        public virtual string Name
        {
            get { return Parameter.Name; }
        }

        public virtual IBParameter Parameter
        {
            get { return Parent; }
        }

        public virtual string Text
        {
            get { return Parameter.Text; }
        }

        public virtual double Value
        {
            get { return _Value; }
        }
    }
}
