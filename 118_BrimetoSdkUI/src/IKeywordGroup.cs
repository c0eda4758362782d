/*
 * A named keyword set with a current selection and lookup by value.
 */
namespace Brimeto.Sdk.UI
{
	public interface IKeywordGroup
	{
		string GroupName { get; }
		bool IsToggleGroup { get; }

		IKeyword[] Keywords { get; }

		IKeyword CurrentKeyword { get; set; }

		IKeyword Get(string keywordValue);
	}
}
