/*
 * Wraps a BData instance for serialization, passing both normal construction and deserialization
 * straight to the BDataSerializable base class.
 */
using System;
using REX.Bridges.Common.Extension;
using System.Runtime.Serialization;

namespace REX.DBridgesBeamsGirder
{
    [Serializable()]
    public class DataSerializable:BDataSerializable
    {
        public DataSerializable(BData data):base(data)
        {

        }
        /// <summary>
        /// Deserialization constructor: hands the stored info and context to the base class, which
        /// restores the state.
        /// </summary>
        protected DataSerializable(SerializationInfo info, StreamingContext ctx): base(info, ctx)
        {
        }
    }
}
