/*
 * Keeps element categories together with a list of visible category types, and converts lists of
 * category types to and from Base64 text. Serialize writes a list with BinaryFormatter and encodes
 * the bytes; Deserialize decodes them and reads them back through a binder that admits only
 * category type lists and arrays, category types and simple values. A category counts as visible
 * when an entry in VisibleTypes has exactly the runtime type of its ElementCategoryType.
 */
namespace REX.Bridges.Common.Collections
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;

    using REX.Bridges.Common.Bridge.ElementCategory;

    public class BElementCategories : BCollection<BElementCategory>
    {
        public static string Serialize(List<IBElementCategoryType> categoryTypes)
        {
            var bf = new BinaryFormatter();

            string output = null;

            using(var stream = new MemoryStream())
            {
                bf.Serialize(stream, categoryTypes);

                output = Convert.ToBase64String(stream.ToArray());
            }

            return output;
        }

        public static List<IBElementCategoryType> Deserialize(string categoryTypes)
        {
            var bf = new BinaryFormatter { Binder = new CategoryTypesBinder() };

            List<IBElementCategoryType> output = null;

            // Convert.FromBase64String throws FormatException on text that is not valid Base64.
            var bytes = Convert.FromBase64String(categoryTypes);

            using(var stream = new MemoryStream())
            {
                stream.Write(bytes, 0, bytes.Length);

                // Writing leaves the position at the end; rewinding lets the formatter read from
                // the first byte.
                stream.Position = 0;

                // A root that binds but is not a List, such as an IBElementCategoryType array,
                // gives null here rather than an exception.
                output = bf.Deserialize(stream) as List<IBElementCategoryType>;
            }

            return output;
        }

        /// <summary>
        /// Limits deserialization to category type lists, category types and simple values.
        /// </summary>
        private sealed class CategoryTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is tried assembly-qualified first, without throwing; if that fails, the
                // loaded assemblies are searched for one whose full name matches exactly.
                var type = Type.GetType(typeName + ", " + assemblyName, false);

                if(type == null)
                {
                    foreach(var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if(assembly.FullName == assemblyName)
                        {
                            type = assembly.GetType(typeName, false);

                            break;
                        }
                    }
                }

                if(type != null && IsAllowed(type))
                    return type;

                // Both an unresolved name and a resolved type outside the allowed set end the read
                // with this exception.
                throw new SerializationException("Type is not allowed: " + typeName);
            }

            private static bool IsAllowed(Type type)
            {
                if(type == typeof(List<IBElementCategoryType>) || type == typeof(IBElementCategoryType[]))
                    return true;

                if(typeof(IBElementCategoryType).IsAssignableFrom(type))
                    return true;

                // Any other type passes only if it is a primitive, an enum, or one of string,
                // decimal, DateTime or Guid.
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                       type == typeof(DateTime) || type == typeof(Guid);
            }
        }

        private readonly List<IBElementCategoryType> _VisibleTypes = new List<IBElementCategoryType>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BElementCategories"/> class.
        /// </summary>
        public BElementCategories() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="BElementCategories"/> class that contains elements copied from the
        /// specified <see cref="BElementCategory"/>.
        /// </summary>
        /// <param name="items">
        /// The <see cref="IList{BElementCategory}"/> whose elements are copied to the new <see cref="BElementCategories"/>.
        /// </param>
        public BElementCategories(IList<BElementCategory> items)
            : base(items) {}

        #endregion

        #region Methods

        protected override void ClearItems() { base.ClearItems(); }

        protected override void InsertItem(int index, BElementCategory item) { base.InsertItem(index, item); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); }

        protected override void SetItem(int index, BElementCategory item) { base.SetItem(index, item); }

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.Append(GetType().Name + ": [");

            foreach(var category in this)
            {
                sb.Append(category);

                sb.Append(" ,");
            }

            // Each category is followed by " ," and the last two characters are cut, so categories
            // A and B give "BElementCategories: [A ,B]" and an empty collection gives
            // "BElementCategories: []".
            if(Count > 0)
                sb.Remove(sb.Length - 2, 2);

            sb.Append("]");

            return sb.ToString();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the same list instance each time, so callers change visibility by editing it; an
        /// empty list makes every category invisible.
        /// </summary>
        public virtual List<IBElementCategoryType> VisibleTypes { get => _VisibleTypes; }

        #endregion

        #region Methods

        /// <summary>
        /// Lazy: the filter runs on each enumeration, so edits to VisibleTypes between enumerations
        /// change the result.
        /// </summary>
        public virtual IEnumerable<BElementCategory> GetVisible()
        {
            foreach(var category in this)
            {
                if(IsVisible(category))
                    yield return category;
            }
        }

        public virtual bool IsVisible(BElementCategory elementCategory)
        {
            bool isOutput = false;

            foreach(var type in VisibleTypes)
            {
                // Exact type equality, so a subclass of a listed type does not match.
                if(type.GetType() == elementCategory.ElementCategoryType.GetType())
                    isOutput = true;
            }

            return isOutput;
        }

        /// <summary>
        /// Computed from every category in the collection, not only the visible ones, on each read.
        /// </summary>
        public virtual string Hash { get { return BElementCategory.GetElementCategoriesIds(this); } }

        #endregion
    }
}
