/*
 * Describes an earthwork item by name, work type, type and protection flag.
 */
using System;
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IEarthworkItem
	{
		bool Protected { get; set; }
		string Name { get; set; }
		string Worktype { get; set; }
		string Type { get; set; }
	}
}
