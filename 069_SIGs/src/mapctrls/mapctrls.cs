/*
 * Declares a packed rectangle of double minimum and maximum corners and a unit-level Initialized
 * flag that is false once the unit's class constructor has run. It also declares BaseObject, which
 * carries three coordinates and a factor and forwards object and class queries to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace mapctrls
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TUnitName("mapctrls")]
    public struct fp_rectangle
    {

        /// <summary>
        /// Nothing here checks that min_x is at most max_x or that min_y is at most max_y.
        /// </summary>
        public double min_x;

        public double min_y;

        public double max_x;

        public double max_y;

        static fp_rectangle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
        }
    }

}

internal struct UnitInitState
{

    internal static bool Initialized;

    static UnitInitState()
    {
        RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
        Initialized = false;
    }
}

internal partial class BaseObject
{

    public double CoordU;

    public double CoordV;

    public double CoordW;

    public double Factor;

    /// <summary>
    /// Frees the instance through TObjectHelper, the same helper every other method here delegates
    /// to.
    /// </summary>
    public void Release()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ClassReference))]
    public ClassReference GetClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Class-level queries take a BaseObjectClassRef and cast it to ClassReference before
    /// delegating, so they work on a class reference rather than an instance.
    /// </summary>
    public static string GetClassName(BaseObjectClassRef Self)
    {
        return TObjectHelper.ClassName((ClassReference)Self);
    }

    public static bool IsClassNamed(BaseObjectClassRef Self, [In()] string Name)
    {
        return TObjectHelper.ClassNameIs((ClassReference)Self, Name);
    }

    [return: TAliasType(typeof(ClassReference))]
    public static ClassReference GetClassParent(BaseObjectClassRef Self)
    {
        return TObjectHelper.ClassParent((ClassReference)Self);
    }

    public static Type GetClassInfo(BaseObjectClassRef Self)
    {
        return TObjectHelper.ClassInfo((ClassReference)Self);
    }

    public static bool InheritsFromClass(BaseObjectClassRef Self, ClassReference AClass)
    {
        return TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
    }

    public static MemberInfo FindMethodAddress(BaseObjectClassRef Self, [In()] string AName)
    {
        return TObjectHelper.MethodAddress((ClassReference)Self, AName);
    }

    public static string GetMethodName(BaseObjectClassRef Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName((ClassReference)Self, ACode);
    }

    public object GetFieldAddress([In()] string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void DispatchMessage(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the unit's class constructor to run before BaseObject is first used, as the other
    /// types in this unit do.
    /// </summary>
    static BaseObject()
    {
        RuntimeHelpers.RunClassConstructor(typeof(mapctrls.Units.mapctrls).TypeHandle);
    }
}
