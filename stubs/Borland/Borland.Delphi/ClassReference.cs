// Stand-in for the Delphi for .NET runtime (Borland.Delphi): a Pascal class reference (metaclass), naming the .NET type it stands for and its parent's reference.
using System;

namespace Borland.Delphi
{
    public class ClassReference
    {
        /// <summary>The class this reference stands for; set by each metaclass constructor.</summary>
        protected RuntimeTypeHandle FInstanceTypeHandle;

        /// <summary>The class reference of the parent class, where the metaclass sets one.</summary>
        protected ClassReference FClassParent;

        public ClassReference() { }

        public ClassReference(Type type) { FInstanceTypeHandle = type.TypeHandle; }

        /// <summary>The class: the handle set by the metaclass, else the type declaring the nested metaclass.</summary>
        public Type InstanceType
        {
            get
            {
                if (FInstanceTypeHandle.Value != IntPtr.Zero)
                    return Type.GetTypeFromHandle(FInstanceTypeHandle);
                Type own = GetType();
                return own.DeclaringType ?? own;
            }
        }

        public RuntimeTypeHandle InstanceTypeHandle { get { return InstanceType.TypeHandle; } }

        public ClassReference ClassParent
        {
            get
            {
                if (FClassParent != null) return FClassParent;
                Type parent = InstanceType.BaseType;
                return parent == null ? null : new ClassReference(parent);
            }
        }

        /// <summary>Creates an instance of the class through its parameterless constructor (the Pascal virtual constructor).</summary>
        public virtual object Create()
        {
            return Activator.CreateInstance(InstanceType, true);
        }

        internal void SetInstanceType(Type type)
        {
            FInstanceTypeHandle = type.TypeHandle;
        }

        public override bool Equals(object obj)
        {
            ClassReference other = obj as ClassReference;
            return other != null && other.InstanceType == InstanceType;
        }

        public override int GetHashCode()
        {
            return InstanceType.GetHashCode();
        }
    }
}
