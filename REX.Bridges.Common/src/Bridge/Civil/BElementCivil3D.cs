using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;

namespace REX.Bridges.Common.Bridge.Civil
{
    /// <summary>
    /// Base of an element's CAD-host side. The factory calls Create and then Update for each
    /// element; an element adds its solids to the factory's bridge entity in Create. The base
    /// creates nothing.
    /// </summary>
    public abstract class BElementCivil3D<T> : BExtensionChildObject<T>, IBElementCivil3D where T : BElement
    {
        protected BElementCivil3D(T element)
            : base(element)
        {
        }

        public virtual T Element
        {
            get { return Parent; }
        }

        BElement IBElementCivil3D.Element
        {
            get { return Element; }
        }

        public virtual BExtensionCivil3D ExtensionCivil
        {
            get { return Extension.ExtensionCivil; }
        }

        public virtual REXInterfaceType Context
        {
            get { return REXInterfaceType.Civil3D; }
        }

        public virtual bool CanInitialize()
        {
            return true;
        }

        public virtual bool CanInitialize(SerializationInfo info, StreamingContext context)
        {
            return true;
        }

        public virtual bool Create()
        {
            return true;
        }

        public virtual void Refresh()
        {
        }

        public virtual bool Update()
        {
            return true;
        }
    }
}
