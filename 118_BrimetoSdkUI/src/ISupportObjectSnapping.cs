using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This interface can be used by the class that needs to support Snap functionality.
	/// The way regular snap(like AVA) works is that, an Entity stands for things like polyseg and filter.
	/// Part of the Entity is a representation of the snap.
	/// The "Representations" have the concept of being snappable or not as well as being resizeable, translatable, rotatable,
	/// copyable, groupable and most of them come with a default one.
	/// The representation or an entity says whether the snap is possible, and the property page for the control mostly asks for user input.
	/// ISupportObjectSnapping will enable the "reverse" input to happen, where the representation will influence properties on the property page.
	/// Like they say in person, its "inverse kinematics."
	/// </summary>
	public interface ISupportObjectSnapping
    {
		/// <summary>
		/// The return value is the offset vector the snapped point need to move, to be a valid location; e.g.end point, begin,  etc.
		/// </summary>
		/// <param name="snappedEntity">The snapped point belongs to this entity.</param>
		/// <param name="snappedPoint">The snapped point.</param>
		/// <returns>Return an offset vector to adjust the snapped point.</returns>
        Vector3D OnSnapToSegment(IRepresentGraphically snappedEntity, Point3D snappedPoint);
    }
}
