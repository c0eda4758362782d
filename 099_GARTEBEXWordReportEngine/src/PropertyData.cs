/*
 * Holds the options attached to a field: a bit-flag value, optional paragraph-removal counts and
 * an order number. These are parsed from a comma-separated text form and written back to it.
 */
using System;
using System.Text.RegularExpressions;

namespace GARTEBEX.WordReportEngine
{
	internal class PropertyData
	{
		#region Private Member Variable

		int m_OptionValue = OptionNone;
		int m_NumOfRemovedParagraphsAbove = 0;
		int m_NumOfRemovedParagraphsBelow = 0;
		int m_OrderNo = 0;
		/// <summary>
		/// Both patterns are anchored and allow no spaces, so an item such as " RPN[1-2]" is
		/// ignored.
		/// </summary>
		static Regex m_RegexRpnParser = new Regex(@"^RPN\[(?<above>[0-9]+)-(?<below>[0-9]+)\]$");
		static Regex m_RegexOrdParser = new Regex(@"^ORD\[(?<order>[0-9]+)\]$");

		#endregion

		#region Public Member Variable

		/// <summary>
		/// The flags are powers of two, from 1 for GetNewRecord to 64 for StretchImage, so several
		/// can be combined in one value.
		/// </summary>
		public const int OptionNone = 0;
		public const int OptionGetNewRecord = OptionNone + 1;
		public const int OptionIncreaseRow = OptionGetNewRecord * 2;
		public const int OptionRepeatTable = OptionIncreaseRow * 2;
		public const int OptionRemoveTable = OptionRepeatTable * 2;
		public const int OptionRemoveRow = OptionRemoveTable * 2;
		public const int OptionRemoveParagraph = OptionRemoveRow * 2;
		public const int OptionStretchImage = OptionRemoveParagraph * 2;

		#endregion

		#region Constructors

		public PropertyData()
		{
		}

		public PropertyData(string text)
		{
			if(!string.IsNullOrEmpty(text))
			{
				string[] items = text.Split(new char[] { ',' });
				if(items.Length > 0)
				{
					// The first item must be an integer. For "32,RPN[1-2],ORD[3]" this gives
					// option 32, 1 paragraph above, 2 below and order 3; unknown items are
					// skipped.
					m_OptionValue = int.Parse(items[0]);
					if(items.Length > 1)
					{
						for (int i = 1; i < items.Length; i++)
						{
							if(m_RegexRpnParser.IsMatch(items[i]))
							{
								Match match = m_RegexRpnParser.Match(items[i]);	
								m_NumOfRemovedParagraphsAbove = int.Parse(match.Groups["above"].Value);
								m_NumOfRemovedParagraphsBelow = int.Parse(match.Groups["below"].Value);
							}
							else if(m_RegexOrdParser.IsMatch(items[i]))
							{
								Match match = m_RegexOrdParser.Match(items[i]);	
								m_OrderNo = int.Parse(match.Groups["order"].Value);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Public Property

		public int OptionValue
		{
			get { return m_OptionValue; }
			set { m_OptionValue = value; }
		}

		public int NumOfRemovedParagraphsAbove
		{
			get { return m_NumOfRemovedParagraphsAbove; }
			set { m_NumOfRemovedParagraphsAbove = value; }
		}

		public int NumOfRemovedParagraphsBelow
		{
			get { return m_NumOfRemovedParagraphsBelow; }
			set { m_NumOfRemovedParagraphsBelow = value; }
		}

		public int OrderNo
		{
			get { return m_OrderNo; }
			set { m_OrderNo = value; }
		}

		#endregion

		#region Public Method

		public string MakeText()
		{
			string text = m_OptionValue.ToString();
			// Counts are written only when the RemoveParagraph bit is set, and the order only when
			// it is positive, so "1,RPN[1-2]" comes back as "1".
			if((m_OptionValue & OptionRemoveParagraph) != 0)
			{
				text += string.Format(",RPN[{0}-{1}]", m_NumOfRemovedParagraphsAbove, m_NumOfRemovedParagraphsBelow);
			}
			if(m_OrderNo > 0)
			{
				text += string.Format(",ORD[{0}]", m_OrderNo);
			}
			return text;
		}

		#endregion
	}
}
