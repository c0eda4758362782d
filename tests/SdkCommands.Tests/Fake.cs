using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace SdkCommands.Tests
{
    // What an answer gives for a property that is null (rather than left to a stand-in).
    internal static class Nothing
    {
        public static readonly object Value = new object();
    }

    // A stand-in object of an interface whose calls the test answers; properties the code sets read back what it set, and getters of
    // other host interfaces the answer leaves open give stand-ins of their own.
    internal class Fake<T> : RealProxy where T : class
    {
        private readonly Func<string, object[], object> answer;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Fake(Func<string, object[], object> answer) : base(typeof(T))
        {
            this.answer = answer;
        }

        public T Object => (T)GetTransparentProxy();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            var type = method.ReturnType;
            object result = answer(method.Name, call.Args);
            bool nothing = result == Nothing.Value;
            if (nothing)
                result = null;
            if (result is IConvertible && type.IsPrimitive && result.GetType() != type)
                result = Convert.ChangeType(result, type);
            if (result != null && type != typeof(void) && !type.IsInstanceOfType(result))
                result = null;
            string name = method.Name.StartsWith("get_") || method.Name.StartsWith("set_") ? method.Name.Substring(4) : null;
            if (method.Name.StartsWith("set_") && call.ArgCount == 1)
                properties[name] = call.Args[0];
            else if (result == null && !nothing && name != null && !properties.TryGetValue(name, out result))
            {
                if (name == "FormatProperty")
                    result = properties[name] = Activator.CreateInstance(type);
                else if (type.IsInterface && !(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IObservable<>)))
                    result = properties[name] = ((RealProxy)Activator.CreateInstance(typeof(Fake<>).MakeGenericType(type),
                        new Func<string, object[], object>((n, a) => null))).GetTransparentProxy();
            }
            if (result == null && type.IsValueType && type != typeof(void))
                result = Activator.CreateInstance(type);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
