// Stands in for the string-hiding helper the protected build carries ('TextDecoder', with its reader 'DecodeString'),
// which the string table, the command base and the export panel call with an empty text and an offset into the hidden
// data. The hidden strings stay hidden: DecodeString decodes nothing and gives back the text it is handed.
internal static class TextDecoder
{
	internal static string DecodeString(string text, int offset) => text;
}
