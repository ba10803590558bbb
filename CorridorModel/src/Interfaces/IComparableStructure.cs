namespace CorridorModel.Interfaces
{
 ///<summary>
 /// Interface to set required methods to compare customizable structures.
 ///</summary>
 ///<typeparam name="T">Represents object to compare.</typeparam>
 public interface IComparableStructure<T>
 {
  ///<summary>
  /// Determines whether the specified structure is same as this one.
  ///</summary>
  ///<param name="item">
  /// <see cref="T"/> indicating the object to compare with.
  ///</param>
  ///<returns>
  /// <see langword="true"/> if structures are same, or <see langword="false"/> otherwise.
  ///</returns>
  bool Equals(T item);
  
  ///<summary>
  /// Determines if this item is different form the specified object.
  ///</summary>
  ///<param name="item">
  /// <see cref="T"/> indicating the object to compare against.
  ///</param>
  ///<returns>
  /// <see langword="true"/> if structures are different,
  /// or <see langword="false"/> otherwise.
  ///</returns>
  bool DifferentItem(T item);
  
  ///<summary>
  /// Determines if there the specified object has a
  /// different descendant structure form this item.
  ///</summary>
  ///<param name="item">
  /// <see cref="T"/> indicating the object to compare against.
  ///</param>
  ///<returns>
  /// <see langword="true"/> if descendants elements are different,
  /// or <see langword="false"/> otherwise.
  ///</returns>
  bool DifferentDescendants(T item);
 }
}
