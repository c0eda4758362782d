namespace Monitor.DataModel
{
	/// <summary>
	/// プロセス名（多重起動制御のミューテックス名）
	/// </summary>
	public static class ProcessName
	{
		public const string Monitor = "DAREWatcherMonitor";
	}
}
