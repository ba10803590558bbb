using REX.Bridges.Common.Bridge;
using System;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Define the Bridge class of the Bridge Extension to show them in the Bridge tree nodes.
    /// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited = false), System.Runtime.InteropServices.ComVisible(true)]
    public sealed class BridgeClassAttribute: Attribute
    {
        private Type _BridgeClassType;

        /// <summary>
        /// Initializes a new instance of the <see cref="BridgeClassAttribute"/> class.
        /// </summary>
        /// <param name="bridgeClassType">Type of the Bridge class.</param>
        /// <exception cref="REX.Bridges.Common.BException"><paramref name="bridgeClassType"/> = null.</exception>
        /// <exception cref="REX.Bridges.Common.BException"><paramref name="bridgeClassType"/> is not a Bridge.</exception>
        public BridgeClassAttribute(Type bridgeClassType)
        {
            // The null check runs first, so the type test below never receives null.
            if (bridgeClassType == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.BridgeClassType);
            }
            // Only BBridge or a class derived from it is accepted. IsAssignableFrom also accepts
            // BBridge itself.
            if (!typeof(BBridge).IsAssignableFrom(bridgeClassType))
            {
                BException.ThrowInvalidCastException(BException.ArgumentName.BridgeClassType, bridgeClassType, typeof(BBridge));
            }

            // The type is set only after both checks pass, so a built attribute always holds a
            // BBridge type.
            this._BridgeClassType = bridgeClassType;
        }

        /// <summary>
        /// The Bridge class of the Bridge Extension.
        /// </summary>
        /// <returns><see cref="Type"/></returns>
        public Type BridgeClassType
        {
            get
            {
                return this._BridgeClassType;
            }
        }
    }
}
