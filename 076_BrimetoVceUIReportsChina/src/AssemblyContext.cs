/*
 * Loads an assembly from Base64-decoded bytes, creates an instance of one of its types by
 * reflection with this assembly as the constructor argument, and forwards string lookups to a
 * method found on that instance.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace Brimeto.Vce.UI.ReportsChina;

internal sealed partial class AssemblyContext
{
	/// <summary>
	/// Static field initializers run before the static constructor body, so these bytes are ready
	/// when it loads them.
	/// </summary>
	private static readonly byte[] _resourceAssemblyBytes = Convert.FromBase64String(i.ai(26110));

	private static readonly Type _resourceManagerType;

	private static readonly object _resourceManager;

	private static readonly MethodInfo _getStringMethod;

	private AssemblyContext()
	{
	}

	public static string GetResourceString(string key, bool returnErrorMsg = true)
	{
		// Key and flag travel as a two-element argument array, and the invoked result is cast to
		// string.
		return (string)_getStringMethod.Invoke(_resourceManager, new object[2] { key, returnErrorMsg });
	}

	static AssemblyContext()
	{
		_resourceManagerType = Assembly.Load(_resourceAssemblyBytes).GetType(i.ai(32429));
		_resourceManager = Activator.CreateInstance(_resourceManagerType, new object[1] { typeof(AssemblyContext).Assembly });
		_getStringMethod = _resourceManagerType.GetMethod(i.ai(32595));
	}
}
