/*
 * Wraps native IFC export records in managed classes, and adds a few plain managed value holders
 * (a coordinate system, a typed property list, a planar face). Most binding classes keep one raw
 * pointer, m_Instance, to a native record. Freeze reads the first 64-bit word of that record and
 * passes it to Module1.GetEntityId to get a uint entity id, or returns 0 when there is no record.
 * Dispose() routes to DestroyInstance and suppresses finalization, while the finalizer path of
 * Dispose(bool) routes to FinalizeInstance. Methods such as AddItem, AddRole and SetPredefinedType
 * work the same way: they pass the first word of their own record, plus another binding's pointer
 * or a cast enum, to a Module1 call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public partial class ModelBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Raw pointer to the native record that this wrapper fronts; null means no record, and every
      /// method here checks it before dereferencing.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord011 *m_Instance;
      /// <summary>
      /// Returns the native entity id for this record, or 0 when m_Instance is null, so 0 doubles
      /// as the "nothing to freeze" result.
      /// </summary>
      public virtual unsafe uint Freeze()

      {
      // Copying the field into a local means the null test and the dereference both use the same
      // pointer value, even if the field is reassigned during the call.
      NativeLayouts.NativeRecord011 *local =  m_Instance;
      uint __ret;
      // The null test is the only guard; a non-null pointer is trusted to point at a readable
      // record of at least eight bytes.
      if ((IntPtr)local != IntPtr.Zero) {
        // Only the leading Int64 of the record is read and handed to GetEntityId; the rest of the
        // record layout is not touched here.
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      // Keeps the wrapper reachable until the native call has returned, so the finalizer cannot
      // run FinalizeInstance on the record while GetEntityId is still using its handle.
      GC.KeepAlive(this);
      return __ret;
      }


      /// <summary>
      /// Standard dispose split: an explicit Dispose reaches DestroyInstance, and a finalizer
      /// reaches FinalizeInstance. The bool is marshalled as a single byte (U1).
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      /// <summary>
      /// Public entry for deterministic cleanup; it always takes the disposing == true branch.
      /// </summary>
      public void Dispose() {
        Dispose(true);
        // After DestroyInstance has run, suppressing finalization stops FinalizeInstance from also
        // running later for the same object.
        GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Hands out the raw pointer with no ownership transfer. The record stays owned by this
      /// wrapper, so callers must not free it and must keep the wrapper alive while they use the
      /// pointer.
      /// </summary>
      public unsafe NativeLayouts.NativeRecord011 * GetInstance()
      {
      NativeLayouts.NativeRecord011 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class ProfileBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Same single-pointer layout as ModelBinding, typed to NativeRecord012.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord012 *m_Instance;
      /// <summary>
      /// Returns 0 for a wrapper with no native record; otherwise the id comes from the record's
      /// first 64-bit word.
      /// </summary>
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord012 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord012 * GetInstance()
      {
      NativeLayouts.NativeRecord012 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class PlacementBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Pointer to a NativeRecord042; the Freeze, Dispose and GetInstance members below follow the
      /// same null-guard and KeepAlive pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord042 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord042 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord042 * GetInstance()
      {
      NativeLayouts.NativeRecord042 *local = m_Instance;
      return local;
      }
      #endregion
                }
    /// <summary>
    /// Immutable managed holder for an origin and two unit directions; it has no native pointer and
    /// no disposal.
    /// </summary>
    public class CoordSys
    {
        /// <summary>
        /// Stores the three arguments as given, without validating them or checking that the two
        /// directions are distinct.
        /// </summary>
        public CoordSys(Point Origin, UnitVector Axis, UnitVector ReferenceDir)
        {
            m_Origin = Origin;
            m_Axis = Axis;
            m_ReferenceDir = ReferenceDir;
        }

        public Point GetLocation()
        {
            return m_Origin;
        }

        public UnitVector GetAxis()
        {
            return m_Axis;
        }

        public UnitVector GetReferenceDirection()
        {
            return m_ReferenceDir;
        }

        /// <summary>
        /// Assigned only in the constructor and never changed afterwards, so the getters always
        /// return the constructor arguments.
        /// </summary>
        private Point m_Origin;
        private UnitVector m_Axis;
        private UnitVector m_ReferenceDir;
    }
    public partial class ReferenceBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding for NativeRecord060. Freeze gives 0 until m_Instance is set.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord060 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord060 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord060 * GetInstance()
      {
      NativeLayouts.NativeRecord060 *local = m_Instance;
      return local;
      }
      #endregion
                }
    /// <summary>
    /// Holds one list of property values of a single kind, tagged with an enumMeasure. Each typed
    /// constructor fills exactly one of the four lists and leaves the other three empty, so the
    /// kind of the filled list identifies the value type.
    /// </summary>
    public class PropertyListValue
    {
        /// <summary>
        /// String overload. The input is copied into a new List, so later changes to the caller's
        /// list do not affect this value; passing null throws ArgumentNullException from the List
        /// constructor.
        /// </summary>
        public PropertyListValue(IfcProperty.enumMeasure type, System.Collections.Generic.List<string> properties)
        {
            m_type = type;
            m_bProperties = new System.Collections.Generic.List<bool>();
            m_dProperties = new System.Collections.Generic.List<double>();
            m_nProperties = new System.Collections.Generic.List<int>();
            // Only the string list receives data; for example, a two-element input gives
            // m_strProperties.Count == 2 and zero for the bool, double and int lists.
            m_strProperties = new System.Collections.Generic.List<string>(properties);

        }
        /// <summary>
        /// Integer overload; only m_nProperties is filled, with a copy of the input.
        /// </summary>
        public PropertyListValue(IfcProperty.enumMeasure type, System.Collections.Generic.List<int> properties)
        {
            m_type = type;
            m_bProperties = new System.Collections.Generic.List<bool>();
            m_dProperties = new System.Collections.Generic.List<double>();
            m_nProperties = new System.Collections.Generic.List<int>(properties);
            m_strProperties = new System.Collections.Generic.List<string>();
        }
        /// <summary>
        /// Double overload; only m_dProperties is filled, with a copy of the input.
        /// </summary>
        public PropertyListValue(IfcProperty.enumMeasure type, System.Collections.Generic.List<double> properties)
        {
            m_type = type;
            m_bProperties = new System.Collections.Generic.List<bool>();
            m_dProperties = new System.Collections.Generic.List<double>(properties);
            m_nProperties = new System.Collections.Generic.List<int>();
            m_strProperties = new System.Collections.Generic.List<string>();
        }
        /// <summary>
        /// Boolean overload; only m_bProperties is filled, with a copy of the input.
        /// </summary>
        public PropertyListValue(IfcProperty.enumMeasure type, System.Collections.Generic.List<bool> properties)
        {
            m_type = type;
            m_bProperties = new System.Collections.Generic.List<bool>(properties);
            m_dProperties = new System.Collections.Generic.List<double>();
            m_nProperties = new System.Collections.Generic.List<int>();
            m_strProperties = new System.Collections.Generic.List<string>();
        }
        /// <summary>
        /// Empty value: the measure is NotDefined and all four lists are created empty rather than
        /// left null.
        /// </summary>
        public PropertyListValue()
        {
            m_type = IfcProperty.enumMeasure.NotDefined;
            m_bProperties = new System.Collections.Generic.List<bool>();
            m_dProperties = new System.Collections.Generic.List<double>();
            m_nProperties = new System.Collections.Generic.List<int>();
            m_strProperties = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Not readonly, unlike the lists, so the measure tag can be reassigned while the list
        /// references cannot.
        /// </summary>
        private IfcProperty.enumMeasure m_type;
        /// <summary>
        /// The readonly list fields are never null, because every constructor assigns all four of
        /// them.
        /// </summary>
        private readonly System.Collections.Generic.List<bool> m_bProperties;
        private readonly System.Collections.Generic.List<double> m_dProperties;
        private readonly System.Collections.Generic.List<int> m_nProperties;
        private readonly System.Collections.Generic.List<string> m_strProperties;
    }
    public partial class SurfaceBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord054, with the same Freeze, Dispose and GetInstance behaviour as
      /// the other bindings.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord054 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord054 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord054 * GetInstance()
      {
      NativeLayouts.NativeRecord054 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class IfcPropertySet : System.IDisposable{
      #region Methods
      /// <summary>
      /// Property-set wrapper over NativeRecord063; its id comes from the record's first word, or
      /// is 0 if there is no record.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord063 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord063 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord063 * GetInstance()
      {
      NativeLayouts.NativeRecord063 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class SolidBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord032; the dispose path chooses DestroyInstance or FinalizeInstance
      /// by the disposing flag.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord032 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord032 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord032 * GetInstance()
      {
      NativeLayouts.NativeRecord032 *local = m_Instance;
      return local;
      }
      #endregion
                }
    /// <summary>
    /// Empty base class with only a parameterless constructor; IfcRoot and IfcShapeRepresentation
    /// derive from it.
    /// </summary>
    public class IfcBase
    {
        public IfcBase() { }
    }
    /// <summary>
    /// Holds a pointer to a native IfcRoot that is set after construction.
    /// </summary>
    public class IfcRoot : IfcBase
    {
        #region Methods

        /// <summary>
        /// Stores the pointer as given, with no null check and no ownership taken; the caller keeps
        /// the native object alive for as long as this wrapper uses it.
        /// </summary>
        public unsafe void InstantiateRef(IfcExportSDK.IfcRoot* rootObject)
        {
            m_rootObject = rootObject;
        }

        /// <summary>
        /// Stays null until InstantiateRef is called.
        /// </summary>
        protected unsafe IfcExportSDK.IfcRoot* m_rootObject;

        #endregion
    }
    public partial class ShellBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord058, following the shared pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord058 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord058 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord058 * GetInstance()
      {
      NativeLayouts.NativeRecord058 *local = m_Instance;
      return local;
      }
      #endregion
                }
    /// <summary>
    /// Managed base for product wrappers. Its Freeze returns 0, and subclasses that hold a native
    /// record override it to return a real id.
    /// </summary>
    public class IfcProduct : IfcObject
    {
        #region Methods

        /// <summary>
        /// The bool return is marshalled as one byte (U1).
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public bool IsDistributionElement()
        {
            // Returns the stored flag; this class never sets it, so it is false unless a subclass
            // assigns it.
            return m_isDistributionElement;
        }

        /// <summary>
        /// Default result of 0 is the same value the overriding bindings return when their pointer
        /// is null.
        /// </summary>
        public virtual uint Freeze()
        {
            return 0;
        }

        /// <summary>
        /// Protected so that subclasses can set it.
        /// </summary>
        protected bool m_isDistributionElement;

        #endregion
    }
    public partial class ProductElementBinding : IfcProduct, System.IDisposable{
      #region Methods
      /// <summary>
      /// Protected, so derived classes can read the same native record through this field.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord090 *m_Instance;
      public ProductElementBinding() : base()

      {
      }


      /// <summary>
      /// Overrides IfcProduct.Freeze, so a call through an IfcProduct reference reaches GetEntityId
      /// instead of returning the base 0.
      /// </summary>
      public override unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord090 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class ProductBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Pointer typed as LongBlock36 rather than a NativeRecord; Freeze still reads only its first
      /// Int64.
      /// </summary>
      protected unsafe NativeLayouts.LongBlock36 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.LongBlock36 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.LongBlock36 * GetInstance()
      {
      NativeLayouts.LongBlock36 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class ColorBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord074, with the same null-guarded id lookup.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord074 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord074 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord074 * GetInstance()
      {
      NativeLayouts.NativeRecord074 *local = m_Instance;
      return local;
      }
      #endregion
                }
    /// <summary>
    /// Managed planar face: one outer boundary loop and optional inner loops. It has no native
    /// pointer.
    /// </summary>
    public class Face3D
    {
        /// <summary>
        /// Stores the caller's list references directly, so later edits to those lists show up
        /// through the getters.
        /// </summary>
        public Face3D(System.Collections.Generic.List<Point> outerBoundary, System.Collections.Generic.List<System.Collections.Generic.List<Point>> innerBoundaries)
        {
            m_outerBoundary = outerBoundary;
            m_innerBoundaries = innerBoundaries;
        }
        /// <summary>
        /// Overload without holes; m_innerBoundaries is left null, not empty, so GetInnerBoundaries
        /// returns null for faces built this way.
        /// </summary>
        public Face3D(System.Collections.Generic.List<Point> outerBoundary)
        {
            m_outerBoundary = outerBoundary;
        }
        public System.Collections.Generic.List<Point> GetOuterBoundary()
        {
            return m_outerBoundary;
        }
        /// <summary>
        /// Can return null (see the one-argument constructor), so callers must check before
        /// enumerating.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<Point>> GetInnerBoundaries()
        {
            return m_innerBoundaries;
        }

        private System.Collections.Generic.List<Point> m_outerBoundary;
        private System.Collections.Generic.List<System.Collections.Generic.List<Point>> m_innerBoundaries;
    }
    public partial class IfcShapeRepresentation : IfcBase, System.IDisposable{
      #region Methods
      /// <summary>
      /// Private here, unlike most bindings, so no subclass can reach the record directly.
      /// </summary>
      private unsafe NativeLayouts.NativeRecord080 *m_Instance;
      /// <summary>
      /// Adds one representation item to this shape representation. It returns false without any
      /// native call when this wrapper has no record, when item is null, or when the item's record
      /// or its first word is zero.
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool AddItem(IfcRepresentationItem item)
      {
      NativeLayouts.NativeRecord080 *local =  m_Instance;
      bool __ret;
      int condVal;
      // The && short-circuits, so item.GetInstance() is never called on a null item.
      if ((IntPtr)local != IntPtr.Zero && item != null) {
          // Checks both the item's pointer and its leading handle word; a record whose first Int64
          // is 0 is treated as not created.
          if ((IntPtr)item.GetInstance() == IntPtr.Zero || *(Int64*)item.GetInstance() == 0) {
            condVal = 0;
          }
          else {
            condVal = 1;
          }
      }
      else {
        condVal = 0;
      }
      // condVal is 1 only when every check above passed; in every other case it is 0 and the
      // result is false.
      if ((byte)condVal != 0) {
        // Passes this record's handle word and the item's whole record pointer; the bool result of
        // the call is returned unchanged.
        __ret = Module1.AddRepresentationItem(*(Int64*)local, item.GetInstance());
      }
      else {
        __ret = false;
      }
      // Keeps this wrapper alive until AddRepresentationItem has returned.
      GC.KeepAlive(this);
      return __ret;
      }


      /// <summary>
      /// Adds items in order and returns the AND of the AddItem results. An empty list returns
      /// true, and a null list throws when its enumerator is requested.
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      public bool AddItems(System.Collections.Generic.List<IfcRepresentationItem> items)
      {
      bool __ret;
      // Starts at true so that an empty list, or a list whose first entry is null, reports
      // success.
      __ret = true;
      System.Collections.Generic.List<IfcRepresentationItem>.Enumerator localenumerator = items.GetEnumerator();
      if (localenumerator.MoveNext()) {
        // A null entry ends the loop. For example, with [a, null, b] only a is added, b is never
        // attempted, and the result is a's result alone.
        while (localenumerator.Current != null) {
        // &= does not short-circuit, so a failed item does not stop the loop. With results true,
        // false, true, every item is attempted and the result goes true → false → false.
        __ret &= AddItem(localenumerator.Current);
        if (!localenumerator.MoveNext()) {
          break;
        }
        }
      }
      return __ret;
      }


      /// <summary>
      /// Not virtual here, unlike most bindings; it returns 0 when there is no record.
      /// </summary>
      public unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord080 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      /// <summary>
      /// Returns the raw record pointer; ownership stays with this wrapper.
      /// </summary>
      public unsafe NativeLayouts.NativeRecord080 * GetInstance()
      {
      NativeLayouts.NativeRecord080 *local = m_Instance;
      return local;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class ExtentBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord084; Freeze and the dispose path match the other bindings.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord084 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord084 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord084 * GetInstance()
      {
      NativeLayouts.NativeRecord084 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class LabelBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord083, with the same pointer ownership and KeepAlive pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord083 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord083 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord083 * GetInstance()
      {
      NativeLayouts.NativeRecord083 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class TransformBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord075; GetInstance exposes the pointer without transferring
      /// ownership.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord075 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord075 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord075 * GetInstance()
      {
      NativeLayouts.NativeRecord075 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class UnitBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord020; Freeze returns 0 when there is no record.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord020 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord020 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord020 * GetInstance()
      {
      NativeLayouts.NativeRecord020 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class IfcPostalAddress : System.IDisposable{
      #region Methods
      /// <summary>
      /// Private record pointer, so only members of this class can set it.
      /// </summary>
      private unsafe NativeLayouts.NativeRecord056 *m_Instance;
      public unsafe IfcPostalAddress()

      {
      // The pointer starts null, so Freeze returns 0 until m_Instance is assigned.
      m_Instance = null;
      }


      /// <summary>
      /// Same lookup as the other bindings: the first 64-bit word of the record goes to
      /// GetEntityId, and a null pointer gives 0.
      /// </summary>
      public unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord056 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      public unsafe NativeLayouts.NativeRecord056 * GetInstance()
      {
      NativeLayouts.NativeRecord056 *local = m_Instance;
      return local;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class ValueBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord007, following the shared Freeze, Dispose and GetInstance
      /// pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord007 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord007 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord007 * GetInstance()
      {
      NativeLayouts.NativeRecord007 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class ListBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord009, following the same pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord009 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord009 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord009 * GetInstance()
      {
      NativeLayouts.NativeRecord009 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class SetBinding : System.IDisposable{
      #region Methods
      /// <summary>
      /// Binding over NativeRecord053, following the same pattern.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord053 *m_Instance;
      public virtual unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord053 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      public unsafe NativeLayouts.NativeRecord053 * GetInstance()
      {
      NativeLayouts.NativeRecord053 *local = m_Instance;
      return local;
      }
      #endregion
                }
    public partial class IfcPerson : System.IDisposable{
      #region Methods
      /// <summary>
      /// Private pointer to this person's native record.
      /// </summary>
      private unsafe NativeLayouts.NativeRecord052 *m_Instance;
      public IfcPerson() : base()

      {
      }


      /// <summary>
      /// Attaches a role to this person's native record; nothing happens when this wrapper has no
      /// record, and no result is returned.
      /// </summary>
      public unsafe void AddRole(IfcActorRole role)

      {
      NativeLayouts.NativeRecord052 *local =  m_Instance;
      // Only this wrapper's pointer is checked. role itself is dereferenced without a null check,
      // so a null role throws NullReferenceException.
      if ((IntPtr)local != IntPtr.Zero) {
        // The role is passed as its raw record pointer, which may itself be null if the role has
        // no native record.
        Module1.AddPersonRole(*(Int64*)local, role.GetInstance());
      }
      GC.KeepAlive(this);
      return;
      }


      public unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord052 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      public unsafe NativeLayouts.NativeRecord052 * GetInstance()
      {
      NativeLayouts.NativeRecord052 *local = m_Instance;
      return local;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class IfcOrganization : System.IDisposable{
      #region Methods
      /// <summary>
      /// Private pointer to this organization's native record.
      /// </summary>
      private unsafe NativeLayouts.NativeRecord050 *m_Instance;
      public IfcOrganization() : base()

      {
      }


      /// <summary>
      /// Same shape as IfcPerson.AddRole, but it calls AddOrganizationRole; the call is skipped
      /// when this wrapper has no record.
      /// </summary>
      public unsafe void AddRole(IfcActorRole role)

      {
      NativeLayouts.NativeRecord050 *local =  m_Instance;
      if ((IntPtr)local != IntPtr.Zero) {
        Module1.AddOrganizationRole(*(Int64*)local, role.GetInstance());
      }
      GC.KeepAlive(this);
      return;
      }


      public unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord050 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      public unsafe NativeLayouts.NativeRecord050 * GetInstance()
      {
      NativeLayouts.NativeRecord050 *local = m_Instance;
      return local;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class IfcGeometricRepresentationContext : System.IDisposable{
      #region Methods
      /// <summary>
      /// Private pointer to the context's native record; GetInstance below exposes it.
      /// </summary>
      private unsafe NativeLayouts.NativeRecord036 *m_Instance;
      public IfcGeometricRepresentationContext() : base()

      {
      }


      public unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord036 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      /// <summary>
      /// Links an axis placement as the world coordinate system; nothing happens when this context
      /// has no record.
      /// </summary>
      public unsafe void SetWorldCoordinateSystem(IfcAxis2Placement3D wcs)

      {
      NativeLayouts.NativeRecord036 *local =  m_Instance;
      if ((IntPtr)local != IntPtr.Zero) {
        // wcs is dereferenced without a check, so a null argument throws, while a wcs whose record
        // is null is passed through as a null pointer.
        Module1.SetContextCoordinateSystem(*(Int64*)local, wcs.GetInstance());
      }
      GC.KeepAlive(this);
      return;
      }


      public unsafe NativeLayouts.NativeRecord036 * GetInstance()
      {
      NativeLayouts.NativeRecord036 *local = m_Instance;
      return local;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
    public partial class ElementBinding : IfcProduct, System.IDisposable{
      #region Methods
      /// <summary>
      /// Protected, so IfcBeam and any other subclass read the same LongBlock52 record through this
      /// field.
      /// </summary>
      protected unsafe NativeLayouts.LongBlock52 *m_Instance;
      public ElementBinding() : base()

      {
      }


      /// <summary>
      /// Returns the entity id of the LongBlock52 record, or 0 when there is none; as an override
      /// it also serves calls made through IfcProduct.
      /// </summary>
      public override unsafe uint Freeze()

      {
      NativeLayouts.LongBlock52 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
}
namespace IfcExportSDK.CLI.Structural
{
    /// <summary>
    /// Beam wrapper built on ElementBinding; it only adds a setter for the predefined type.
    /// </summary>
    public class IfcBeam : ElementBinding{
      #region Methods
      /// <summary>
      /// Writes the predefined type to the inherited native record; the call is skipped when there
      /// is no record.
      /// </summary>
      public unsafe void SetPredefinedType(IfcBeamTypeEnum type)

      {
      NativeLayouts.LongBlock52 *local =  m_Instance;
      if ((IntPtr)local != IntPtr.Zero) {
        // The cast between the managed and native enums keeps the numeric value, so both enums
        // must give each member the same underlying number.
        Module1.SetBeamType(*(Int64*)local, (IfcExportSDK.Structural.IfcBeamTypeEnum)type);
      }
      GC.KeepAlive(this);
      return;
      }
      #endregion
                }
}
namespace IfcExportSDK.CLI {
    public partial class FoundationBinding : IfcProduct, System.IDisposable{
      #region Methods
      /// <summary>
      /// Protected LongBlock53 pointer that IfcCaissonFoundation reads directly.
      /// </summary>
      protected unsafe NativeLayouts.LongBlock53 *m_Instance;
      public FoundationBinding() : base()

      {
      }


      public override unsafe uint Freeze()

      {
      NativeLayouts.LongBlock53 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
}
namespace IfcExportSDK.CLI.Structural
{
    /// <summary>
    /// Foundation subclass that adds only a predefined-type setter.
    /// </summary>
    public class IfcCaissonFoundation : FoundationBinding{
      #region Methods
      /// <summary>
      /// Casts the enum by value and passes it with the record's first word; nothing happens when
      /// m_Instance is null.
      /// </summary>
      public unsafe void SetPredefinedType(IfcCaissonFoundationTypeEnum type)

      {
      NativeLayouts.LongBlock53 *local =  m_Instance;
      if ((IntPtr)local != IntPtr.Zero) {
        Module1.SetCaissonFoundationType(*(Int64*)local, (IfcExportSDK.Structural.IfcCaissonFoundationTypeEnum)type);
      }
      GC.KeepAlive(this);
      return;
      }
      #endregion
                }
}
namespace IfcExportSDK.CLI {
    public partial class ProxyBinding : IfcProduct, System.IDisposable{
      #region Methods
      /// <summary>
      /// Protected NativeRecord015 pointer used by IfcBuildingElementProxy.
      /// </summary>
      protected unsafe NativeLayouts.NativeRecord015 *m_Instance;
      public ProxyBinding() : base()

      {
      }


      public override unsafe uint Freeze()

      {
      NativeLayouts.NativeRecord015 *local =  m_Instance;
      uint __ret;
      if ((IntPtr)local != IntPtr.Zero) {
        __ret = Module1.GetEntityId(*(Int64*)local);
      }
      else {
        __ret = 0U;
      }
      GC.KeepAlive(this);
      return __ret;
      }


      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing) {
              DestroyInstance();
         } else {
              FinalizeInstance();
         }
      }
      public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
                }
}
namespace IfcExportSDK.CLI
{
    /// <summary>
    /// Proxy element wrapper that adds only a predefined-type setter.
    /// </summary>
    public class IfcBuildingElementProxy : ProxyBinding{
      #region Methods
      /// <summary>
      /// Sets the type on the inherited NativeRecord015 through an enum cast by value; the call is
      /// skipped when there is no native record.
      /// </summary>
      public unsafe void SetPredefinedType(IfcBuildingElementProxyTypeEnum type)

      {
      NativeLayouts.NativeRecord015 *local =  m_Instance;
      if ((IntPtr)local != IntPtr.Zero) {
        Module1.SetBuildingElementProxyType(*(Int64*)local, (IfcExportSDK.IfcBuildingElementProxyTypeEnum)type);
      }
      GC.KeepAlive(this);
      return;
      }
      #endregion
                }
}
