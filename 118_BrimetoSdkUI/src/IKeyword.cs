using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// some of these items have obvious naming connections to the
	/// Brimeto.Core.Expression library.  I made them as general as I could to avoid a
	/// direct dependency, but if more generalized names come along we should use them.
	/// </summary>
	public interface IKeyword : IEquatable<IKeyword>, IEquatable<string>
	{
		string Value { get; }

		string ShortcutKey { get; }

		string LocalizedString { get; }
	}
}
