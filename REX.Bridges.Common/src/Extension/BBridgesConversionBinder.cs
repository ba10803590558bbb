using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Extension
{
	public class BBridgesConversionBinder : SerializationBinder
	{
		private static String AssemblyName_2012Q3_DBridgeRoad = "DBridgeRoad, Version=2012.0.0.1801, Culture=neutral, PublicKeyToken=null";
		private static String AssemblyName_2012Q3_REXBridgesCommon = "REX.Bridges.Common, Version=2012.0.0.1801, Culture=neutral, PublicKeyToken=null";
		private static String AssemblyName_generic_DBridgeRoadDataModel = "DBridgeRoadDataModel";
		private static String AssemblyName_generic_REXBridgesCommon = "REX.Bridges.Common";

		public override Type BindToType(string assemblyName, string typeName)
		{
			// The checks run in order, and a later match overwrites an earlier one. When nothing
			// matches, BAllowedTypesBinder resolves the type and refuses any type it does not allow.
			Type typeToDeserialize = null;

			// The DLL name for bridges in Q1 2012 was: REX.Bridges.Common, Version=2012.0.0.1801, Culture=neutral, PublicKeyToken=null
			if (assemblyName == AssemblyName_2012Q3_REXBridgesCommon)
				typeToDeserialize = Assembly.GetExecutingAssembly().GetType(typeName);

			// If the assembly is the same as the current one, or it is newer, deserialize without upgrade.
			if (IsCurrentVersion(assemblyName))
				typeToDeserialize = Assembly.GetExecutingAssembly().GetType(typeName);

			// The DLL name for bridges in Q1 2012 was: DBridgeRoad, Version=2012.0.0.1801, Culture=neutral, PublicKeyToken=null
			if (assemblyName == AssemblyName_2012Q3_DBridgeRoad)
			{
				// The assembly is loaded by name before a converter type is created from it.
				Assembly.Load("DBridgeRoad");
				typeToDeserialize = ((SerializationBinder)Activator.CreateInstance(assemblyName, "REX.DBridgeRoad.Main.DBridgeRoadConversionBinderToQ12013").Unwrap()).BindToType(assemblyName, typeName);
			}

			// DBridgeRoadDataModel is the road model in 2016.
			if (IsDBridgeRoadDataModelAssembly(assemblyName))
				typeToDeserialize = ((SerializationBinder)new RoadDataModel.DBridgeRoadDataModelConversionBinderToQ12013()).BindToType(assemblyName, typeName);

			return typeToDeserialize ?? new BAllowedTypesBinder().BindToType(assemblyName, typeName);
		}

		// Checks whether the assembly is the current version of REXBridgesCommon (current is assumed to be a release one)
		// This is done to avoid upgrade when having dll replacement in Development (e.g. after each debug session).
		private bool IsCurrentVersion(string assemblyName)
		{
			// This is a prefix match, so any name beginning with "REX.Bridges.Common" is parsed.
			// The version must be above 2012.0.0.1801 and not above the running assembly's
			// version. 2012.0.0.1801 itself is handled by the exact-name check instead.
			if (assemblyName.StartsWith(AssemblyName_generic_REXBridgesCommon))
			{
				AssemblyName serializedAssemblyName = new AssemblyName(assemblyName);
				var serializedVersion = serializedAssemblyName.Version;
				var baseVersion = new AssemblyName(AssemblyName_2012Q3_REXBridgesCommon).Version;
				var currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

				if (serializedVersion > baseVersion && serializedVersion <= currentVersion)
				{
					return true;
				}
			}
			return false;
		}

		private bool IsDBridgeRoadDataModelAssembly(string assemblyName)
		{
			// This is a prefix match, so every version of the road data model goes through its own
			// binder.
			return assemblyName.StartsWith(AssemblyName_generic_DBridgeRoadDataModel);
		}
	}
}
