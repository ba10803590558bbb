/*
 * Builds value equality on top of two abstract checks. Equals(T) is true only for a non-null item
 * where neither DifferentItem nor DifferentDescendants reports a difference.
 */
using CorridorModel.Interfaces;

namespace CorridorModel
{
    public abstract class ComparableStructure<T> : IComparableStructure<T>
        where T : class
    {
        public abstract bool DifferentItem(T item);
        public abstract bool DifferentDescendants(T item);

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public bool Equals(T item)
        {
            if (item == null)
                return false;

            if (DifferentItem(item))
                return false;

            if (DifferentDescendants(item))
                return false;

            return true;
        }
        /// <summary>
        /// The "as" cast turns an object of any other type into null, so it compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as T);
        }
    }
}
