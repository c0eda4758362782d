/*
 * Carries a parse outcome; callers cast Value to the list type of the parse type.
 */
using System;

namespace MXDbSharedCode.SharedCode.Parser
{
	public class ParseResult
	{
		public string Message { get; set; }
		public bool Success { get; set; }
		public Object Value { get; set; }
	}
}
