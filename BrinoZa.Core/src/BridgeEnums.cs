/*
 * Enumerations that classify bridge parts and their geometry options, from deck and girder kinds
 * to pier caps, foundations and barriers. Every enum except BarrierShape and SectionShapeCategory
 * has an XmlType attribute with its own name, which XmlSerializer uses as the type name. Members
 * are written by name, so renaming a member changes the XML text.
 */
using System;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("DeckType")]
    public enum DeckType
    {
        Constant,
        Variable,
        Box
    }

    [XmlType("RoadType")]
    public enum RoadType
    {
        Constant,
        Variable
    }

    [XmlType("GirderType")]
    public enum GirderType
    {
        Double_T,
        Rectangular,
        Trapezoid
    }

    [XmlType("CapType")]
    public enum CapType
    {
        Rectangular,
        Hammerhead,
        Centilever,
        None
    }

    [XmlType("BarrierType")]
    public enum BarrierType
    {
        Perpendicular,
        Vertical,
    }

    [XmlType("FoundationType")]
    public enum FoundationType
    {
        Single,
        Isolated,
        None
    }

    [XmlType("PillarSectionType")]
    public enum PillarSectionType
    {
        Rectangular,
        Rounded,
        Circular
    }

    [XmlType("SimpleSolid")]
    public enum SimpleSolid
    {
        Cube,
        TrapezoidalCube
    }

    [XmlType("GirderElevationType")]
    public enum GirderElevationType
    {
        Simple,
        Linear,
        Arched
    }

    [XmlType("HaunchType")]
    public enum HaunchType
    {
        Simple,
        Angle,
        SimpleAngle
    }

    public enum BarrierShape
    {
        BridgeRailing,
        F_Shape,
        NewJersey,
        Parapet,
        OneSidedMedian,
        TwoSidedMedian
    }

    /// <summary>
    /// Each member is a separate bit, so categories combine with bitwise OR (for example, Road |
    /// Deck gives 0x3) and are tested with a mask. A new member needs the next unused power of two,
    /// 0x800.
    /// </summary>
    [Flags]
    public enum SectionShapeCategory
    {
        Road = 0x1,
        Deck = 0x2,
        Haunch = 0x4,
        Girder = 0x8,
        Pier = 0x10,
        Abutment = 0x20,
        Bearing = 0x40,
        BearingSeat = 0x80,
        LeftBarrier = 0x100,
        RightBarrier = 0x200,
        CenterBarrier = 0x400,
    }
}
