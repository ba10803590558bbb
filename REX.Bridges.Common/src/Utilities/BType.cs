/*
 * Holds a System.Type that must be T or a type derived from or implementing T, checked once at
 * construction. Implicit conversions let it stand in for a Type and be created from one. Equality
 * treats it as equal to another IBType or to a raw Type with the same underlying type.
 */
using System;


namespace REX.Bridges.Common.Utilities
{
    public class BType<T> : IBType
    {
        #region Operators

        public static implicit operator Type(BType<T> type)
        {
            return type._Type;
        }

        /// <summary>
        /// Goes through the constructor, so a Type not assignable to T is refused here as well.
        /// </summary>
        public static implicit operator BType<T>(Type type)
        {
            return new BType<T>(type);
        }

        /// <summary>
        /// Casting to object keeps the null check from calling this operator recursively; a null
        /// left side equals only null.
        /// </summary>
        public static bool operator ==(BType<T> type, object obj)
        {
            if ((object)type == null)
            {
                return obj == null;
            }
            return type.Equals(obj);
        }

        public static bool operator !=(BType<T> type, object obj)
        {
            return !(type == obj);
        }

        #endregion

        #region constructor

        public BType(Type type)
        {
            if (type == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.Type);
            }

            // For BType<Stream>, typeof(MemoryStream) passes and typeof(string) is refused.
            if (!typeof(T).IsAssignableFrom(type))
            {
                BException.ThrowInvalidCastException(BException.ArgumentName.Type, type, typeof(T));
            }

            this._Type = type;
        }

        #endregion

        #region Properties

        public Type Type
        {
            get
            {
                return this._Type;
            }
        }

        #endregion

        #region Equals

        public override bool Equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            var bType = (obj as IBType);

            if (bType != null)
            {
                return this.Type == bType.Type;
            }

            var type = (obj as Type);

            return type != null && this.Type == type;
        }

        public override int GetHashCode()
        {
            // A constant gives every pair of instances that Equals calls equal the same hash code,
            // at the cost of all instances sharing one hash bucket.
            return 0;
        }

        #endregion

        #region data members

        private readonly Type _Type;

        #endregion
    }
}
