using System;
using System.Collections.Generic;
using System.Linq;

namespace CorridorModel
{
	public static class LamdXMLEx
	{
        /// <summary>
        /// This method only compares objects for the same reference.
        /// The caller must deal with the null result, comparison must be implemented in Equals.
        /// </summary>
        /// <param name="o1"></param>
        /// <param name="o2"></param>
        /// <returns>True: both are null or the same reference.
        /// False: Only one is null.
        /// Null: both are not null, but different references.
        /// </returns>
        public static bool? ReferenceComparison(this Object o1, Object o2)
        {
            // The == here compares object references, so user-defined equality operators are not
            // used.
            if (o1 == o2)
                return true;

            // only one is null
            if (o1 == null || o2 == null)
                return false;

            return null; // both not null, but different references
        }

        /// <summary>
        /// Goes through shapes to find the first one whose trimmed name equals the given name, ignoring case.
        /// </summary>
        /// <param name="shapes"></param>
        /// <param name="name">Name to look for.</param>
        /// <returns></returns>
        public static DesignShape ByName(this List<DesignShape> shapes, string name)
        {
            // Only the shape name is trimmed, not the search name, so a search term with padding
            // never matches. A shape with a null Name throws, and no match returns null.
            return shapes.FirstOrDefault(shape => shape.Name.Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
