/*
 * Exposes earthwork items and tolerance settings as sequences, plus a call that saves a flag.
 */
using System.Collections.Generic;
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IStandardSettingSupport
	{
		IEnumerable<IEarthworkItem> EarthworkItems { get; }
		IEnumerable<IToleranceSettings> ToleranceSettings { get; }
		void SaveSerializedFlag();
	}
}
