/*
 * Declares the managed COM interop surface for a reinforced-concrete object model. It covers dual
 * dispatch interfaces for a continuous footing, its geometry, spans, segments and supports, a deep
 * beam, and drawing bar groups, plus the integer enums their members take. No C# body exists
 * anywhere here: every accessor and method is an InternalCall stub that the runtime routes to the
 * COM object, either through the vtable or by DispId. Callers walk from a footing to its Geometry,
 * then to a Span by number, then to a segment. The segment's Dim indexer reads or writes one
 * section dimension chosen by enum.
 */
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// The Guid must equal the interface identifier the COM server implements, because casting a
  /// server object to this type makes the runtime call QueryInterface with it; a mismatch makes
  /// that cast fail.
  /// </summary>
  [Guid("22D48DA2-5B4E-4B96-A87D-0C7CB8A6EAD0")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrContinuousFooting
  {
    
    /// <summary>
    /// In a ComImport dual interface, members map to vtable slots in declaration order after the
    /// IDispatch methods, with each get placed before its set. Reordering, inserting or deleting a
    /// member shifts every later slot and breaks early-bound calls, even if each DispId stays
    /// correct.
    /// </summary>
    [DispId(1610743808)]
    IRConcrReinforcement Reinforcement
    {
      // MarshalAs Interface hands back the server's interface pointer wrapped in a runtime
      // callable wrapper typed as IRConcrReinforcement.
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743809)]
    IRConcrSteel Steel
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743810)]
    IRConcrConcrete Concrete
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743811)]
    IRConcrContinuousFootingGeometry Geometry
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// A read-write property uses one DispId for both get and set, and the next member's DispId
    /// skips a value, as 1610743812 is followed by 1610743814 here. Every settable property in this
    /// document shows that skip, so new DispIds cannot be assigned by counting members and must be
    /// copied from the server's type library.
    /// </summary>
    [DispId(1610743812)]
    short StructureUserNoCount
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// IndexerName gives this indexer the metadata name StructureUserNo instead of Item, which is
    /// how other .NET languages see it; late-bound calls still go by the DispId. The index is a
    /// 16-bit short, so 32767 is the largest value that can be passed.
    /// </summary>
    [IndexerName("StructureUserNo")]
    [DispId(1610743814)]
    int this[[In()] short nIdx]
    {
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [DispId(1610743816)]
    IRConcrBeamImportOptions ImportOptions
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743816)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743817)]
    IRConcrBeamPatternOptions PatternOptions
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743817)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743818)]
    IRConcrBeamCalcOptions CalculationOptions
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743818)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// Read-only here, unlike the span and support Name properties, which also have a BSTR setter;
    /// the returned BSTR becomes a managed string.
    /// </summary>
    [DispId(1610743819)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743819)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743820)]
    bool IsActive
    {
      [DispId(1610743820)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743821)]
    int UniqueId
    {
      [DispId(1610743821)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743822)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool CreateCalculationNoteRtf([In()] [MarshalAs(UnmanagedType.BStr)] string _fileName);
    
    [DispId(1610743823)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save();
    
    [DispId(1610743824)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Activate();
    
    /// <summary>
    /// In COM interface methods, bool parameters and results marshal by default as VARIANT_BOOL,
    /// where true is -1 and false is 0. This applies to _showErrors here and to Calculate's flag
    /// and result below.
    /// </summary>
    [DispId(1610743825)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int Verify([In()] bool _showErrors);
    
    [DispId(1610743826)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Calculate([In()] bool _createReinforcement);
    
    [DispId(1610743827)]
    bool IsSelected
    {
      [DispId(1610743827)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743827)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// Read-write like IsSelected above, so its DispId 1610743829 follows the skipped value after
    /// 1610743827.
    /// </summary>
    [DispId(1610743829)]
    int NumberOfElements
    {
      [DispId(1610743829)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743829)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The footing's Geometry property returns this interface; it holds the span collection and the
  /// footing-wide switches.
  /// </summary>
  [Guid("13D06591-FBCB-4718-9C57-6EF2B19E5B1E")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrContinuousFootingGeometry
  {
    
    /// <summary>
    /// ConcreteVolume and ShutteringArea have no setter, so they can only be read through this
    /// interface.
    /// </summary>
    [DispId(1610743808)]
    double ConcreteVolume
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743809)]
    double ShutteringArea
    {
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743810)]
    short SpanNumber
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// Get-only: a span cannot be replaced through this indexer. The span object it returns is
    /// changed through its own setters, such as Length, and the index is a 16-bit short.
    /// </summary>
    [IndexerName("Span")]
    [DispId(1610743812)]
    IRConcrContinuousFootingSpan this[[In()] short nSpanNo]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// LeftCantilever and RightCantilever are independent read-write flags with DispIds 1610743813
    /// and 1610743815.
    /// </summary>
    [DispId(1610743813)]
    bool LeftCantilever
    {
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [DispId(1610743815)]
    bool RightCantilever
    {
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [DispId(1610743817)]
    bool AutoNameSpans
    {
      [DispId(1610743817)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743817)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [DispId(1610743819)]
    bool AutoNameSupports
    {
      [DispId(1610743819)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743819)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// Declared last, so it takes the final vtable slot of this interface; a member added later
    /// must go below it to leave that slot unchanged.
    /// </summary>
    [DispId(1610743821)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void UpdateInternalGeometryData();
  }
}
namespace KernelOM
{
  /// <summary>
  /// Values start at 1 and rise by one, from I_BSD_CFOOT_SECTION_DIM_L = 1 through
  /// I_BSD_CFOOT_SECTION_DIM_RR = 10. Zero, the default of an unset enum variable, names no member,
  /// so the Dim indexer should always receive an explicit value.
  /// </summary>
  public enum IRConcrContinuousFootingSectionDimType
  {
        
    I_BSD_CFOOT_SECTION_DIM_L = 1,
        
    I_BSD_CFOOT_SECTION_DIM_H1,
        
    I_BSD_CFOOT_SECTION_DIM_H2,
        
    I_BSD_CFOOT_SECTION_DIM_B,
        
    I_BSD_CFOOT_SECTION_DIM_EL1,
        
    I_BSD_CFOOT_SECTION_DIM_ER1,
        
    I_BSD_CFOOT_SECTION_DIM_PL,
        
    I_BSD_CFOOT_SECTION_DIM_RL,
        
    I_BSD_CFOOT_SECTION_DIM_PR,
        
    I_BSD_CFOOT_SECTION_DIM_RR,
  }
}
namespace KernelOM
{
  /// <summary>
  /// NP = 1, LP = 2, RP = 3, BP = 4; as with the dimension enum, 0 names no member.
  /// </summary>
  public enum IRConcrContinuousFootingSectionType
  {
        
    I_CBS_CFOOT_SECTION_NP = 1,
        
    I_CBS_CFOOT_SECTION_LP,
        
    I_CBS_CFOOT_SECTION_RP,
        
    I_CBS_CFOOT_SECTION_BP,
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [Guid("6CA64861-0BE0-4EAD-BB53-A730F39251DC")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrContinuousFootingSegment
  {
    
    /// <summary>
    /// Read-write and typed by IRConcrContinuousFootingSectionType, which crosses the COM boundary
    /// as its underlying int.
    /// </summary>
    [DispId(1610743808)]
    IRConcrContinuousFootingSectionType SectionType
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Keyed by the dimension enum, marshalled as its int value. The CLR does not check enum
    /// ranges, so a cast such as (IRConcrContinuousFootingSectionDimType)11 compiles and is passed
    /// to the server as 11.
    /// </summary>
    [IndexerName("Dim")]
    [DispId(1610743810)]
    double this[[In()] IRConcrContinuousFootingSectionDimType nType]
    {
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [Guid("5ED6665D-5AD3-4A14-A734-C6A1E6BAC0C1")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrContinuousFootingSpan
  {
    
    /// <summary>
    /// Read-write short; the segment indexer below takes the same 16-bit type.
    /// </summary>
    [DispId(1610743808)]
    short SegmentNumber
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// The indexer's metadata name is lowercase segment, unlike Span, Dim and Bar, so
    /// case-sensitive callers must use that exact spelling.
    /// </summary>
    [IndexerName("segment")]
    [DispId(1610743810)]
    IRConcrContinuousFootingSegment this[[In()] short nSegmentNumber]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Length is settable, while CalculationLength further down has only a getter.
    /// </summary>
    [DispId(1610743811)]
    double Length
    {
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// LeftSupport and RightSupport are get-only. Each returns a support interface whose Width,
    /// Name and MaterialType are changed through that object's own setters.
    /// </summary>
    [DispId(1610743813)]
    IRConcrContinuousFootingSupport LeftSupport
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743814)]
    IRConcrContinuousFootingSupport RightSupport
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// Both directions marshal as BSTR, one MarshalAs on the return and one on the setter's value
    /// parameter.
    /// </summary>
    [DispId(1610743815)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743815)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }

    [DispId(1610743817)]
    double CalculationLength
    {
      [DispId(1610743817)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [Guid("1FB67853-2838-440F-8204-7CE715C304D9")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrContinuousFootingSupport
  {
    
    /// <summary>
    /// Read-write double with DispId 1610743808; Name follows at 1610743810 after the skipped
    /// value.
    /// </summary>
    [DispId(1610743808)]
    double Width
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [DispId(1610743810)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    /// <summary>
    /// Typed by IRConcrContinuousFootingSupportMaterialType and passed across COM as its int value.
    /// </summary>
    [DispId(1610743812)]
    IRConcrContinuousFootingSupportMaterialType MaterialType
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
  }
}
namespace KernelOM
{
  /// <summary>
  /// CONCRETE = 1 and MASONRY = 2; zero names no member.
  /// </summary>
  public enum IRConcrContinuousFootingSupportMaterialType
  {
        
    I_BSM_CFOOT_SUPPORT_CONCRETE = 1,
        
    I_BSM_CFOOT_SUPPORT_MASONRY,
  }
}
namespace KernelOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// It has the same member names as the continuous footing interface but a different order and
  /// different DispIds. For example, Name is 1610743811 here against 1610743819 there, so neither
  /// the DispIds nor the vtable layout can be shared between the two.
  /// </summary>
  [Guid("B758D4B7-DB1D-409C-934D-A262AC1A5497")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrDeepBeam
  {
    
    [DispId(1610743808)]
    IRConcrReinforcement Reinforcement
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743809)]
    IRConcrSteel Steel
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743810)]
    IRConcrConcrete Concrete
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743810)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743811)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1610743811)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743812)]
    bool IsActive
    {
      [DispId(1610743812)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743813)]
    IRConcrDeepBeamGeometry Geometry
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743814)]
    int UniqueId
    {
      [DispId(1610743814)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(1610743815)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool CreateCalculationNoteRtf([In()] [MarshalAs(UnmanagedType.BStr)] string _fileName);
    
    [DispId(1610743816)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save();
    
    /// <summary>
    /// The selection text is passed in only, as a BSTR, and the bool result marshals as
    /// VARIANT_BOOL.
    /// </summary>
    [DispId(1610743817)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool CreateFromObjects([In()] [MarshalAs(UnmanagedType.BStr)] string _selText);
    
    [DispId(1610743818)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Activate();
    
    [DispId(1610743819)]
    bool IsSelected
    {
      [DispId(1610743819)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In()]
      [DispId(1610743819)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// GroupCount and the group indexer both use 32-bit ints, unlike the short-indexed footing
  /// collections.
  /// </summary>
  [Guid("F331B942-C187-4A35-9BBD-723430A0A87D")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrDrawing
  {
    
    [DispId(1610743808)]
    int GroupCount
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Get-only; it returns one bar group as an interface wrapper.
    /// </summary>
    [IndexerName("group")]
    [DispId(1610743809)]
    IRConcrDrawingBarGroup this[[In()] int nIndex]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }
}
namespace KernelOM
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Same shape as IRConcrDrawing one level down: a read-only int count plus a get-only int-indexed
  /// Bar indexer.
  /// </summary>
  [Guid("C7E8054B-2397-497A-9719-771C912A4B2B")]
  [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
  [ComImport()]
  public interface IRConcrDrawingBarGroup
  {
    
    [DispId(1610743808)]
    int BarCount
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [IndexerName("Bar")]
    [DispId(1610743809)]
    IRConcrReinforcingBar this[[In()] int nBarIndex]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1610743809)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }
}
namespace KernelOM
{
  /// <summary>
  /// AX = 1 and AY = 2; as in the other enums here, 0 names no member.
  /// </summary>
  public enum IRConcrFootResultType
  {
        
    I_FRT_FOOT_RES_AX = 1,
        
    I_FRT_FOOT_RES_AY,
  }
}
