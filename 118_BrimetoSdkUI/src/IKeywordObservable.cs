using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This is a property panel's means of informing the command what keyword was last picked.  It is
	/// also a command's means of providing keywords to search for input.  This used to be set
	/// directly by the command but is now done through the UIServices object that creates this.
	/// </summary>
	public interface IKeywordObservable : IObservable<IKeyword>
	{
		IKeyword LastKeyword { get; }
		IEnumerable<IKeywordGroup> KeywordGroups { get; }
		IEnumerable<IKeyword> Keywords { get; }
		IKeyword DefaultKeyword { get; }

		/// <summary>
		/// Replaces the set of keyword groups that the command searches for input.
		/// </summary>
		void SetKeywords(IKeywordGroup[] keywords);

		void SetDefaultKeyword(IKeyword defaultKeyword);
		
		void EmitKeyword(IKeyword keywordToEmit);

		string KeywordString { get; }
	}
}
