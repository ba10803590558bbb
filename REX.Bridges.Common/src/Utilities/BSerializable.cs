/*
 * Wraps a single value so it can go through .NET runtime serialization. GetObjectData stores the
 * value under the key "Data", and the private constructor reads that same key back and casts it to
 * T, so the two key strings must stay in step.
 */
using System;
using System.Runtime.Serialization;


namespace REX.Bridges.Common.Utilities
{
    [Serializable]
    public struct BSerializable<T> : ISerializable
    {
        #region constructor

        public BSerializable(T instance)
        {
            Data = instance;
        }

        #endregion

        #region properties

        public readonly T Data;

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Constructor called by .Net Framework to deserialize an instance of <see cref="BSerializable{T}"/>.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        private BSerializable(SerializationInfo info, StreamingContext context)
        {
            Data = (T)info.GetValue("Data", typeof(T));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Data", Data);
        }

        public override string ToString()
        {
            // Wrapping the int 5 gives "BSerializable`1: 5", because the runtime name of a generic
            // type carries its arity suffix.
            return GetType().Name + ": " + Data;
        }

        #endregion
    }
}
