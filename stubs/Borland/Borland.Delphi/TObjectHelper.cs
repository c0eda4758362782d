// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the TObject members (Free, ClassName, InheritsFrom, ...) given to every .NET object.
using System;
using System.Reflection;

namespace Borland.Delphi
{
    public static class TObjectHelper
    {
        /// <summary>Free disposes an object that holds resources; other objects are left to the collector.</summary>
        public static void Free(object self)
        {
            IDisposable disposable = self as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        /// <summary>The class reference of the object's class (its nearest declared metaclass).</summary>
        public static ClassReference ClassType(object self)
        {
            return Units.System.GetMetaFromObject(self);
        }

        public static string ClassName(ClassReference self)
        {
            return self.InstanceType.Name;
        }

        public static bool ClassNameIs(ClassReference self, string name)
        {
            return string.Equals(self.InstanceType.Name, name, StringComparison.OrdinalIgnoreCase);
        }

        public static ClassReference ClassParent(ClassReference self)
        {
            return self.ClassParent;
        }

        public static Type ClassInfo(ClassReference self)
        {
            return self.InstanceType;
        }

        public static bool InheritsFrom(ClassReference self, ClassReference aClass)
        {
            return aClass != null && aClass.InstanceType.IsAssignableFrom(self.InstanceType);
        }

        public static MemberInfo MethodAddress(ClassReference self, string name)
        {
            return self.InstanceType.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase);
        }

        public static string MethodName(ClassReference self, MemberInfo code)
        {
            return code == null ? string.Empty : code.Name;
        }

        public static object FieldAddress(object self, string name)
        {
            return self.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>Pascal message dispatch: with no message-method table the message goes to DefaultHandler, which does nothing.</summary>
        public static void Dispatch(object self, ref object message)
        {
        }
    }
}
