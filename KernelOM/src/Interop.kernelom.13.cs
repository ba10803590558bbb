namespace KernelOM {
	
	/// <summary>
	/// Rodzaj podziału
	/// </summary>
	public enum IRobotMeshPanelDivType
	{
		/// <summary>
		/// These enum values cross the COM boundary as plain integers, so each number must stay
		/// equal to the one the native side expects. Renumbering a member, or relying on implicit
		/// numbering, silently changes what the program receives.
		/// </summary>
		I_MPDT_TRIANG_IN_TRIANG	= 1,
		I_MPDT_TRIANG_AND_SQUARE_IN_TRIANG	= 2,
		I_MPDT_TRIANG_AND_TRAPEZ_IN_TRIANG	= 3,
		I_MPDT_SQUARE_IN_RECT	= 4,
		I_MPDT_TRIANG_IN_RECT	= 5
	}
	
	/// <summary>
	/// Rozdzielczość mesha
	/// </summary>
	public enum IRobotMeshRefinementType
	{
		/// <summary>
		/// The numbering starts at 1, with no member for 0.
		/// </summary>
		I_MRT_DOUBLE	= 1,
		I_MRT_TRIPLE	= 2,
		I_MRT_SIMPLE	= 3
	}
	
	/// <summary>
	/// Rodzaj elementu powierzchniowego
	/// </summary>
	public enum IRobotMeshSurfaceFEType
	{
		/// <summary>
		/// The values from 1 to 4 name the surface element shapes. No member has the value 0.
		/// </summary>
		I_MSFET_3NODE_TRIANG	= 1,
		I_MSFET_4NODE_QUADRIL	= 2,
		I_MSFET_6NODE_TRIANG	= 3,
		I_MSFET_8NODE_QUADRIL	= 4
	}
	
	/// <summary>
	/// Rodzaj mesha
	/// </summary>
	public enum IRobotMeshType
	{
		/// <summary>
		/// Declaration order here does not follow the numbers: FINE is 2 and COARSE is 0. Only the
		/// explicit values matter, so keep them as written when adding members.
		/// </summary>
		I_MT_FINE	= 2,
		I_MT_COARSE	= 0,
		I_MT_NORMAL	= 1,
		I_MT_USER	= 3,
		I_MT_WALLS_COARSE	= 4,
		I_MT_WALLS_NORMAL	= 5,
		I_MT_FLOORS_COARSE	= 6,
		I_MT_FLOORS_NORMAL	= 7
	}
	
	/// <summary>
	/// Rodzaj elementu geometrycznego
	/// </summary>
	public enum IRobotMeshVolumetricFEType
	{
		/// <summary>
		/// The numbering starts at 1, with no member for 0.
		/// </summary>
		I_MVFET_4NODE_TETRAHED	= 1,
		I_MVFET_8NODE_HEXAHED	= 2
	}
	
	/// <summary>
	/// Obiekt interfejsu IRobotMobileCase reprezentujący dane pojedynczego przypadku przejazdu
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C5A34BBD-A45B-4287-A33B-B4873482C928")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotMobileCase : KernelOM.IRobotCase {
		/// <summary>
		/// The runtime supplies the body of every InternalCall member on a ComImport interface by
		/// forwarding to the COM object, so these declarations hold no managed code. Because the
		/// interface is dual, the declaration order of its members fixes their vtable slots.
		/// Members must not be reordered, removed or inserted between others, or calls will land on
		/// the wrong native method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60030003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindByFlag([System.Runtime.InteropServices.In] KernelOM.IRobotMobileCaseFlag _mc_flag);
		/// <summary>
		/// The DispId must equal the id in the type library, because late-bound callers dispatch by
		/// this number rather than by name.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x6003000A)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotMobileCaseRoute GetRoute();
		[System.Runtime.InteropServices.DispId(0x6003000B)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRoute([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotMobileCaseRoute _route);
		/// <summary>
		/// _rgl_action is passed as a raw int rather than as an enum, so no compile-time check
		/// restricts its value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x6003000F)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetNatureExt([System.Runtime.InteropServices.In] int _rgl_action);
	}
	
	public enum IRobotMobileCaseApplicationPlaneType
	{
		/// <summary>
		/// The numbering starts at 1, so 0 names no plane type.
		/// </summary>
		I_MCAPT_AUTOMATIC	= 1, // Wykrywanie automatyczne, płaszczyzna t0
		I_MCAPT_SELECTION	= 2 // Płaszczyzna wskazana przez użytkownika
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("6BF71FC3-57C1-4FEF-910E-94AE18D952AE")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotMobileCaseComponentMngr {
		/// <summary>
		/// The component index is passed through unchanged. Its valid range is decided on the
		/// native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotMobileCaseComponent Get([System.Runtime.InteropServices.In] int _cmpnt_idx);
	}
	
	public enum IRobotMobileCaseFlag
	{
		/// <summary>
		/// MAIN is 0, and the MAX and MIN extremes follow at 1 and 2.
		/// </summary>
		I_MCF_MAIN	= 0, // Ogólne maksima
		I_MCF_MAX	= 1, // Maksima
		I_MCF_MIN	= 2 // Minima
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("8102D502-75F7-4B02-8C08-E637E99B6BCF")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotMobileCaseRoute {
		/// <summary>
		/// GetFactors and SetFactors address factors per segment number. Changes made to a returned
		/// factors object may need SetFactors to take effect.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x6002000B)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotMobileCaseSegmentFactors GetFactors([System.Runtime.InteropServices.In] int segment);
		[System.Runtime.InteropServices.DispId(0x6002000C)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetFactors([System.Runtime.InteropServices.In] int segment, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotMobileCaseSegmentFactors _factors);
	}
	
	/// <summary>
	/// Wartości zwracane przez wyniki wydruku wartości zrzutowanych na węzły
	/// </summary>
	public enum IRobotMobileDistributedRecordValues
	{
		/// <summary>
		/// These values index the fields of one distributed-load record, from 0 to 7.
		/// </summary>
		I_MDRV_X	= 0, // x
		I_MDRV_Y	= 1, // y
		I_MDRV_Z	= 2, // z
		I_MDRV_PX	= 3, // Pozycja siły px
		I_MDRV_PY	= 4, // Pozycja siły py
		I_MDRV_PZ	= 5, // Pozycja siły pz
		I_MDRV_DX	= 6, // Odległość siły dx - dotyczy linii wpływu
		I_MDRV_DY	= 7 // Odległość siły dy - dotyczy linii wpływu
	}
	
	/// <summary>
	/// Wartości zwracane przez wyniki wydruku wartości sił skupionych na węzły
	/// </summary>
	public enum IRobotMobilePointForceRecordValues
	{
		/// <summary>
		/// These values index the fields of one point-force record, from 0 to 5.
		/// </summary>
		I_MPFRV_X	= 0, // x
		I_MPFRV_Y	= 1, // y
		I_MPFRV_Z	= 2, // z
		I_MPFRV_FX	= 3, // siła Fx
		I_MPFRV_FY	= 4, // siła Fy
		I_MPFRV_FZ	= 5 // siła Fz
	}
	
	/// <summary>
	/// Algorytm rozwiązywania układu równań
	/// </summary>
	public enum IRobotModalAnalysisAlgorithm
	{
		/// <summary>
		/// The values from 0 to 5 select the equation solver passed to the native side.
		/// </summary>
		I_MAA_BLOCK_SUBSPACE_ITERATION	= 0, // Block subspace iteration
		I_MAA_SUBSPACE_ITERATION	= 1, // Subspace iteration
		I_MAA_LANCZOS	= 2, // Lanczos
		I_MAA_BASE_REDUCTION	= 3, // Base reduction
		I_MAA_PCG_RITZ	= 4, // PCG-Ritz
		I_MAA_PCG	= 5 // PCG
	}
	
	/// <summary>
	/// Interfejs IRobotModalAnalysisBase używany w analizie modalnej
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("D7A01617-BE4D-44C0-A0A1-A33EECDD124B")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotModalAnalysisBase {
		/// <summary>
		/// The node list travels as a BSTR. The returned int is the index that Get and Delete
		/// accept afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020000)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _nodes, [System.Runtime.InteropServices.In] bool _ux, [System.Runtime.InteropServices.In] bool _uy, [System.Runtime.InteropServices.In] bool _uz);
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Delete([System.Runtime.InteropServices.In] int _idx);
		/// <summary>
		/// Add takes the three direction flags as bool, but Get returns them as int out parameters.
		/// Callers reading them back must compare against zero rather than expect a bool.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Get([System.Runtime.InteropServices.In] int _idx, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _nodes, [System.Runtime.InteropServices.Out] out int _ux, [System.Runtime.InteropServices.Out] out int _uy, [System.Runtime.InteropServices.Out] out int _uz);
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Count();
	}
	
	public enum IRobotModalAnalysisLimitType
	{
		/// <summary>
		/// The value chooses how DefineLimits interprets its number.
		/// </summary>
		I_MALT_PULSATION	= 0, // Zakres pulsacji
		I_MALT_FREQUENCY	= 1, // Zakres częstotliwości
		I_MALT_PERIOD	= 2 // Zakres okresów
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("B21BF7BA-5DEB-43FE-B99A-53A98516F018")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotModalAnalysisLimits {
		/// <summary>
		/// The meaning of _value depends on _limit_type, which can be a pulsation, a frequency or a
		/// period.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DefineLimits([System.Runtime.InteropServices.In] KernelOM.IRobotModalAnalysisLimitType _limit_type, [System.Runtime.InteropServices.In] double _value);
	}
	
	/// <summary>
	/// Model masy
	/// </summary>
	public enum IRobotModalAnalysisMassMatrixType
	{
		/// <summary>
		/// Each value picks one mass matrix model for the modal analysis.
		/// </summary>
		I_MAMMT_CONSISTENT	= 0, // Skupiona (consistent)
		I_MAMMT_LUMPED_WITH_ROTATIONS	= 1, // Rozłożona z uwzglednieniem momentów bezwładności mas (lumped including masses moments)
		I_MAMMT_LUMPED	= 2 // Rozłożona z pominięciem momentów bezwładności mas (lumped without masses moments)
	}
	
	public enum IRobotModalAnalysisMode
	{
		/// <summary>
		/// The two seismic modes generate result cases, which plain modal analysis does not.
		/// </summary>
		I_MAM_MODAL	= 0, // Analiza modal (wolna konstrukcja)
		I_MAM_SEISMIC	= 1, // Modal + wymuszenia (generuje przypadki wynikowe)
		I_MAM_SEISMIC_PSEUDO	= 2 // Modal + wymuszenia + pseudodynamika (generuje przypadki wynikowe)
	}
	
	/// <summary>
	/// Parametry algorytmu Subspace iteration dla systemów autowartości.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("CA0C96B5-946E-4AEB-9D73-3B8A5F8E49AD")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotModalAnalysisShifts {
		/// <summary>
		/// Resets the shift parameters to their defaults on the native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetDefault();
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("D7D9A686-BA5A-4FC7-8083-0E554B2E463E")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotModalWithStaticForcesAnalysisParams : KernelOM.IRobotModalAnalysisParams {
		/// <summary>
		/// These members use DispIds 0x6003xxxx, which come after the members inherited from
		/// IRobotModalAnalysisParams. They must stay distinct from the inherited ids.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60030002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotNonlinearAnalysisParams GetStaticStateParams();
		[System.Runtime.InteropServices.DispId(0x60030003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetStaticStateParams([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotNonlinearAnalysisParams _params);
		/// <summary>
		/// _static_case_num is a case number. The bool result reports whether the object could be
		/// created from that case.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60030004)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool CreateFromStatic([System.Runtime.InteropServices.In] int _static_case_num);
	}
	
	/// <summary>
	/// Sposoby kombinacji
	/// </summary>
	public enum IRobotModeCombinationType
	{
		/// <summary>
		/// NONE and ALL use the negative values -1 and -2, while the real combination methods start
		/// at 0. Code that treats the value as an index, or checks for values of at least 0, has to
		/// handle these two members separately.
		/// </summary>
		I_MCT_NONE	= -1, // Brak kombinacji
		I_MCT_SRSS	= 0, // Pierwiastek sumy kwadratów (SRSS)
		I_MCT_CQC	= 1, // Pełne wzbudzenie i tłumienie (CQC)
		I_MCT_10P	= 2, // Based on 10%
		I_MCT_2SM	= 3, // Based on the sum of single modal response
		/// <summary>
		/// ALL is declared last but is the smallest value, -2. Sorting or range checks on this enum
		/// should not assume that declaration order matches numeric order.
		/// </summary>
		I_MCT_ALL	= -2 // Wszystkie kombinacje
	}
	
	public enum IRobotModeSelectionType
	{
		/// <summary>
		/// The numbering starts at 1, not 0, so a zero-initialised field of this type holds no
		/// named member.
		/// </summary>
		I_MST_NONE	= 1, // Brak uwzględnionych postaci
		I_MST_ALL	= 2, // Wszystkie postacie
		I_MST_SINGLE	= 3, // Pojedyncza, wskazana postać
		I_MST_FIRST_N	= 4 // Uwzględnionych pierwszych N postaci (pierwsze x występujących na liście)
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("237D17A7-2D85-447E-8FF0-3A829D13AA56")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotMonitoringService {
		/// <summary>
		/// The log file path goes out as a BSTR, and the string result comes back as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020000)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string RegisterSmLogMonitor([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _ouput_log_file);
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C29F077E-4936-4815-9BD4-52925E91AB2C")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotMultiSelection {
		/// <summary>
		/// Exist returns an int rather than a bool, so callers should test it against zero.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020000)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Exist([System.Runtime.InteropServices.In] KernelOM.IRobotObjectType obj_type);
		/// <summary>
		/// The selection is passed per object type, so each type holds its own selection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Set([System.Runtime.InteropServices.In] KernelOM.IRobotObjectType obj_type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection sel);
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotSelection Get([System.Runtime.InteropServices.In] KernelOM.IRobotObjectType obj_type);
	}
	
	/// <summary>
	/// Obiekt interfejsu IRobotNamesArray reprezentujący kontener przechowujący listę tekstową
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("8FA8A366-514B-4358-826F-683411F6ED63")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotNamesArray {
		/// <summary>
		/// Ustawia rozmiar tablicy przechowującej dane i dodaje puste wartości jeżeli to
		/// konieczne.
		/// Jeżeli Count jest mniejsze od poprzedniego rozmiaru to tablica zostanie
		/// skrócona.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSize([System.Runtime.InteropServices.In] int Count);
		/// <summary>
		/// Zwraca ciąg znaków o indeksie idx
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string Get([System.Runtime.InteropServices.In] int idx);
		/// <summary>
		/// Ustawia nowy text o indeksie idx
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Set([System.Runtime.InteropServices.In] int idx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);
		/// <summary>
		/// Znajduje text w tablicy i zwraca jego indeks. Jeżeli nie znalezione zwraca -1.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020004)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Find([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _to_find, [System.Runtime.InteropServices.In] int _start_idx);
	}
	
	/// <summary>
	/// Obiekt interfejsu IRobotNode reprezentujący dane pojedynczego węzła
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("2E5F0A82-5469-43B9-BFFB-E3A97B989CE1")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotNode : KernelOM.IRobotDataObject {
		/// <summary>
		/// Przypisuje obiektowi etykietę
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetLabel([System.Runtime.InteropServices.In] KernelOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);
		/// <summary>
		/// Sprawdza czy obiekt ma przypisaną daną etykietę
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int HasLabel([System.Runtime.InteropServices.In] KernelOM.IRobotLabelType lab_type);
		/// <summary>
		/// Usuwa przypisaną obiektowi etykietę
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveLabel([System.Runtime.InteropServices.In] KernelOM.IRobotLabelType lab_type);
		/// <summary>
		/// Zwraca nazwę przypisanej etykiety
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020004)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetLabelName([System.Runtime.InteropServices.In] KernelOM.IRobotLabelType lab_type);
		/// <summary>
		/// Zwraca interfejs etykiety
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020005)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotLabel GetLabel([System.Runtime.InteropServices.In] KernelOM.IRobotLabelType lab_type);
		/// <summary>
		/// Zwraca listę etykiet przypiśanych obiektowi
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020006)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotCollection GetLabels();
		/// <summary>
		/// Przypisuje obiektowi wzbudzenie dynamiczne
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60030008)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetEmitter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotEmitter emit);
		/// <summary>
		/// Zwraca interfejs wzbudzenia dynamicznego
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60030009)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotEmitter GetEmitter();
		/// <summary>
		/// Usuwa wzbudzenie dynamiczne
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x6003000A)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveEmitter();
		/// <summary>
		/// Zwraca dodatkowe informacje wykorzystywane przez niektóre typy cech
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x6003000F)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotNodeSupportData GetCalcSupport();
	}
	
	/// <summary>
	/// Lista rekordów wynikowych przyspieszeń węzłów
	/// </summary>
	public enum IRobotNodeAccelerationRecordValues
	{
		I_NACRV_UX	= 0, // Przyspieszenie węzła w kierunku osi globalnego UKP X
		I_NACRV_UY	= 1, // Przyspieszenie węzła w kierunku osi globalnego UKP Y
		I_NACRV_UZ	= 2, // Przyspieszenie węzła w kierunku osi globalnego UKP Z
		/// <summary>
		/// The values jump from 2 to 8, and 3 to 7 are unused. These numbers select result
		/// components, so a new member must not take a free slot unless the native side defines it.
		/// </summary>
		I_NACRV_ALPHA	= 8, // Obrót względem osi globalnego UKP X
		I_NACRV_BETA	= 9, // Obrót względem osi globalnego UKP Y
		I_NACRV_GAMMA	= 10 // Obrót względem osi globalnego UKP Z
	}
	
	/// <summary>
	/// Lista rekordów wynikowych wartości pomocniczych w węzłach
	/// </summary>
	public enum IRobotNodeAuxiliaryRecordValues
	{
		I_NARV_FX	= 0, // Siła pomocnicza w kierunku X
		I_NARV_FY	= 1, // Siła pomocnicza w kierunku Y
		I_NARV_FZ	= 2, // Siła pomocnicza w kierunku Z
		I_NARV_CX	= 3, // Moment siły wokół osi globalnego UKP X
		I_NARV_CY	= 4, // Moment siły wokół osi globalnego UKP Y
		I_NARV_CZ	= 5, // Moment siły wokół osi globalnego UKP Z
		I_NARV_NR	= 6, // Współczynnik
		/// <summary>
		/// Value 7 is skipped between NR (6) and ALPHA (8). Keep the numbers as they are, because
		/// they identify result components.
		/// </summary>
		I_NARV_ALPHA	= 8, // Parametr smukłości względem osi globalnego UKP X
		I_NARV_BETA	= 9, // Parametr smukłości względem osi globalnego UKP Y
		I_NARV_GAMMA	= 10 // Parametr smukłości względem osi globalnego UKP Z
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("81ACF6F5-31EA-43FC-9033-75AF86D4BE41")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotNodeBucklingServer {
		/// <summary>
		/// Node, case and mode are all passed as plain ints. The result arrives as an interface
		/// marshalled from COM.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020000)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData EigenVector([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int case_num, [System.Runtime.InteropServices.In] int mode_num);
		/// <summary>
		/// The mode combination is passed instead of a single mode number, which is the difference
		/// from EigenVector.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData EigenVectorCmb([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int _case, [System.Runtime.InteropServices.In] KernelOM.IRobotModeCombinationType mode_cmb);
	}
	
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("7BED415B-73E1-465A-BDE9-A2AD4D56071E")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotNodeCompatibilityServer {
		/// <summary>
		/// If _start_def_idx is omitted, C# fills in 1 at the call site, so the search begins at
		/// definition index 1. Pass a later index to continue searching after a previous hit.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindMain([System.Runtime.InteropServices.In] int _main_node, [System.Runtime.InteropServices.In] int _start_def_idx = 1);
		/// <summary>
		/// The bar list and the label name are passed as BSTRs. The bool reports whether the
		/// definition was set.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Set([System.Runtime.InteropServices.In] int _node, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bar_list, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name);
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.RobotNodeCompatibilityDef Get([System.Runtime.InteropServices.In] int _def_idx);
		/// <summary>
		/// After Remove, the index may no longer refer to the same definition, so indices obtained
		/// earlier should be found again.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020004)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove([System.Runtime.InteropServices.In] int _def_idx);
		[System.Runtime.InteropServices.DispId(0x60020005)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotLabel GetLabel([System.Runtime.InteropServices.In] int _def_idx);
		[System.Runtime.InteropServices.DispId(0x60020006)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindCompatible([System.Runtime.InteropServices.In] int _compatible_node);
		/// <summary>
		/// The default start index is 1 here as well, so repeated searches for the same node must
		/// pass the next index to avoid finding the same definition again.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020007)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Find([System.Runtime.InteropServices.In] int _node, [System.Runtime.InteropServices.In] int _start_def_idx = 1);
		/// <summary>
		/// The label name is passed as a BSTR, and the search starts at definition index 1 unless a
		/// start index is given.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020008)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindLabel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name, [System.Runtime.InteropServices.In] int _start_def_idx = 1);
	}
	
	/// <summary>
	/// Lista rekordów wynikowych przemieszczeń węzłów
	/// </summary>
	public enum IRobotNodeDisplacementRecordValues
	{
		I_NDRV_UX	= 0, // Przemieszczenie węzła wzdłuż osi globalnego UKP X
		I_NDRV_UY	= 1, // Przemieszczenie węzła wzdłuż osi globalnego UKP Y
		I_NDRV_UZ	= 2, // Przemieszczenie węzła wzdłuż osi globalnego UKP Z
		I_NDRV_RX	= 3, // Obrót węzła względem osi globalnego UKP X
		I_NDRV_RY	= 4, // Obrót węzła względem osi globalnego UKP Y
		I_NDRV_RZ	= 5, // Obrót węzła względem osi globalnego UKP Z
		/// <summary>
		/// Values 6 and 7 are unused, and the rotations of the displaced node start at 8, which
		/// matches the other node record enums in this file.
		/// </summary>
		I_NDRV_ALPHA	= 8, // Obrót względem osi X przemieszczonego węzła
		I_NDRV_BETA	= 9, // Obrót względem osi Y przemieszczonego węzła
		I_NDRV_GAMMA	= 10 // Obrót względem osi Z przemieszczonego węzła
	}
	
	/// <summary>
	/// Interfejs IRobotNodeDisplacementServer jest serwerem wyników przemieszczeń w
	/// węzłach
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("09EE088C-8803-4B06-A3C6-F90BEB42034D")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IRobotNodeDisplacementServer {
		/// <summary>
		/// This returns displacements for a single node and case.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020000)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData Value([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int case_num);
		/// <summary>
		/// If case_cmpnt is omitted, the call site supplies 1, so the first component of the case
		/// is read.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData ValueEx([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int _case, [System.Runtime.InteropServices.In] int case_cmpnt = 1);
		/// <summary>
		/// _mode picks one dynamic mode, while DynCombValue takes a combination instead.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020002)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData DynValue([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int case_num, [System.Runtime.InteropServices.In] int _mode);
		/// <summary>
		/// mode_cmb accepts the negative members of IRobotModeCombinationType as well as the real
		/// combination methods.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		KernelOM.IRobotDisplacementData DynCombValue([System.Runtime.InteropServices.In] int node_num, [System.Runtime.InteropServices.In] int case_num, [System.Runtime.InteropServices.In] KernelOM.IRobotModeCombinationType mode_cmb);
	}
	
	/// <summary>
	/// Lista rekordów wyników sił skupionych w węzłach
	/// </summary>
	public enum IRobotNodeForceInPointRecordValues
	{
		I_NFIPRV_FX	= 0, // Składowa siły wzdłuż osi globalnego UKP X
		I_NFIPRV_FY	= 1, // Składowa siły wzdłuż osi globalnego UKP Y
		I_NFIPRV_FZ	= 2, // Składowa siły wzdłuż osi globalnego UKP Z
		I_NFIPRV_MX	= 3, // Moment wokół osi globalnego UKP X
		I_NFIPRV_MY	= 4, // Moment wokół osi globalnego UKP Y
		I_NFIPRV_MZ	= 5, // Moment wokół osi globalnego UKP Z
		/// <summary>
		/// The angles start at 8, and 6 and 7 are unused. The point position components continue
		/// from 11 to 13.
		/// </summary>
		I_NFIPRV_ALPHA	= 8, // Kąt obrotu względem osi X odkształconego pręta
		I_NFIPRV_BETA	= 9, // Kąt obrotu względem osi Y odkształconego pręta
		I_NFIPRV_GAMMA	= 10, // Kąt obrotu względem osi Z odkształconego pręta
		I_NFIPRV_POINT_X	= 11, // Położenie siły względem lokalnego UKP - oś X
		I_NFIPRV_POINT_Y	= 12, // Położenie siły względem lokalnego UKP - oś Y
		I_NFIPRV_POINT_Z	= 13 // Położenie siły względem lokalnego UKP - oś Z
	}
	
	/// <summary>
	/// Lista rekordów wynikowych reakcji podpór 
	/// </summary>
	public enum IRobotNodeForceRecordValues
	{
		I_NFRV_FX	= 0, // Reakcja działająca w kierunku osi globalnego UKP X
		I_NFRV_FY	= 1, // Reakcja działająca w kierunku osi globalnego UKP Y
		I_NFRV_FZ	= 2, // Reakcja działająca w kierunku osi globalnego UKP Z
		I_NFRV_CX	= 3, // Moment siły wokol osi globalnego UKP X
		I_NFRV_CY	= 4, // Moment siły wokol osi globalnego UKP Y
		I_NFRV_CZ	= 5, // Moment siły wokol osi globalnego UKP Z
		/// <summary>
		/// The same gap applies here: 6 and 7 are unused, and the angles are numbered 8 to 10.
		/// </summary>
		I_NFRV_ALPHA	= 8, // Kąt obrotu względem osi X odkształconego węzła
		I_NFRV_BETA	= 9, // Kąt obrotu względem osi Y odkształconego węzła
		I_NFRV_GAMMA	= 10 // Kąt obrotu względem osi Z odkształconego węzła
	}
}
