/*
 * Makes a BData object serializable with the standard .NET formatters, handing all the work to
 * BDataSerializable.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using REX.Bridges.Common.Extension;

namespace REX.DBridgesCivilStrings {
	[Serializable]
	public class DataSerializable:BDataSerializable {
		#region INTERFACE TO BASE     
		public DataSerializable( BData data )
			: base( data ) {
		}
		/// <summary>
		/// Deserialization constructor that the formatter calls when rebuilding the object.
		/// </summary>
		protected DataSerializable( SerializationInfo info, StreamingContext ctx )
			: base( info, ctx ) {
		}
		#endregion
	}
}
