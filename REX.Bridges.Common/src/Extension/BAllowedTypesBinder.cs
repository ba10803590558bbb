using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Extension
{
	/// <summary>
	/// Resolves only the types that the bridge data, the user preferences and the stored records
	/// hold, and refuses any other type with a SerializationException.
	/// </summary>
	public class BAllowedTypesBinder : SerializationBinder
	{
		private static readonly Type[] AllowedGenericTypes = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Nullable<>) };

		// A road's cross sections keep their list's change handler, which is written as these holders.
		private static readonly string[] AllowedHolderTypeNames = { "System.DelegateSerializationHolder", "System.DelegateSerializationHolder+DelegateEntry", "System.Reflection.MemberInfoSerializationHolder" };

		public override Type BindToType(string assemblyName, string typeName)
		{
			// An assembly already loaded is taken by its name, whatever the version recorded.
			var type = Type.GetType(typeName + ", " + assemblyName, FindAssembly, null, false);

			if (type != null && IsAllowed(type))
				return type;

			throw new SerializationException("Type is not allowed: " + typeName);
		}

		private static Assembly FindAssembly(AssemblyName name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.GetName().Name == name.Name) ?? Assembly.Load(name);
		}

		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
				return IsAllowed(type.GetElementType());

			if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
				return false;

			// This library, its road model and the bridge types built on this library.
			var thisAssembly = typeof(BAllowedTypesBinder).Assembly;
			if (type.Assembly == thisAssembly || type.Assembly == typeof(RoadDataModel.Road.RoadPart).Assembly
				|| type.Assembly.GetReferencedAssemblies().Any(reference => reference.Name == thisAssembly.GetName().Name))
				return true;

			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid))
				return true;

			if (type.Assembly != typeof(object).Assembly)
				return false;

			// A dictionary keeps the default equality comparer of its key type.
			if (type.IsGenericType && type.Name.EndsWith("EqualityComparer`1"))
				return type == typeof(EqualityComparer<>).MakeGenericType(type.GetGenericArguments()).GetProperty("Default").GetValue(null, null).GetType();

			return type.IsGenericType && AllowedGenericTypes.Contains(type.GetGenericTypeDefinition())
				|| AllowedHolderTypeNames.Contains(type.FullName);
		}
	}
}
