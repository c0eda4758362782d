/*
 * Holds one process-wide identification string for the NFF file system behind a lazily built
 * single instance. On its first call, Instance builds the object through the internal constructor
 * and stores it in NFF.Units.NFF.identificationManager, then returns that same object on every
 * later call. The public parameterless constructor always throws, so Instance is the only way to
 * get an object. The string starts as NFF.Units.NFF.unknownValue, and the
 * SystemIdentificationString property routes reads and writes through the get and set methods.
 */
namespace NFF
{
    using Borland.Delphi;
    using PAS_Str.Units;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [TUnitName("NFF")]
    public partial class TNFFFileSystemIdentificationStringMgr
    {
        /// <summary>
        /// Shared value behind SystemIdentificationString. The constructor seeds it with the
        /// unknown marker, and SetSystemIdentificationString replaces it with whatever it is given,
        /// including null or empty, without any check.
        /// </summary>
        internal string systemIdentificationString;

        /// <summary>
        /// The one constructor that completes. Instance calls it with CreateFlag.Default, and the
        /// body never reads the flag, so the argument has no effect on the result.
        /// </summary>
        [TIdentifier("InternalCreate")]
        internal TNFFFileSystemIdentificationStringMgr([In, DefaultParameterValue(CreateFlag.Default)] CreateFlag flag)
        {
            this.systemIdentificationString = NFF.Units.NFF.unknownValue;
        }
        internal string GetSystemIdentificationString()
        {
            // The not-set message goes to the runtime helper only when this helper check of the
            // stored value against the unknown marker yields zero. Any other result goes straight
            // to the return.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.systemIdentificationString, NFF.Units.NFF.unknownValue) == 0)
            {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("NFFFile System Identification string hasn't been set", "C:\\Dev v7.6-CYRAREX\\svo\\nff.pas", 0x17d7);
            }
            return this.systemIdentificationString;
        }

        internal void SetSystemIdentificationString(string value)
        {
            this.systemIdentificationString = value;
        }

        /// <summary>
        /// Throws on every call, so plain construction cannot create a second object; callers must
        /// go through Instance.
        /// </summary>
        public TNFFFileSystemIdentificationStringMgr()
        {
            throw new Exception("Create can't be called on a Singleton class ");
        }

        [TMethod(4)]
        public static TNFFFileSystemIdentificationStringMgr Instance(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self)
        {
            // An unset shared field means first use, so the object is built once and stored here.
            // Every later call skips this branch and gets the same reference. The Self argument is
            // never read.
            if (NFF.Units.NFF.identificationManager == null)
            {
                NFF.Units.NFF.identificationManager = new TNFFFileSystemIdentificationStringMgr(CreateFlag.Default);
            }
            return NFF.Units.NFF.identificationManager;
        }

        [Browsable(false)]
        public string SystemIdentificationString
        {
            get
            {
                return this.GetSystemIdentificationString();
            }
            set
            {
                this.SetSystemIdentificationString(value);
            }
        }

        /// <summary>
        /// Free and the members after it forward to TObjectHelper, passing this or Self as the
        /// subject and returning its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free( this);
        }

        [return: TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType( this);
        }

        [TMethod(4)]
        public static string ClassName(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self)
        {
            return TObjectHelper.ClassName( Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs( Self, Name);
        }

        [TMethod(4)][return: TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self)
        {
            return TObjectHelper.ClassParent( Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self)
        {
            return TObjectHelper.ClassInfo( Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom( Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(TNFFFileSystemIdentificationStringMgr.StringMgrClassRef Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName( Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        public enum CreateFlag : byte
        {
            Default = 0
        }
    }
}
