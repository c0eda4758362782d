using System;
using System.Reflection;

namespace Brimeto.Oblerex.Data.IModel;

internal sealed class AssemblyContext
{
	private static readonly byte[] s_providerAssemblyBytes;

	private static readonly Type s_providerType;

	private static readonly object s_provider;

	private static readonly MethodInfo s_getStringMethod;

	private AssemblyContext()
	{
	}

	static AssemblyContext()
	{
		s_providerAssemblyBytes = Convert.FromBase64String(StringDecoding.DecodeString("", 59093));
		s_providerType = Assembly.Load(s_providerAssemblyBytes).GetType(StringDecoding.DecodeString("", 62687));
		s_provider = Activator.CreateInstance(s_providerType, new object[1] { typeof(AssemblyContext).Assembly });
		s_getStringMethod = s_providerType.GetMethod(StringDecoding.DecodeString("", 59478));
	}

	public static string GetResourceString(string key, bool returnErrorMsg = true)
	{
		return (string)s_getStringMethod.Invoke(s_provider, new object[2] { key, returnErrorMsg });
	}
}
