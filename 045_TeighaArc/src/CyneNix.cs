/*
 * Declares the native entry points that AECPropertyExtensionBase calls, one static extern method
 * per wrapped operation. Each binds by EntryPoint name to an export of the native library.
 * HandleRef parameters carry wrapper pointers and keep their wrappers reachable until the call
 * returns. IntPtr results are raw native pointers that callers must wrap before use. None of these
 * methods checks pending native exceptions; every caller does that afterward through ThrowPending.
 */
namespace Teigha.Arc {

  using System;
  using System.Runtime.InteropServices;

  partial class CyneNix {
    /// <summary>
    /// Takes a plain IntPtr because it runs inside the wrapper constructor's base call, before any
    /// HandleRef for the new wrapper exists. It returns the pointer converted to the base native
    /// type.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_SWIGUpcast")]
    public static extern IntPtr AECPropertyExtensionBase_SWIGUpcast(IntPtr jarg1);

    /// <summary>
    /// Deletes the native object; the wrapper calls it only while it owns the pointer, and only
    /// once.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECPropertyExtensionBase")]
    public static extern void delete_AECPropertyExtensionBase(HandleRef jarg1);

    /// <summary>
    /// Returns a pointer that the caller wraps through WrapOwned, so ownership is decided on the
    /// managed side.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_cast")]
    public static extern IntPtr AECPropertyExtensionBase_cast(HandleRef jarg1);

    /// <summary>
    /// Takes no instance, since the class descriptor is the same for every object of this type.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_desc")]
    public static extern IntPtr AECPropertyExtensionBase_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_isA")]
    public static extern IntPtr AECPropertyExtensionBase_isA(HandleRef jarg1);

    /// <summary>
    /// The first handle is the instance and the second is the protocol class being queried.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_queryX")]
    public static extern IntPtr AECPropertyExtensionBase_queryX(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// Returns a pointer to a new native object; until it is wrapped with ownership, nothing
    /// releases it.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_createObject")]
    public static extern IntPtr AECPropertyExtensionBase_createObject();

    /// <summary>
    /// Both handles are inputs, and the second points to the caller's vector, which the native side
    /// fills.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetPropertyNames")]
    public static extern void AECPropertyExtensionBase_GetPropertyNames(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetQueryInfos")]
    public static extern void AECPropertyExtensionBase_GetQueryInfos(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// The managed string is marshaled with the default DllImport rules, and the bool result with
    /// the default four-byte Boolean layout. Both sides must agree on these layouts for the result
    /// to read correctly.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetQueryInfoByPropertyName")]
    public static extern bool AECPropertyExtensionBase_GetQueryInfoByPropertyName(HandleRef jarg1, string jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetQueryInfoByPropertyIndex")]
    public static extern bool AECPropertyExtensionBase_GetQueryInfoByPropertyIndex(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    /// <summary>
    /// Results of these property-set calls are raw pointers to object ids, which the caller wraps
    /// through WrapObjectId.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetPropertySet__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetPropertySet__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetPropertySet__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetPropertySet__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_RemovePropertySet")]
    public static extern void AECPropertyExtensionBase_RemovePropertySet(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// Argument order is reference id, reference, set definition, then the optional create flag,
    /// matching the managed overloads.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferencePropertySet__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferencePropertySet__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferencePropertySet__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferencePropertySet__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_RemoveReferencePropertySet")]
    public static extern void AECPropertyExtensionBase_RemoveReferencePropertySet(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    /// <summary>
    /// jarg1 is the instance handle here, unlike the static lookups, because automatic properties
    /// are read through a particular extension object.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetAutomaticProperty__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetAutomaticProperty__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, HandleRef jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetAutomaticProperty__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetAutomaticProperty__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

    /// <summary>
    /// The nine GetProperty entry points differ only in arguments. Forms with a uint take a
    /// property index, forms with a string take a name, and the last three take a property
    /// definition. Trailing handles are the data format and raw-value variant when present.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5, HandleRef jarg6);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_2")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4);

    /// <summary>
    /// Name-based counterparts of the index forms, with the index replaced by a marshaled string.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_3")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_4")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_5")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

    /// <summary>
    /// Definition-based forms take the definition handle in place of the set id and property
    /// selector.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_6")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_7")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetProperty__SWIG_8")]
    public static extern IntPtr AECPropertyExtensionBase_GetProperty__SWIG_8(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    /// <summary>
    /// Reference-based property reads take no instance handle and follow the same index, name and
    /// optional-argument pattern as GetProperty.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5, HandleRef jarg6);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_2")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_3")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_4")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetReferenceProperty__SWIG_5")]
    public static extern IntPtr AECPropertyExtensionBase_GetReferenceProperty__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

    /// <summary>
    /// Returns a raw object-id pointer, wrapped by the caller through WrapObjectId.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_0")]
    public static extern IntPtr AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_1")]
    public static extern IntPtr AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_1(HandleRef jarg1);

    /// <summary>
    /// The returned native text is copied by the marshaler into a new managed string.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Arc_AECPropertyExtensionBase_getRealClassName")]
    public static extern string AECPropertyExtensionBase_getRealClassName(IntPtr jarg1);
  }
}
