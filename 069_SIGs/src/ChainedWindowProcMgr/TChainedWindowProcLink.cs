/*
 * Puts a chained window-message handler in front of an original one, so a message first reaches
 * the optional chained handler and then the original. The remaining members forward object and
 * class queries to TObjectHelper. The class-level ones take a ChainedLinkClassRef and cast it to
 * ClassReference.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ChainedWindowProcMgr
{

    [TUnitName("ChainedWindowProcMgr")]
    public partial class TChainedWindowProcLink
    {

        /// <summary>
        /// Must be set before WindowProc runs, since it is called with no null check.
        /// </summary>
        public TWndMethod OrigWindowProc;

        public TWndMethod ChainedWindowProc;

        /// <summary>
        /// The chained handler sees the message first and can change it through the ref parameter.
        /// The original handler then gets that same, possibly altered, message.
        /// </summary>
        public void WindowProc(ref TMessage Message)
        {
            if ((ChainedWindowProc != null))
            {
                ChainedWindowProc(ref Message);
            }
            OrigWindowProc(ref Message);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(ChainedLinkClassRef Self)
        {
            return TObjectHelper.ClassName((ClassReference)Self);
        }

        public static bool ClassNameIs(ChainedLinkClassRef Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs((ClassReference)Self, Name);
        }

        [return: TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(ChainedLinkClassRef Self)
        {
            return TObjectHelper.ClassParent((ClassReference)Self);
        }

        public static Type ClassInfo(ChainedLinkClassRef Self)
        {
            return TObjectHelper.ClassInfo((ClassReference)Self);
        }

        public static bool InheritsFrom(ChainedLinkClassRef Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
        }

        public static MemberInfo MethodAddress(ChainedLinkClassRef Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress((ClassReference)Self, AName);
        }

        public static string MethodName(ChainedLinkClassRef Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName((ClassReference)Self, ACode);
        }

        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TChainedWindowProcLink()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ChainedWindowProcMgr.Units.ChainedWindowProcMgr).TypeHandle);
        }
    }

}
