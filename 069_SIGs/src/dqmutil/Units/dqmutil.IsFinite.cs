namespace dqmutil.Units
{
	public sealed partial class dqmutil
	{
		/// <summary>
		/// True for a number that is neither infinite nor NaN (double.IsFinite is not in .NET
		/// Framework 4.8).
		/// </summary>
		private static bool IsFinite(double value)
		{
			return !double.IsNaN(value) && !double.IsInfinity(value);
		}
	}
}
