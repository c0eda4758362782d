using System;

namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Class to support the older, non stitched version.
	/// </summary>
	public class NonStitchedOrthographicImage : OrthographicImage
	{
		/// <summary>
		/// Creates a new instance of this object
		/// </summary>
		public NonStitchedOrthographicImage()
		{
		}

		/// <summary>
		/// Initializes a new instance of the NonStitchedOrthographicImage class.
		/// </summary>
		public NonStitchedOrthographicImage(NonStitchedOrthographicImage other)
		{
			// Copies the base members, then clones each mask row so that neither image shares row
			// arrays with the other.
			DeepCloneMembers(other);
		}

		/// <summary>
		/// Redeclared as a plain auto-property, so this subtype stores its mask in its own backing
		/// field.
		/// </summary>
		public override bool[][] Mask
		{
			get;
			set;
		}

		protected override void DeepCloneMembers(ImageBase otherBase)
		{
			if (otherBase == null)
			{
				return;
			}

			base.DeepCloneMembers(otherBase);

			NonStitchedOrthographicImage other = otherBase as NonStitchedOrthographicImage;

			if (other != null && other.Mask != null)
			{
				Mask = new bool[other.Mask.Length][];

				for (int i = 0; i < other.Mask.Length; i++)
				{
					// Null rows stay null in the copy, which keeps the jagged shape.
					if (other.Mask[i] == null)
						continue;

					Mask[i] = new bool[other.Mask[i].Length];
					Array.Copy(other.Mask[i], Mask[i], Mask[i].Length);

				}
			}
		}
	}
}
