namespace Monitor.Util
{
	/// <summary>
	/// Win32 API。呼び出し側がそれぞれ宣言しているので、ここには何も持たない。
	/// </summary>
	public static class Win32API
	{
	}
}
