/*
 * A rendered model identified by a GUID, exposing its view container and query cache.
 */
using System;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;


namespace Brimeto.Sdk.UI
{
	public interface IRenderedModel
	{
		Guid UniqueId { get; }
		IMemberManagement ViewContainer { get; }
		IQueryCache QueryCache { get; }
	}
}
