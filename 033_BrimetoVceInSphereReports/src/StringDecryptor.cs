// Placeholder for the part's hidden-string decoder (the code passes it a string and a key). The hidden strings stay hidden:
// it decodes nothing and returns the string it is given.
internal static class StringDecryptor
{
	public static string DecryptString(string value, int key)
	{
		return value;
	}
}
