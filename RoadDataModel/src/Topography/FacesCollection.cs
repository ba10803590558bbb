/*
 * Stores a surface's faces as a list and finds the face that shares an edge with a given face,
 * using that face's neighbour positions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;

namespace RoadDataModel.Topography
{
    /// <summary>
    /// Collection of Face.
    /// </summary>
    [Serializable]
    public class FacesCollection : System.Collections.Generic.List<Face>, ISerializable
    {
        public FacesCollection()
        {

        }

        /// <summary>
        /// Two passes in the same order as GetObjectData. The first restores the base list's own
        /// fields, which the helper names with the list type's name as a prefix because the runtime
        /// type is this subclass. The second covers fields declared on this class, and there are
        /// none.
        /// </summary>
        public FacesCollection(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(List<Face>), info, context);
            SerializationHelper.DeserializeObjectContent(this, typeof(FacesCollection), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(List<Face>), info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(FacesCollection), info, context);
        }

        /// <summary>
        /// Gets the neighbour for a specific face.
        /// </summary>
        /// <param name="face">The face for which we search its neighbor.</param>
        /// <param name="commonEdge1">The first edge.</param>
        /// <param name="commonEdge2">The second edge.</param>
        public Face GetNeighbour(Face face, TopographyPoint commonEdge1, TopographyPoint commonEdge2)
        {
            // Only triangles that carry neighbour data are handled; any other face returns null.
            if (face.Neighbours == null || face.Neighbours.Length == 0 || face.EdgePoints.Count != 3)
                return null;

            int index1, index2;

            // IndexOf compares structs field by field, so the given points must equal the stored
            // ones in X, Y, Z and Id. The two positions are put in ascending order here.
            if (face.EdgePoints.IndexOf(commonEdge1) > face.EdgePoints.IndexOf(commonEdge2))
            {
                index1 = face.EdgePoints.IndexOf(commonEdge2);
                index2 = face.EdgePoints.IndexOf(commonEdge1);
            }
            else
            {
                index1 = face.EdgePoints.IndexOf(commonEdge1);
                index2 = face.EdgePoints.IndexOf(commonEdge2);
            }

            // The key is built from the 1-based positions: points at positions 2 and 0 are
            // reordered to 0 and 2, giving "13" and Neighbours[2]. A point that is not found
            // yields -1, so the key starts with "0" and the default case throws. Passing the same
            // point twice, giving "11", also throws.
            string index = (index1 + 1).ToString() + (index2 + 1).ToString();

            switch (index)
            {
                // Edge 1–2 maps to the first neighbour, 2–3 to the second and 1–3 to the third.
                // Each entry is used as a position in this collection.
                case "12":
                    return this[face.Neighbours[0]];

                case "21":
                    return this[face.Neighbours[0]];

                case "13":
                    return this[face.Neighbours[2]];

                case "31":
                    return this[face.Neighbours[2]];

                case "23":
                    return this[face.Neighbours[1]];

                case "32":
                    return this[face.Neighbours[1]];

                default:
                    throw new Exception("error while looking for a neighbour");

            }

        }
    }
}
