/*
 * Stores bridge data and a short description on drawing database objects and reads them back. Save
 * splits a serialized file with CivilSerializerHelper.ChunkStream and writes a text key plus the
 * binary chunks into an Xrecord in the object's extension dictionary. GetData joins those chunks
 * into a new temporary file and returns its path. The description goes into the object's extended
 * data under a registered application name equal to the key. Every method works through the
 * caller's Transaction, so its changes commit or roll back with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Reflection;
using System.Runtime.Serialization;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using RoadDataModel.Infrastructure;
using RoadDataModel.Common;
using RoadDataModel.Repository;
using RoadDataModel.Model;
using RoadDataModel.Model.Settings;
using RoadDataModel.Model.Structures;
using RoadDataModel.Model.Explications;
using RoadDataModel.Model.Joins;
using RoadDataModel.Model.Projections;
using RoadDataModel.Calc;

using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Interface;

using DBridgeExtension;
using DBridgeRoadDataModel;
using DBridgeRoadDataModel.CivilAPI;
using DBridgeRoadDataModel.ConstructionLibrary;
using DBridgeRoadDataModel.Utilities;

using System.Xml.Serialization;

using RoadDataModel.Scales.Projections;
using RoadDataModel.Scales;
using RoadDataModel.Contracts;
using RoadDataModel.Repository.Units;

namespace REX.Bridges.Common.CivilSupport
{
	public class CivilSerializerNET
	{

		/// <summary>
		/// Resolves a type by its short assembly name among the assemblies already loaded, ignoring
		/// version and culture. The first match wins, and null is returned when no loaded assembly
		/// matches.
		/// </summary>
		internal class DomainBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				string shortAssemblyName = assemblyName.Split(',')[0];
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

				foreach (var assembly in assemblies)
				{
					if (shortAssemblyName == assembly.FullName.Split(',')[0])
					{
						return assembly.GetType(typeName);
					}
				}
				return null;
			}
		}

		#region Сохранение
		public bool SaveBridge(string serializedDataPath, DBObject hostObject, Transaction trans)
		{
			return Save(serializedDataPath, hostObject, trans, CivilSerializerHelper.BridgeKey);
		}

		/// <summary>
		/// Returns false and stores nothing when the file is empty (no chunks) or when any step
		/// throws, including opening the file.
		/// </summary>
		public bool Save(string serializedDataPath, DBObject hostObject, Transaction trans, string key)
		{
			bool ret = false;

			try
			{
				using (System.IO.FileStream source = System.IO.File.OpenRead(serializedDataPath))
				{
					var chunks = CivilSerializerHelper.ChunkStream(source);
					if (chunks.Length > 0)
					{
						List<TypedValue> typeVal = new List<TypedValue>();

						//add name  
						typeVal.Add(new TypedValue((int)DxfCode.Text, key));

						//add data
						for (int i = 0; i < chunks.Length; i++)
						{
							typeVal.Add(new TypedValue((int)DxfCode.BinaryChunk, chunks[i]));
						}

						// Entry 0 is the key as text and the following entries are the chunks in
						// stream order, which GetData relies on when it joins them.
						ResultBuffer buffer = new ResultBuffer(typeVal.ToArray());

						SaveXRecord(hostObject, buffer, key, trans);

						ret = true;
					}
				}
			}
			catch
			{
				ret = false;
			}


			return ret;
		}

		private ObjectId SaveXRecord(DBObject o, ResultBuffer buffer, string key, Transaction trans)
		{

			ObjectId retId;

			// The extension dictionary is created on first save; after that, each key maps to one
			// Xrecord.
			if (o.ExtensionDictionary == ObjectId.Null)
			{
				o.CreateExtensionDictionary();
			}

			using (DBDictionary dic = trans.GetObject(o.ExtensionDictionary, OpenMode.ForWrite) as DBDictionary)
			{
				// Saving again under the same key replaces the record's data instead of adding a
				// second record.
				if (dic.Contains(key))
				{
					//Update data
					var xdic = (Xrecord)trans.GetObject(dic.GetAt(key), OpenMode.ForWrite);
					xdic.Data = buffer;
					retId = xdic.ObjectId;
				}
				else
				{
					//New
					Xrecord xdic = new Xrecord();
					xdic.Data = buffer;
					dic.SetAt(key, xdic);
					// The new Xrecord is registered with the transaction after being added to the
					// dictionary so it is committed along with it.
					trans.AddNewlyCreatedDBObject(xdic, true);
					retId = xdic.ObjectId;
				}
			}

			return retId;
		}
		#endregion

		#region Чтение
		public string GetBridgeData(DBObject hostObject, Transaction trans)
		{
			return GetData(hostObject, trans, CivilSerializerHelper.BridgeKey);
		}

		/// <summary>
		/// Returns the path of a temporary file holding the stored bytes, or an empty string when
		/// the record holds no data.
		/// </summary>
		public string GetData(DBObject hostObject, Transaction trans, string key)
		{
			string path = string.Empty;

			using (DBDictionary dic = trans.GetObject(hostObject.ExtensionDictionary, OpenMode.ForRead) as DBDictionary)
			{
				Xrecord xRecord = (Xrecord)trans.GetObject(dic.GetAt(key), OpenMode.ForWrite);

				if (xRecord != null)
				{
					int length = 0;

					using (ResultBuffer buffer = xRecord.Data)
					{
						if (buffer != null)
						{
							using (System.IO.MemoryStream destination = new System.IO.MemoryStream())
							{
								TypedValue[] resBufAry = buffer.AsArray();

								if (resBufAry != null)
								{
									TypedValue tname = resBufAry[0];
									// The first entry must be a text key or a chunk; only chunk
									// entries are copied, so the leading key is skipped.
									if (tname.TypeCode == (int)DxfCode.BinaryChunk || tname.TypeCode == (int)DxfCode.Text)
									{

										for (int i = 0; i < resBufAry.Length; i++)
										{
											if (resBufAry[i].TypeCode == (int)DxfCode.BinaryChunk)
											{
												byte[] chunk = (byte[])resBufAry[i].Value;
												length = chunk.Length;
												destination.Write(chunk, 0, length);
											}
										}

										// SaveStreamToFile rewinds the memory stream before
										// copying and then closes it.
										path = CivilSerializerHelper.SaveStreamToFile(destination);
									}
								}
							}
						}
					}
				}
			}

			return path;
		}
		#endregion

		#region Сохранение Описания

		public bool SaveBridgeDescription(DBObject hostObject, string bridgeName, string bridgeGuid, Transaction trans)
		{
			return SaveDescription(hostObject, bridgeName, bridgeGuid, trans, CivilSerializerHelper.BridgeKey, bridgeName, bridgeGuid, CivilSerializerHelper.BridgeSourceCivil);
		}

		public bool SaveDescription(DBObject hostObject, string bridgeName, string bridgeGuid, Transaction trans, string key, string name, string guid, string source)
		{
			try
			{
				// Extended data can only name an application that exists in the registered
				// application table, so the key is registered first.
				AddRegAppTableRecord(hostObject.Database, key, trans);

				// GetDescription depends on these four entries keeping this count and order.
				ResultBuffer rb = new ResultBuffer(
						new TypedValue((int)DxfCode.ExtendedDataRegAppName, key),
						new TypedValue((int)DxfCode.ExtendedDataAsciiString, name),
						new TypedValue((int)DxfCode.ExtendedDataAsciiString, guid),
						new TypedValue((int)DxfCode.ExtendedDataAsciiString, source)
						);

				hostObject.XData = rb;

				rb.Dispose();

				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region Чтение Описания
		private bool GetBridgeDescription(DBObject hostObject, Transaction trans, out string bridgeName, out string bridgeGuid)
		{
			return GetDescription(hostObject, trans, CivilSerializerHelper.BridgeKey, out bridgeName, out bridgeGuid);
		}

		/// <summary>
		/// Every extended-data value is turned into a string. The description is accepted only when
		/// the count equals DescriptionLength and the first value equals the key; otherwise both
		/// outputs stay empty and the method returns false.
		/// </summary>
		public bool GetDescription(DBObject hostObject, Transaction trans, string key, out string Name, out string Guid)
		{
			bool ret = false;

			Name = string.Empty;
			Guid = string.Empty;

			try
			{
				ResultBuffer buff = hostObject.XData;
				if (buff != null)
				{
					List<string> val = new List<string>();

					foreach (TypedValue tv in buff)
					{
						val.Add(tv.Value.ToString());
					}

					if (val.Count == CivilSerializerHelper.DescriptionLength)
					{
						if (val[0] == key)
						{
							Name = val[1];
							Guid = val[2];
							ret = true;
						}
					}
				}

				return ret;
			}
			catch
			{
				return false;
			}
		}

		private void AddRegAppTableRecord(Database db, string regAppName, Transaction tr)
		{
			RegAppTable rat;
			rat = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForRead, false);

			// The table is opened for read and upgraded to write only when the name is missing, so
			// repeated calls add nothing.
			if (!rat.Has(regAppName))
			{
				rat.UpgradeOpen();
				RegAppTableRecord ratr = new RegAppTableRecord();
				ratr.Name = regAppName;
				rat.Add(ratr);
				tr.AddNewlyCreatedDBObject(ratr, true);
			}
		}
		#endregion
	}
}
