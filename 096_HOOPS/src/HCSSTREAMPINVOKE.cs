// P/Invoke glue of the native library, one declaration for each function its wrappers call,
// typed from the callers. The native library is not on this machine: a call fails at run time.
internal static partial class HCSSTREAMPINVOKE {
  /// <summary>
  /// Calls bind by the EntryPoint string, not by the method name. The managed name can change
  /// freely, but EntryPoint must match the native export exactly, or the first call throws
  /// EntryPointNotFoundException. "HCSSTREAM" carries no extension. The runtime tries the
  /// platform's usual file names for it and loads it on the first call into any declaration here,
  /// not when the class is first touched. This Upcast takes and returns a bare IntPtr, so nothing
  /// keeps an owning wrapper alive while native code uses the pointer. The caller must hold that
  /// wrapper until it is done with the result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_LightUpcast")]
  public static extern global::System.IntPtr HTK_Area_LightUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// Each HandleRef keeps its wrapper reachable until the call returns, so a finalizer cannot free
  /// the native object in the middle of the call; only the handle's pointer crosses. No
  /// CallingConvention is given, so the default Winapi applies: stdcall on 32-bit x86 Windows and
  /// the platform default elsewhere. On x86 the exports must be built to match. The int result is
  /// handed back unchanged, and nothing here checks it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Clone")]
  public static extern int HTK_Area_Light_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// This has the same signature as HTK_Area_Light_Clone but is a separate export. The EntryPoint
  /// alone decides which native function runs, and swapping the two still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_CloneSwigExplicitHTK_Area_Light")]
  public static extern int HTK_Area_Light_CloneSwigExplicitHTK_Area_Light(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// A HandleRef whose pointer is zero still reaches native code; the marshaller does not reject
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Execute")]
  public static extern int HTK_Area_Light_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// This is the SwigExplicit twin of Execute. The signatures are identical, so only the EntryPoint
  /// tells the two apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_ExecuteSwigExplicitHTK_Area_Light")]
  public static extern int HTK_Area_Light_ExecuteSwigExplicitHTK_Area_Light(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Overloads cannot share one export, so each arity has its own EntryPoint and suffix: __SWIG_0
  /// takes two ints and __SWIG_1 drops the last. Changing the argument count means calling the
  /// other declaration, not editing this one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_0")]
  public static extern int HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_1")]
  public static extern int HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  /// <summary>
  /// The plain Interpret exports mirror the SwigExplicit ones arity for arity. A wrapper that picks
  /// one family for two ints should pick the same family for one int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Interpret__SWIG_0")]
  public static extern int HTK_Area_Light_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Interpret__SWIG_1")]
  public static extern int HTK_Area_Light_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  /// <summary>
  /// With no CharSet the string marshals as CharSet.Ansi: the system code page on Windows and UTF-8
  /// elsewhere, so on Windows characters outside that code page may be replaced. The text goes into
  /// a temporary native copy that is freed once the call returns, so the native side must copy it
  /// if it keeps it. A null string arrives as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Interpret_special")]
  public static extern int HTK_Area_Light_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_Interpret_specialSwigExplicitHTK_Area_Light")]
  public static extern int HTK_Area_Light_Interpret_specialSwigExplicitHTK_Area_Light(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The marshaller turns each delegate into a native function pointer that stays callable only
  /// while that delegate object is alive. This call does not keep the delegates alive after it
  /// returns. The caller must therefore hold all ten, for instance in fields, for as long as native
  /// code may call back; a collected delegate makes the next callback fail inside native code.
  /// Slots match by position, and each has its own delegate type nested in HTK_Area_Light, so a
  /// delegate in the wrong slot fails to compile.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Area_Light_director_connect")]
  public static extern void HTK_Area_Light_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_0 arg1, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_1 arg2, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_2 arg3, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_3 arg4, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_4 arg5, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_5 arg6, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_6 arg7, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_7 arg8, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_8 arg9, global::HTK_Area_Light.SwigDelegateHTK_Area_Light_9 arg10);

  /// <summary>
  /// The IntPtr is passed through as is, zero included; the same lifetime rule as for
  /// HTK_Area_LightUpcast applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_BoundingUpcast")]
  public static extern global::System.IntPtr HTK_BoundingUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// The three handles are kept alive only for the length of the call. If native code stores one of
  /// the pointers, the caller must keep that wrapper alive for as long.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Clone")]
  public static extern int HTK_Bounding_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_CloneSwigExplicitHTK_Bounding")]
  public static extern int HTK_Bounding_CloneSwigExplicitHTK_Bounding(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Execute")]
  public static extern int HTK_Bounding_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_ExecuteSwigExplicitHTK_Bounding")]
  public static extern int HTK_Bounding_ExecuteSwigExplicitHTK_Bounding(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_0")]
  public static extern int HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_1")]
  public static extern int HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  /// <summary>
  /// The suffix numbering restarts for each family: Interpret__SWIG_0 and
  /// InterpretSwigExplicitHTK_Bounding__SWIG_0 are different exports with the same arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Interpret__SWIG_0")]
  public static extern int HTK_Bounding_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Interpret__SWIG_1")]
  public static extern int HTK_Bounding_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Interpret_special")]
  public static extern int HTK_Bounding_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_Interpret_specialSwigExplicitHTK_Bounding")]
  public static extern int HTK_Bounding_Interpret_specialSwigExplicitHTK_Bounding(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// These delegate types are nested in HTK_Bounding and cannot be passed to another type's connect
  /// call. The ten held for one object must outlive every callback that object can make.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Bounding_director_connect")]
  public static extern void HTK_Bounding_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Bounding.SwigDelegateHTK_Bounding_0 arg1, global::HTK_Bounding.SwigDelegateHTK_Bounding_1 arg2, global::HTK_Bounding.SwigDelegateHTK_Bounding_2 arg3, global::HTK_Bounding.SwigDelegateHTK_Bounding_3 arg4, global::HTK_Bounding.SwigDelegateHTK_Bounding_4 arg5, global::HTK_Bounding.SwigDelegateHTK_Bounding_5 arg6, global::HTK_Bounding.SwigDelegateHTK_Bounding_6 arg7, global::HTK_Bounding.SwigDelegateHTK_Bounding_7 arg8, global::HTK_Bounding.SwigDelegateHTK_Bounding_8 arg9, global::HTK_Bounding.SwigDelegateHTK_Bounding_9 arg10);

  /// <summary>
  /// Font repeats the Area_Light set export for export. The same rules on HandleRef lifetime,
  /// string copies and delegate lifetime hold here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_FontUpcast")]
  public static extern global::System.IntPtr HTK_FontUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Clone")]
  public static extern int HTK_Font_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_CloneSwigExplicitHTK_Font")]
  public static extern int HTK_Font_CloneSwigExplicitHTK_Font(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Execute")]
  public static extern int HTK_Font_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_ExecuteSwigExplicitHTK_Font")]
  public static extern int HTK_Font_ExecuteSwigExplicitHTK_Font(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_0")]
  public static extern int HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_1")]
  public static extern int HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Interpret__SWIG_0")]
  public static extern int HTK_Font_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Interpret__SWIG_1")]
  public static extern int HTK_Font_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  /// <summary>
  /// The string is copied for this call only; the native side must copy it if it keeps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Interpret_special")]
  public static extern int HTK_Font_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_Interpret_specialSwigExplicitHTK_Font")]
  public static extern int HTK_Font_Interpret_specialSwigExplicitHTK_Font(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types belong to HTK_Font. A Font object and its delegates must stay alive
  /// together until no further callback can arrive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Font_director_connect")]
  public static extern void HTK_Font_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Font.SwigDelegateHTK_Font_0 arg1, global::HTK_Font.SwigDelegateHTK_Font_1 arg2, global::HTK_Font.SwigDelegateHTK_Font_2 arg3, global::HTK_Font.SwigDelegateHTK_Font_3 arg4, global::HTK_Font.SwigDelegateHTK_Font_4 arg5, global::HTK_Font.SwigDelegateHTK_Font_5 arg6, global::HTK_Font.SwigDelegateHTK_Font_6 arg7, global::HTK_Font.SwigDelegateHTK_Font_7 arg8, global::HTK_Font.SwigDelegateHTK_Font_8 arg9, global::HTK_Font.SwigDelegateHTK_Font_9 arg10);

  /// <summary>
  /// The name is HTK_Glyph_DefinitionUpcast, with no underscore before Upcast, like the other
  /// Upcast exports. Inserting one changes the symbol looked up.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_DefinitionUpcast")]
  public static extern global::System.IntPtr HTK_Glyph_DefinitionUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Clone")]
  public static extern int HTK_Glyph_Definition_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_CloneSwigExplicitHTK_Glyph_Definition")]
  public static extern int HTK_Glyph_Definition_CloneSwigExplicitHTK_Glyph_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Execute")]
  public static extern int HTK_Glyph_Definition_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_ExecuteSwigExplicitHTK_Glyph_Definition")]
  public static extern int HTK_Glyph_Definition_ExecuteSwigExplicitHTK_Glyph_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_0")]
  public static extern int HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_1")]
  public static extern int HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Interpret__SWIG_0")]
  public static extern int HTK_Glyph_Definition_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Interpret__SWIG_1")]
  public static extern int HTK_Glyph_Definition_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Interpret_special")]
  public static extern int HTK_Glyph_Definition_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_Interpret_specialSwigExplicitHTK_Glyph_Definition")]
  public static extern int HTK_Glyph_Definition_Interpret_specialSwigExplicitHTK_Glyph_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The slot order runs from SwigDelegateHTK_Glyph_Definition_0 to _9. Each argument must sit at
  /// the position of its suffix, which the distinct types enforce.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Glyph_Definition_director_connect")]
  public static extern void HTK_Glyph_Definition_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_0 arg1, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_1 arg2, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_2 arg3, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_3 arg4, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_4 arg5, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_5 arg6, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_6 arg7, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_7 arg8, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_8 arg9, global::HTK_Glyph_Definition.SwigDelegateHTK_Glyph_Definition_9 arg10);

  /// <summary>
  /// Heuristics follows the same layout. The Upcast pointer is raw, so the wrapper it came from
  /// must outlive its use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_HeuristicsUpcast")]
  public static extern global::System.IntPtr HTK_HeuristicsUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Clone")]
  public static extern int HTK_Heuristics_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_CloneSwigExplicitHTK_Heuristics")]
  public static extern int HTK_Heuristics_CloneSwigExplicitHTK_Heuristics(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Execute")]
  public static extern int HTK_Heuristics_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_ExecuteSwigExplicitHTK_Heuristics")]
  public static extern int HTK_Heuristics_ExecuteSwigExplicitHTK_Heuristics(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_0")]
  public static extern int HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_1")]
  public static extern int HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Interpret__SWIG_0")]
  public static extern int HTK_Heuristics_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Interpret__SWIG_1")]
  public static extern int HTK_Heuristics_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Interpret_special")]
  public static extern int HTK_Heuristics_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_Interpret_specialSwigExplicitHTK_Heuristics")]
  public static extern int HTK_Heuristics_Interpret_specialSwigExplicitHTK_Heuristics(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// Holding the delegates only in locals is not enough: once the wrapper method returns they can
  /// be collected while native code still holds their pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Heuristics_director_connect")]
  public static extern void HTK_Heuristics_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_0 arg1, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_1 arg2, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_2 arg3, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_3 arg4, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_4 arg5, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_5 arg6, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_6 arg7, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_7 arg8, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_8 arg9, global::HTK_Heuristics.SwigDelegateHTK_Heuristics_9 arg10);

  /// <summary>
  /// Image has the same set of exports; its int results go back to callers unchecked.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_ImageUpcast")]
  public static extern global::System.IntPtr HTK_ImageUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Clone")]
  public static extern int HTK_Image_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_CloneSwigExplicitHTK_Image")]
  public static extern int HTK_Image_CloneSwigExplicitHTK_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Execute")]
  public static extern int HTK_Image_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_ExecuteSwigExplicitHTK_Image")]
  public static extern int HTK_Image_ExecuteSwigExplicitHTK_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_0")]
  public static extern int HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_1")]
  public static extern int HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Interpret__SWIG_0")]
  public static extern int HTK_Image_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Interpret__SWIG_1")]
  public static extern int HTK_Image_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Interpret_special")]
  public static extern int HTK_Image_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_Interpret_specialSwigExplicitHTK_Image")]
  public static extern int HTK_Image_Interpret_specialSwigExplicitHTK_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The ten delegates are nested in HTK_Image and need the same lifetime as those of the other
  /// types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Image_director_connect")]
  public static extern void HTK_Image_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Image.SwigDelegateHTK_Image_0 arg1, global::HTK_Image.SwigDelegateHTK_Image_1 arg2, global::HTK_Image.SwigDelegateHTK_Image_2 arg3, global::HTK_Image.SwigDelegateHTK_Image_3 arg4, global::HTK_Image.SwigDelegateHTK_Image_4 arg5, global::HTK_Image.SwigDelegateHTK_Image_5 arg6, global::HTK_Image.SwigDelegateHTK_Image_6 arg7, global::HTK_Image.SwigDelegateHTK_Image_7 arg8, global::HTK_Image.SwigDelegateHTK_Image_8 arg9, global::HTK_Image.SwigDelegateHTK_Image_9 arg10);

  /// <summary>
  /// Unlike the types above, Instance has constructor overloads (new_HTK_Instance__SWIG_0 to _6)
  /// but a single Interpret arity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_InstanceUpcast")]
  public static extern global::System.IntPtr HTK_InstanceUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_Clone")]
  public static extern int HTK_Instance_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_CloneSwigExplicitHTK_Instance")]
  public static extern int HTK_Instance_CloneSwigExplicitHTK_Instance(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_Execute")]
  public static extern int HTK_Instance_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_ExecuteSwigExplicitHTK_Instance")]
  public static extern int HTK_Instance_ExecuteSwigExplicitHTK_Instance(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Instance has one Interpret export taking both ints, where the neighbouring types split it into
  /// __SWIG_0 and __SWIG_1. A call that wants one int still has to supply the second.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_Interpret")]
  public static extern int HTK_Instance_Interpret(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  /// <summary>
  /// This matches HTK_Instance_Interpret argument for argument, so only the EntryPoint separates
  /// the two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_InterpretSwigExplicitHTK_Instance")]
  public static extern int HTK_Instance_InterpretSwigExplicitHTK_Instance(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_Interpret_special")]
  public static extern int HTK_Instance_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_Interpret_specialSwigExplicitHTK_Instance")]
  public static extern int HTK_Instance_Interpret_specialSwigExplicitHTK_Instance(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types are nested in HTK_Instance; the usual rule applies that the caller keeps
  /// them alive while native callbacks remain possible.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Instance_director_connect")]
  public static extern void HTK_Instance_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Instance.SwigDelegateHTK_Instance_0 arg1, global::HTK_Instance.SwigDelegateHTK_Instance_1 arg2, global::HTK_Instance.SwigDelegateHTK_Instance_2 arg3, global::HTK_Instance.SwigDelegateHTK_Instance_3 arg4, global::HTK_Instance.SwigDelegateHTK_Instance_4 arg5, global::HTK_Instance.SwigDelegateHTK_Instance_5 arg6, global::HTK_Instance.SwigDelegateHTK_Instance_6 arg7, global::HTK_Instance.SwigDelegateHTK_Instance_7 arg8, global::HTK_Instance.SwigDelegateHTK_Instance_8 arg9, global::HTK_Instance.SwigDelegateHTK_Instance_9 arg10);

  /// <summary>
  /// The exports are listed by symbol name, so Line_Style entries fall between Line's Interpret
  /// exports and Line's director_connect. The HTK_Line_ and HTK_Line_Style_ prefixes must not be
  /// confused when editing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_LineUpcast")]
  public static extern global::System.IntPtr HTK_LineUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Clone")]
  public static extern int HTK_Line_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_CloneSwigExplicitHTK_Line")]
  public static extern int HTK_Line_CloneSwigExplicitHTK_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Execute")]
  public static extern int HTK_Line_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_ExecuteSwigExplicitHTK_Line")]
  public static extern int HTK_Line_ExecuteSwigExplicitHTK_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_0")]
  public static extern int HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_1")]
  public static extern int HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Interpret__SWIG_0")]
  public static extern int HTK_Line_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Interpret__SWIG_1")]
  public static extern int HTK_Line_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Interpret_special")]
  public static extern int HTK_Line_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Interpret_specialSwigExplicitHTK_Line")]
  public static extern int HTK_Line_Interpret_specialSwigExplicitHTK_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// HTK_Line_StyleUpcast is a different export from HTK_LineUpcast. Both take and return IntPtr,
  /// so using the wrong one compiles without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_StyleUpcast")]
  public static extern global::System.IntPtr HTK_Line_StyleUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Clone")]
  public static extern int HTK_Line_Style_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_CloneSwigExplicitHTK_Line_Style")]
  public static extern int HTK_Line_Style_CloneSwigExplicitHTK_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Execute")]
  public static extern int HTK_Line_Style_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_ExecuteSwigExplicitHTK_Line_Style")]
  public static extern int HTK_Line_Style_ExecuteSwigExplicitHTK_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_0")]
  public static extern int HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_1")]
  public static extern int HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Interpret__SWIG_0")]
  public static extern int HTK_Line_Style_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Interpret__SWIG_1")]
  public static extern int HTK_Line_Style_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Interpret_special")]
  public static extern int HTK_Line_Style_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_Interpret_specialSwigExplicitHTK_Line_Style")]
  public static extern int HTK_Line_Style_Interpret_specialSwigExplicitHTK_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types here are nested in HTK_Line_Style, not HTK_Line. The two connect calls are
  /// not interchangeable even though both take ten delegates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_Style_director_connect")]
  public static extern void HTK_Line_Style_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_0 arg1, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_1 arg2, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_2 arg3, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_3 arg4, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_4 arg5, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_5 arg6, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_6 arg7, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_7 arg8, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_8 arg9, global::HTK_Line_Style.SwigDelegateHTK_Line_Style_9 arg10);

  /// <summary>
  /// This is Line's own connect call, placed after the Line_Style block by name order. Its
  /// delegates are nested in HTK_Line and must be held as long as the Line object can call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Line_director_connect")]
  public static extern void HTK_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Line.SwigDelegateHTK_Line_0 arg1, global::HTK_Line.SwigDelegateHTK_Line_1 arg2, global::HTK_Line.SwigDelegateHTK_Line_2 arg3, global::HTK_Line.SwigDelegateHTK_Line_3 arg4, global::HTK_Line.SwigDelegateHTK_Line_4 arg5, global::HTK_Line.SwigDelegateHTK_Line_5 arg6, global::HTK_Line.SwigDelegateHTK_Line_6 arg7, global::HTK_Line.SwigDelegateHTK_Line_7 arg8, global::HTK_Line.SwigDelegateHTK_Line_8 arg9, global::HTK_Line.SwigDelegateHTK_Line_9 arg10);

  /// <summary>
  /// Linear_Pattern has one more Interpret arity than the other types; the others follow the common
  /// layout.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_PatternUpcast")]
  public static extern global::System.IntPtr HTK_Linear_PatternUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Clone")]
  public static extern int HTK_Linear_Pattern_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_CloneSwigExplicitHTK_Linear_Pattern")]
  public static extern int HTK_Linear_Pattern_CloneSwigExplicitHTK_Linear_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Execute")]
  public static extern int HTK_Linear_Pattern_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_ExecuteSwigExplicitHTK_Linear_Pattern")]
  public static extern int HTK_Linear_Pattern_ExecuteSwigExplicitHTK_Linear_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_0")]
  public static extern int HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_1")]
  public static extern int HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Interpret__SWIG_0")]
  public static extern int HTK_Linear_Pattern_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Interpret__SWIG_1")]
  public static extern int HTK_Linear_Pattern_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  /// <summary>
  /// This third arity takes no int at all. Like the other overloads it is chosen by export name,
  /// not by the compiler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Interpret__SWIG_2")]
  public static extern int HTK_Linear_Pattern_Interpret__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Interpret_special")]
  public static extern int HTK_Linear_Pattern_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_Interpret_specialSwigExplicitHTK_Linear_Pattern")]
  public static extern int HTK_Linear_Pattern_Interpret_specialSwigExplicitHTK_Linear_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegates belong to HTK_Linear_Pattern and follow the same lifetime rule as for every
  /// other connect call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Linear_Pattern_director_connect")]
  public static extern void HTK_Linear_Pattern_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_0 arg1, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_1 arg2, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_2 arg3, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_3 arg4, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_4 arg5, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_5 arg6, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_6 arg7, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_7 arg8, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_8 arg9, global::HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_9 arg10);

  /// <summary>
  /// Matrix follows the common layout. Its Upcast pointer carries no keep-alive, so the caller
  /// holds the source wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_MatrixUpcast")]
  public static extern global::System.IntPtr HTK_MatrixUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Clone")]
  public static extern int HTK_Matrix_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_CloneSwigExplicitHTK_Matrix")]
  public static extern int HTK_Matrix_CloneSwigExplicitHTK_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Execute")]
  public static extern int HTK_Matrix_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_ExecuteSwigExplicitHTK_Matrix")]
  public static extern int HTK_Matrix_ExecuteSwigExplicitHTK_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_0")]
  public static extern int HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_1")]
  public static extern int HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Interpret__SWIG_0")]
  public static extern int HTK_Matrix_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Interpret__SWIG_1")]
  public static extern int HTK_Matrix_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Interpret_special")]
  public static extern int HTK_Matrix_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_Interpret_specialSwigExplicitHTK_Matrix")]
  public static extern int HTK_Matrix_Interpret_specialSwigExplicitHTK_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types are nested in HTK_Matrix; each of the ten must stay referenced while native
  /// code may call it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Matrix_director_connect")]
  public static extern void HTK_Matrix_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Matrix.SwigDelegateHTK_Matrix_0 arg1, global::HTK_Matrix.SwigDelegateHTK_Matrix_1 arg2, global::HTK_Matrix.SwigDelegateHTK_Matrix_2 arg3, global::HTK_Matrix.SwigDelegateHTK_Matrix_3 arg4, global::HTK_Matrix.SwigDelegateHTK_Matrix_4 arg5, global::HTK_Matrix.SwigDelegateHTK_Matrix_5 arg6, global::HTK_Matrix.SwigDelegateHTK_Matrix_6 arg7, global::HTK_Matrix.SwigDelegateHTK_Matrix_7 arg8, global::HTK_Matrix.SwigDelegateHTK_Matrix_8 arg9, global::HTK_Matrix.SwigDelegateHTK_Matrix_9 arg10);

  /// <summary>
  /// nint and IntPtr are the same runtime type, so this argument marshals exactly like the IntPtr
  /// arguments of the other Upcast exports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_SphereUpcast")]
  public static extern global::System.IntPtr HTK_SphereUpcast(nint arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Clone")]
  public static extern int HTK_Sphere_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_CloneSwigExplicitHTK_Sphere")]
  public static extern int HTK_Sphere_CloneSwigExplicitHTK_Sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Execute")]
  public static extern int HTK_Sphere_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_ExecuteSwigExplicitHTK_Sphere")]
  public static extern int HTK_Sphere_ExecuteSwigExplicitHTK_Sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_0")]
  public static extern int HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_1")]
  public static extern int HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Interpret__SWIG_0")]
  public static extern int HTK_Sphere_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Interpret__SWIG_1")]
  public static extern int HTK_Sphere_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Interpret_special")]
  public static extern int HTK_Sphere_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_Interpret_specialSwigExplicitHTK_Sphere")]
  public static extern int HTK_Sphere_Interpret_specialSwigExplicitHTK_Sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types are nested in HTK_Sphere and fall under the same lifetime rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Sphere_director_connect")]
  public static extern void HTK_Sphere_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Sphere.SwigDelegateHTK_Sphere_0 arg1, global::HTK_Sphere.SwigDelegateHTK_Sphere_1 arg2, global::HTK_Sphere.SwigDelegateHTK_Sphere_2 arg3, global::HTK_Sphere.SwigDelegateHTK_Sphere_3 arg4, global::HTK_Sphere.SwigDelegateHTK_Sphere_4 arg5, global::HTK_Sphere.SwigDelegateHTK_Sphere_5 arg6, global::HTK_Sphere.SwigDelegateHTK_Sphere_6 arg7, global::HTK_Sphere.SwigDelegateHTK_Sphere_7 arg8, global::HTK_Sphere.SwigDelegateHTK_Sphere_8 arg9, global::HTK_Sphere.SwigDelegateHTK_Sphere_9 arg10);

  /// <summary>
  /// Text follows the common layout; its constructor takes a byte.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_TextUpcast")]
  public static extern global::System.IntPtr HTK_TextUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Clone")]
  public static extern int HTK_Text_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_CloneSwigExplicitHTK_Text")]
  public static extern int HTK_Text_CloneSwigExplicitHTK_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Execute")]
  public static extern int HTK_Text_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_ExecuteSwigExplicitHTK_Text")]
  public static extern int HTK_Text_ExecuteSwigExplicitHTK_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_0")]
  public static extern int HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_1")]
  public static extern int HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Interpret__SWIG_0")]
  public static extern int HTK_Text_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Interpret__SWIG_1")]
  public static extern int HTK_Text_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Interpret_special")]
  public static extern int HTK_Text_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_Interpret_specialSwigExplicitHTK_Text")]
  public static extern int HTK_Text_Interpret_specialSwigExplicitHTK_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// The delegate types are nested in HTK_Text and must be held as long as callbacks can arrive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Text_director_connect")]
  public static extern void HTK_Text_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Text.SwigDelegateHTK_Text_0 arg1, global::HTK_Text.SwigDelegateHTK_Text_1 arg2, global::HTK_Text.SwigDelegateHTK_Text_2 arg3, global::HTK_Text.SwigDelegateHTK_Text_3 arg4, global::HTK_Text.SwigDelegateHTK_Text_4 arg5, global::HTK_Text.SwigDelegateHTK_Text_5 arg6, global::HTK_Text.SwigDelegateHTK_Text_6 arg7, global::HTK_Text.SwigDelegateHTK_Text_7 arg8, global::HTK_Text.SwigDelegateHTK_Text_8 arg9, global::HTK_Text.SwigDelegateHTK_Text_9 arg10);

  /// <summary>
  /// Texture adds Reset and Write to the common set, each with a SwigExplicit twin.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_TextureUpcast")]
  public static extern global::System.IntPtr HTK_TextureUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Clone")]
  public static extern int HTK_Texture_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_CloneSwigExplicitHTK_Texture")]
  public static extern int HTK_Texture_CloneSwigExplicitHTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Execute")]
  public static extern int HTK_Texture_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_ExecuteSwigExplicitHTK_Texture")]
  public static extern int HTK_Texture_ExecuteSwigExplicitHTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_0")]
  public static extern int HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_1")]
  public static extern int HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Interpret__SWIG_0")]
  public static extern int HTK_Texture_Interpret__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Interpret__SWIG_1")]
  public static extern int HTK_Texture_Interpret__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Interpret_special")]
  public static extern int HTK_Texture_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Interpret_specialSwigExplicitHTK_Texture")]
  public static extern int HTK_Texture_Interpret_specialSwigExplicitHTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  /// <summary>
  /// Reset returns void, so there is no status for a caller to check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Reset")]
  public static extern void HTK_Texture_Reset(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_ResetSwigExplicitHTK_Texture")]
  public static extern void HTK_Texture_ResetSwigExplicitHTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The int from Write is passed back unchanged; nothing here interprets it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_Write")]
  public static extern int HTK_Texture_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_WriteSwigExplicitHTK_Texture")]
  public static extern int HTK_Texture_WriteSwigExplicitHTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The delegate types are nested in HTK_Texture; keep all ten alive while the native Texture may
  /// call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HTK_Texture_director_connect")]
  public static extern void HTK_Texture_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HTK_Texture.SwigDelegateHTK_Texture_0 arg1, global::HTK_Texture.SwigDelegateHTK_Texture_1 arg2, global::HTK_Texture.SwigDelegateHTK_Texture_2 arg3, global::HTK_Texture.SwigDelegateHTK_Texture_3 arg4, global::HTK_Texture.SwigDelegateHTK_Texture_4 arg5, global::HTK_Texture.SwigDelegateHTK_Texture_5 arg6, global::HTK_Texture.SwigDelegateHTK_Texture_6 arg7, global::HTK_Texture.SwigDelegateHTK_Texture_7 arg8, global::HTK_Texture.SwigDelegateHTK_Texture_8 arg9, global::HTK_Texture.SwigDelegateHTK_Texture_9 arg10);

  /// <summary>
  /// NURBS_Trim has no Clone, Execute or connect call among these declarations. It is driven
  /// through getters, setters and Read and Write exports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_TrimUpcast")]
  public static extern global::System.IntPtr HT_NURBS_TrimUpcast(global::System.IntPtr arg0);

  /// <summary>
  /// The count is returned as is; a negative value is not rejected here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetCount")]
  public static extern int HT_NURBS_Trim_GetCount(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetDegree")]
  public static extern int HT_NURBS_Trim_GetDegree(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// A float return is read as a 4-byte IEEE value with no conversion, so the native export must
  /// return a 4-byte float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetEnd")]
  public static extern float HT_NURBS_Trim_GetEnd(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The returned pointer carries no length, and nothing here ties its lifetime to arg0's wrapper.
  /// Read it with Marshal.Copy, using a count known from elsewhere, while the wrapper is still
  /// alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetKnots__SWIG_0")]
  public static extern global::System.IntPtr HT_NURBS_Trim_GetKnots__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The result is a raw pointer like GetKnots. A zero result reaches the caller as IntPtr.Zero
  /// unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetList__SWIG_0")]
  public static extern global::System.IntPtr HT_NURBS_Trim_GetList__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// IntPtr.Zero passes through unchanged, and the caller decides what it means. A non-zero pointer
  /// is not wrapped, so nothing keeps its object alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetNext__SWIG_0")]
  public static extern global::System.IntPtr HT_NURBS_Trim_GetNext__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetOptions")]
  public static extern int HT_NURBS_Trim_GetOptions(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// This is a raw pointer with no length, under the same rules as GetKnots and GetWeights.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetPoints__SWIG_0")]
  public static extern global::System.IntPtr HT_NURBS_Trim_GetPoints__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetStart")]
  public static extern float HT_NURBS_Trim_GetStart(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetTKType")]
  public static extern int HT_NURBS_Trim_GetTKType(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_GetWeights__SWIG_0")]
  public static extern global::System.IntPtr HT_NURBS_Trim_GetWeights__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The returned pointer is not wrapped in HandleRef; until a wrapper takes it, nothing on the
  /// managed side refers to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_PrependCollection")]
  public static extern global::System.IntPtr HT_NURBS_Trim_PrependCollection(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The Read and ReadAscii exports take the same two handles; only the EntryPoint picks binary or
  /// ASCII.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_Read")]
  public static extern int HT_NURBS_Trim_Read(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_ReadAscii")]
  public static extern int HT_NURBS_Trim_ReadAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCollection")]
  public static extern void HT_NURBS_Trim_SetCollection(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// These six exports form one setter, each dropping the last argument of the one before it: _0
  /// takes three arrays and two floats, and _5 only the two ints. float is blittable, so each array
  /// is pinned for the call and only a pointer to its first element crosses, with no length. Each
  /// array must hold as many elements as the native side reads. A null array arrives as a null
  /// pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_0")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, float[] arg3, float[] arg4, float[] arg5, float arg6, float arg7);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_1")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, float[] arg3, float[] arg4, float[] arg5, float arg6);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_2")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, float[] arg3, float[] arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_3")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_3(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_4")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_4(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetCurve__SWIG_5")]
  public static extern void HT_NURBS_Trim_SetCurve__SWIG_5(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  /// <summary>
  /// The float is passed by value; no range is checked here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetEnd")]
  public static extern void HT_NURBS_Trim_SetEnd(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  /// <summary>
  /// arg1's wrapper is kept alive only until the call returns. If native code keeps the pointer,
  /// the caller must keep that wrapper alive for as long.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetList")]
  public static extern void HT_NURBS_Trim_SetList(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The same rule applies as for SetList. The linked wrapper must outlive its use by the native
  /// object, because this call does not extend its life.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetNext")]
  public static extern void HT_NURBS_Trim_SetNext(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetOptions")]
  public static extern void HT_NURBS_Trim_SetOptions(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The array crosses as a pointer with no length, so the int before it is the only size the
  /// native side sees. The two must agree.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetPoly__SWIG_0")]
  public static extern void HT_NURBS_Trim_SetPoly__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetPoly__SWIG_1")]
  public static extern void HT_NURBS_Trim_SetPoly__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_SetStart")]
  public static extern void HT_NURBS_Trim_SetStart(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_Write")]
  public static extern int HT_NURBS_Trim_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_WriteAscii")]
  public static extern int HT_NURBS_Trim_WriteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Symbol lookup is case-sensitive, so this lowercase export name must be kept exactly as
  /// spelled.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_read_collection_ascii")]
  public static extern int HT_NURBS_Trim_read_collection_ascii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_HT_NURBS_Trim_write_collection_ascii")]
  public static extern int HT_NURBS_Trim_write_collection_ascii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Each get and set call crosses into native code; nothing on the managed side caches the value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_IT_Index_Key_Extra_m_options_get")]
  public static extern int IT_Index_Key_Extra_m_options_get(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_IT_Index_Key_Extra_m_options_set")]
  public static extern void IT_Index_Key_Extra_m_options_set(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The pointer comes back bare; nothing here ties its lifetime to arg0's wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_IT_Index_Key_Extra_m_variants_get")]
  public static extern global::System.IntPtr IT_Index_Key_Extra_m_variants_get(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// arg1 is kept alive only for this call; if the native object keeps the pointer, the caller
  /// keeps arg1's wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_IT_Index_Key_Extra_m_variants_set")]
  public static extern void IT_Index_Key_Extra_m_variants_set(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// This nint argument is the same runtime type as IntPtr and marshals as a pointer-sized value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGBUpcast")]
  public static extern global::System.IntPtr TK_Color_RGBUpcast(nint arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_Clone")]
  public static extern int TK_Color_RGB_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_CloneSwigExplicitTK_Color_RGB")]
  public static extern int TK_Color_RGB_CloneSwigExplicitTK_Color_RGB(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// The int comes back as the native side returned it; SetGeometry is the matching setter and
  /// takes one int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_GetGeometry")]
  public static extern int TK_Color_RGB_GetGeometry(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The result is a raw pointer with no length. The data behind it must be copied out while arg0's
  /// wrapper is alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_GetRGB")]
  public static extern nint TK_Color_RGB_GetRGB(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_Read")]
  public static extern int TK_Color_RGB_Read(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_ReadAscii")]
  public static extern int TK_Color_RGB_ReadAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// Read has a SwigExplicit twin with the same signature; only the EntryPoint differs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_ReadSwigExplicitTK_Color_RGB")]
  public static extern int TK_Color_RGB_ReadSwigExplicitTK_Color_RGB(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_SetGeometry")]
  public static extern void TK_Color_RGB_SetGeometry(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The three floats go by value. The array form sends only a pointer, with no length, so that
  /// array must hold as many floats as the native side reads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_SetRGB__SWIG_0")]
  public static extern void TK_Color_RGB_SetRGB__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_SetRGB__SWIG_1")]
  public static extern void TK_Color_RGB_SetRGB__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_Write")]
  public static extern int TK_Color_RGB_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_WriteAscii")]
  public static extern int TK_Color_RGB_WriteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_WriteSwigExplicitTK_Color_RGB")]
  public static extern int TK_Color_RGB_WriteSwigExplicitTK_Color_RGB(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The delegate types are nested in TK_Color_RGB and must be held while native code may call
  /// back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Color_RGB_director_connect")]
  public static extern void TK_Color_RGB_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_0 arg1, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_1 arg2, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_2 arg3, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_3 arg4, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_4 arg5, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_5 arg6, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_6 arg7, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_7 arg8, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_8 arg9, global::TK_Color_RGB.SwigDelegateTK_Color_RGB_9 arg10);

  /// <summary>
  /// TK_Comment has no Clone export here but adds ExecuteAscii, Reset and the comment accessors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_CommentUpcast")]
  public static extern global::System.IntPtr TK_CommentUpcast(nint arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Execute")]
  public static extern int TK_Comment_Execute(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// ExecuteAscii and Execute share a signature; the EntryPoint decides which runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_ExecuteAscii")]
  public static extern int TK_Comment_ExecuteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_ExecuteSwigExplicitTK_Comment")]
  public static extern int TK_Comment_ExecuteSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The marshaller builds a new managed string from the returned characters, using the same Ansi
  /// rule as string arguments. Changing that string does not reach the native comment.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_GetComment__SWIG_0")]
  public static extern string TK_Comment_GetComment__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// This is a single Interpret export taking both ints, as for Instance.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Interpret")]
  public static extern int TK_Comment_Interpret(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_InterpretSwigExplicitTK_Comment")]
  public static extern int TK_Comment_InterpretSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Interpret_special")]
  public static extern int TK_Comment_Interpret_special(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Interpret_specialSwigExplicitTK_Comment")]
  public static extern int TK_Comment_Interpret_specialSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, string arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Read")]
  public static extern int TK_Comment_Read(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_ReadAscii")]
  public static extern int TK_Comment_ReadAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_ReadSwigExplicitTK_Comment")]
  public static extern int TK_Comment_ReadSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Reset")]
  public static extern void TK_Comment_Reset(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_ResetSwigExplicitTK_Comment")]
  public static extern void TK_Comment_ResetSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The string form copies the text for the call only, so the native side must copy it if it keeps
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_SetComment__SWIG_0")]
  public static extern void TK_Comment_SetComment__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  /// <summary>
  /// This shares a name with the string form but sends a plain int. Choosing between the two is a
  /// matter of which export is called, not of conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_SetComment__SWIG_1")]
  public static extern void TK_Comment_SetComment__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_Write")]
  public static extern int TK_Comment_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_WriteAscii")]
  public static extern int TK_Comment_WriteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_WriteSwigExplicitTK_Comment")]
  public static extern int TK_Comment_WriteSwigExplicitTK_Comment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The delegate types are nested in TK_Comment; the ten must stay referenced while the native
  /// Comment can call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Comment_director_connect")]
  public static extern void TK_Comment_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::TK_Comment.SwigDelegateTK_Comment_0 arg1, global::TK_Comment.SwigDelegateTK_Comment_1 arg2, global::TK_Comment.SwigDelegateTK_Comment_2 arg3, global::TK_Comment.SwigDelegateTK_Comment_3 arg4, global::TK_Comment.SwigDelegateTK_Comment_4 arg5, global::TK_Comment.SwigDelegateTK_Comment_5 arg6, global::TK_Comment.SwigDelegateTK_Comment_6 arg7, global::TK_Comment.SwigDelegateTK_Comment_7 arg8, global::TK_Comment.SwigDelegateTK_Comment_8 arg9, global::TK_Comment.SwigDelegateTK_Comment_9 arg10);

  /// <summary>
  /// The TK_Custom_Shader_ prefix also begins every TK_Custom_Shader_Definition export. A search or
  /// rename by prefix catches both types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_ShaderUpcast")]
  public static extern global::System.IntPtr TK_Custom_ShaderUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Clone")]
  public static extern int TK_Custom_Shader_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_CloneSwigExplicitTK_Custom_Shader")]
  public static extern int TK_Custom_Shader_CloneSwigExplicitTK_Custom_Shader(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  /// <summary>
  /// This is a different export from TK_Custom_ShaderUpcast; both take and return IntPtr, so mixing
  /// them still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_DefinitionUpcast")]
  public static extern global::System.IntPtr TK_Custom_Shader_DefinitionUpcast(global::System.IntPtr arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_Clone")]
  public static extern int TK_Custom_Shader_Definition_Clone(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_CloneSwigExplicitTK_Custom_Shader_Definition")]
  public static extern int TK_Custom_Shader_Definition_CloneSwigExplicitTK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_Read")]
  public static extern int TK_Custom_Shader_Definition_Read(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_ReadAscii")]
  public static extern int TK_Custom_Shader_Definition_ReadAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_ReadSwigExplicitTK_Custom_Shader_Definition")]
  public static extern int TK_Custom_Shader_Definition_ReadSwigExplicitTK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_Reset")]
  public static extern void TK_Custom_Shader_Definition_Reset(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_ResetSwigExplicitTK_Custom_Shader_Definition")]
  public static extern void TK_Custom_Shader_Definition_ResetSwigExplicitTK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Each of SetInputs, SetName, SetSource, SetUniforms and SetVertexOutputs comes as a string form
  /// (__SWIG_0) and an int form (__SWIG_1). Strings are copied for the call only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetInputs__SWIG_0")]
  public static extern void TK_Custom_Shader_Definition_SetInputs__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetInputs__SWIG_1")]
  public static extern void TK_Custom_Shader_Definition_SetInputs__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetName__SWIG_0")]
  public static extern void TK_Custom_Shader_Definition_SetName__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetName__SWIG_1")]
  public static extern void TK_Custom_Shader_Definition_SetName__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// The int is passed by value, and no range is checked on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetShaderStage")]
  public static extern void TK_Custom_Shader_Definition_SetShaderStage(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetSource__SWIG_0")]
  public static extern void TK_Custom_Shader_Definition_SetSource__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetSource__SWIG_1")]
  public static extern void TK_Custom_Shader_Definition_SetSource__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// SetTextures has a SwigExplicit twin with an identical signature; the EntryPoint alone
  /// separates them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetTextures")]
  public static extern void TK_Custom_Shader_Definition_SetTextures(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetTexturesSwigExplicitTK_Custom_Shader_Definition")]
  public static extern void TK_Custom_Shader_Definition_SetTexturesSwigExplicitTK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetUniforms__SWIG_0")]
  public static extern void TK_Custom_Shader_Definition_SetUniforms__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetUniforms__SWIG_1")]
  public static extern void TK_Custom_Shader_Definition_SetUniforms__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_0")]
  public static extern void TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_1")]
  public static extern void TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_Write")]
  public static extern int TK_Custom_Shader_Definition_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_WriteAscii")]
  public static extern int TK_Custom_Shader_Definition_WriteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_WriteSwigExplicitTK_Custom_Shader_Definition")]
  public static extern int TK_Custom_Shader_Definition_WriteSwigExplicitTK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// This connect call takes eleven delegates, one more than the other types. The argument list and
  /// delegate types run from _0 to _10, and all eleven must be held while callbacks can arrive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Definition_director_connect")]
  public static extern void TK_Custom_Shader_Definition_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_0 arg1, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_1 arg2, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_2 arg3, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_3 arg4, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_4 arg5, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_5 arg6, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_6 arg7, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_7 arg8, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_8 arg9, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_9 arg10, global::TK_Custom_Shader_Definition.SwigDelegateTK_Custom_Shader_Definition_10 arg11);

  /// <summary>
  /// A bool return marshals by default as a 4-byte value, and any nonzero value is true, so the
  /// native export must return 4 bytes. int is blittable, so the array is pinned rather than
  /// copied, and values the native side writes into it are visible after the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_GetPixelShaderTag")]
  public static extern bool TK_Custom_Shader_GetPixelShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2);

  /// <summary>
  /// The bool and int[] rules are the same as for GetPixelShaderTag. The array must be long enough
  /// for whatever the native side writes, because no length crosses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_GetShaderTag")]
  public static extern bool TK_Custom_Shader_GetShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int[] arg3);

  /// <summary>
  /// The int comes back unchanged; nothing here interprets it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_GetShaderUniformsDataFlag")]
  public static extern int TK_Custom_Shader_GetShaderUniformsDataFlag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  /// <summary>
  /// This is the vertex counterpart of GetPixelShaderTag, under the same bool and pinned-array
  /// rules.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_GetVertexShaderTag")]
  public static extern bool TK_Custom_Shader_GetVertexShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Read")]
  public static extern int TK_Custom_Shader_Read(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_ReadAscii")]
  public static extern int TK_Custom_Shader_ReadAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_ReadSwigExplicitTK_Custom_Shader")]
  public static extern int TK_Custom_Shader_ReadSwigExplicitTK_Custom_Shader(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Reset")]
  public static extern void TK_Custom_Shader_Reset(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_ResetSwigExplicitTK_Custom_Shader")]
  public static extern void TK_Custom_Shader_ResetSwigExplicitTK_Custom_Shader(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Both ints are passed by value with no managed range check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_SetPixelShaderTag")]
  public static extern void TK_Custom_Shader_SetPixelShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_SetShaderTag")]
  public static extern void TK_Custom_Shader_SetShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3);

  /// <summary>
  /// The byte array is pinned and sent as a pointer to its first byte, with no length of its own.
  /// Whatever the native side reads must fit inside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_SetShaderUniformsData")]
  public static extern void TK_Custom_Shader_SetShaderUniformsData(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, byte[] arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_SetVertexShaderTag")]
  public static extern void TK_Custom_Shader_SetVertexShaderTag(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_Write")]
  public static extern int TK_Custom_Shader_Write(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_WriteAscii")]
  public static extern int TK_Custom_Shader_WriteAscii(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_WriteSwigExplicitTK_Custom_Shader")]
  public static extern int TK_Custom_Shader_WriteSwigExplicitTK_Custom_Shader(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  /// <summary>
  /// The delegate types are nested in TK_Custom_Shader; ten are passed here against eleven for the
  /// Definition type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_TK_Custom_Shader_director_connect")]
  public static extern void TK_Custom_Shader_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_0 arg1, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_1 arg2, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_2 arg3, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_3 arg4, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_4 arg5, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_5 arg6, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_6 arg7, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_7 arg8, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_8 arg9, global::TK_Custom_Shader.SwigDelegateTK_Custom_Shader_9 arg10);

  /// <summary>
  /// Each delete_ export takes the handle only for the call. Once a handle has gone to a delete_
  /// export it must not be passed to any export again.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Area_Light")]
  public static extern void delete_HTK_Area_Light(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Bounding")]
  public static extern void delete_HTK_Bounding(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Font")]
  public static extern void delete_HTK_Font(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Glyph_Definition")]
  public static extern void delete_HTK_Glyph_Definition(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Heuristics")]
  public static extern void delete_HTK_Heuristics(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Image")]
  public static extern void delete_HTK_Image(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Instance")]
  public static extern void delete_HTK_Instance(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Line")]
  public static extern void delete_HTK_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Line_Style")]
  public static extern void delete_HTK_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Linear_Pattern")]
  public static extern void delete_HTK_Linear_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Matrix")]
  public static extern void delete_HTK_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Sphere")]
  public static extern void delete_HTK_Sphere(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Text")]
  public static extern void delete_HTK_Text(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HTK_Texture")]
  public static extern void delete_HTK_Texture(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_HT_NURBS_Trim")]
  public static extern void delete_HT_NURBS_Trim(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_IT_Index_Key_Extra")]
  public static extern void delete_IT_Index_Key_Extra(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Outdent and PutTab have delete_ exports even though their constructors take another object's
  /// handle. The handle passed at construction is not released here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_Outdent")]
  public static extern void delete_Outdent(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_PutTab")]
  public static extern void delete_PutTab(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_TK_Color_RGB")]
  public static extern void delete_TK_Color_RGB(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_TK_Comment")]
  public static extern void delete_TK_Comment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_TK_Custom_Shader")]
  public static extern void delete_TK_Custom_Shader(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_delete_TK_Custom_Shader_Definition")]
  public static extern void delete_TK_Custom_Shader_Definition(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// Each new_ export returns a raw pointer with no HandleRef. Until a wrapper stores it, nothing
  /// on the managed side refers to the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Area_Light")]
  public static extern global::System.IntPtr new_HTK_Area_Light();

  /// <summary>
  /// The byte marshals as one unsigned 8-bit value, so only 0 to 255 can be passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Bounding__SWIG_0")]
  public static extern global::System.IntPtr new_HTK_Bounding__SWIG_0(byte arg0);

  /// <summary>
  /// The two float arrays cross as pointers with no length and must hold as many values as the
  /// native side reads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Bounding__SWIG_1")]
  public static extern global::System.IntPtr new_HTK_Bounding__SWIG_1(byte arg0, float[] arg1, float[] arg2);

  /// <summary>
  /// This is the array-and-float form; the array is pinned for the call only, so the native side
  /// must copy it if it keeps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Bounding__SWIG_2")]
  public static extern global::System.IntPtr new_HTK_Bounding__SWIG_2(byte arg0, float[] arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Font")]
  public static extern global::System.IntPtr new_HTK_Font();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Glyph_Definition")]
  public static extern global::System.IntPtr new_HTK_Glyph_Definition();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Heuristics")]
  public static extern global::System.IntPtr new_HTK_Heuristics();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Image")]
  public static extern global::System.IntPtr new_HTK_Image();

  /// <summary>
  /// These seven constructor exports each drop the last argument of the one before: _0 takes five
  /// ints and a float array, and _6 takes nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_0")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_0(int arg0, int arg1, int arg2, int arg3, int arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_1")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_1(int arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_2")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_2(int arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_3")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_3(int arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_4")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_4(int arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_5")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_5(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Instance__SWIG_6")]
  public static extern global::System.IntPtr new_HTK_Instance__SWIG_6();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Line_Style")]
  public static extern global::System.IntPtr new_HTK_Line_Style();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Line__SWIG_0")]
  public static extern global::System.IntPtr new_HTK_Line__SWIG_0(byte arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Line__SWIG_1")]
  public static extern global::System.IntPtr new_HTK_Line__SWIG_1();

  /// <summary>
  /// The byte is passed by value, with values limited to 0 to 255.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Linear_Pattern")]
  public static extern global::System.IntPtr new_HTK_Linear_Pattern(byte arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Matrix")]
  public static extern global::System.IntPtr new_HTK_Matrix(byte arg0);

  /// <summary>
  /// An nint result is the same runtime type as IntPtr, so callers handle it like the other new_
  /// results.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Sphere")]
  public static extern nint new_HTK_Sphere();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Text")]
  public static extern global::System.IntPtr new_HTK_Text(byte arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_HTK_Texture")]
  public static extern global::System.IntPtr new_HTK_Texture();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_IT_Index_Key_Extra")]
  public static extern global::System.IntPtr new_IT_Index_Key_Extra();

  /// <summary>
  /// arg0's wrapper is kept alive only while this constructor runs. If the new object keeps the
  /// pointer, the caller must keep that wrapper alive for as long.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_Outdent__SWIG_0")]
  public static extern global::System.IntPtr new_Outdent__SWIG_0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  /// <summary>
  /// This is the same as __SWIG_0 without the int; it is chosen by export name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_Outdent__SWIG_1")]
  public static extern global::System.IntPtr new_Outdent__SWIG_1(global::System.Runtime.InteropServices.HandleRef arg0);

  /// <summary>
  /// The same lifetime rule applies as for new_Outdent: the handle is held only during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_PutTab")]
  public static extern global::System.IntPtr new_PutTab(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_TK_Color_RGB")]
  public static extern nint new_TK_Color_RGB();

  /// <summary>
  /// The text is copied for the call and freed afterwards; a null string arrives as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_TK_Comment__SWIG_0")]
  public static extern nint new_TK_Comment__SWIG_0(string arg0);

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_TK_Comment__SWIG_1")]
  public static extern nint new_TK_Comment__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_TK_Custom_Shader")]
  public static extern global::System.IntPtr new_TK_Custom_Shader();

  [global::System.Runtime.InteropServices.DllImport("HCSSTREAM", EntryPoint="CSharp_new_TK_Custom_Shader_Definition")]
  public static extern global::System.IntPtr new_TK_Custom_Shader_Definition();

  /// <summary>
  /// An exception raised in managed code while the native library called back into it, held for the
  /// thread until the wrapper that made the native call rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own field, starting as null. An exception set on one
    /// thread is seen only by code running on that same thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException;

    /// <summary>
    /// This only reads the field and leaves any pending exception in place.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// A second Set before Retrieve overwrites the first exception, which is then lost. Set(null)
    /// clears the slot.
    /// </summary>
    public static void Set(global::System.Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// The field is cleared before returning, so the same exception is handed out once. The result
    /// is null when nothing is pending.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}
