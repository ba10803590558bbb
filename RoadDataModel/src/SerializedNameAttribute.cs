/*
 * Attribute holding one name string, given at construction and changeable later through Name.
 */
using System;

namespace RoadDataModel
{
    public class SerializedNameAttribute : Attribute
    {
        public SerializedNameAttribute(string name)
        {
            Name = name;
        }
        public string Name { get; set; }
    }
}
