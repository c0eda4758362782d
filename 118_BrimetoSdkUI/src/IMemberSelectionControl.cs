/*
 * A control that holds a selection of entities by serial number, can be enumerated as snap-ins,
 * and exchanges that selection with a host project. The selection can be set, unioned, reset or
 * queried. The most recent pick intersections are kept for each serial number.
 */
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using MemberCount = Brimeto.Vce.Interfaces.SnapIn.MemberCount;

namespace Brimeto.Sdk.UI
{
	public interface IMemberSelectionControl : IEnumerable<ISnapIn>, ICustomControl, IMouseInputProperties
	{
        IEnumerable<(uint serialNumber, Intersections intersections)> MostRecentPickIntersections { get; }

		bool AssumeCtrlAtStart { get; set; }

		int Count { get; }

		MemberCount HasMembers { get; }

		IProject HostProject { get; }

		EntityValidationDelegate IsEntityValidCallback { set; }

		bool OptionsButtonVisibility { get; set; }

		bool PrePopulate { get; set; }

		bool ProcessGlobalSelectionChanges { get; set; }

		bool UpdateTextOnSelectionChange { get; set; }

		string Text { get; set; }

		bool UseLocalSelection { get; set; }

		bool CountOnlyValidEntities { get; set; }

		IProvideSelectionMenuItems ButtonContextMenu { get; set; }

		bool Add(uint serialNumber);

		bool Contains(uint serialNumber);

		bool CopyTo(ISnapIn[] serialNumbers, int startingIndex);
		ICoordinateSystemDefinition GetMostCommonCoordinateSystemDefinition(IProject project);
		ICollectionOfEntities SelectedMembers(IProject hostProject);

		void SetSelection(IProject hostProject, IEnumerable<uint> serialNumbers);

		void UnionSelection(ICollectionOfEntities selection);

		void ResetSelection();
	}
}
