using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Imaging.Model.Calibration;
namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Project-level orthographic model; the copy constructor builds an independent deep copy of
	/// images, tags, cracks and layout.
	/// </summary>
	public sealed class OrthographicImagingModel : ImagingModelBase
	{
		public List<OrthographicImage> OrthographicImages { get; set; } = new List<OrthographicImage>();

		/// <summary>
		/// NaN marks that no scale has been set yet.
		/// </summary>
		public double MetersPerPixel { get; set; } = Double.NaN;

		public bool UseSmartMerge { get; set; } = true;

		public string CrackDetectionVersion { get; set; } = "1.0";

		public OrthographicImagingModel() { }

		public OrthographicImagingModel(OrthographicImagingModel other, bool cloneOnlyUserDefinedCracks = false)
		{
			DeepCloneMembers(other, cloneOnlyUserDefinedCracks);
		}

		/// <summary>
		/// The tags for this project
		/// </summary>
		public ProjectTags ProjectTags { get; set; }

		/// <summary>
		/// Gets or sets all the calculated cracks that are per project
		/// </summary>
		public List<Crack2D> Cracks { get; set; }

		/// <summary>
		/// Gets or sets all damages in this model
		/// </summary>
		public List<Damage2D> Damages { get; set; }
		/// <summary>
		/// The images that weren't able to be stitched together
		/// </summary>
		public int[] DisconnectedImages { get; set; }
		/// <summary>
		/// The layout outcome of stitching
		/// </summary>
		public StitchingLayout StitchingLayout { get; set; }
		/// <summary>
		/// The ID of the project
		/// </summary>
		public string ProjectID { get; set; }

		/// <summary>
		/// Original name when the project was created. Not tracked after that
		/// </summary>
		public string ProjectOriginalName { get; set; }

		/// <summary>
		/// The timestamp of when this was created
		/// </summary>
		public DateTime CreationDate { get; set; }

		/// <summary>
		/// Flag to track that this project has already been processed and has its cracks identified
		/// </summary>
		public bool HasBeenMeasuredForCracks { get; set; }

		/// <summary>
		/// Basic, human readable description of a project
		/// </summary>
		public string GetUniqueName => $"{ProjectOriginalName}-{CreationDate}-{ProjectID}";

		/// <summary>
		/// Damages is not copied here, so a cloned model's Damages stays at its default value.
		/// </summary>
		protected override void DeepCloneMembers(ImagingModelBase otherBase, bool cloneOnlyUserDefinedCracks)
		{
			if (otherBase == null)
				return;

			base.DeepCloneMembers(otherBase, cloneOnlyUserDefinedCracks);

			var other = otherBase as OrthographicImagingModel;

			if (other == null)
			{
				return;
			}

			ProjectID = other.ProjectID;
			ProjectOriginalName = other.ProjectOriginalName;
			HasBeenMeasuredForCracks = other.HasBeenMeasuredForCracks;
			MetersPerPixel = other.MetersPerPixel;
			CreationDate = other.CreationDate;
			UseSmartMerge = other.UseSmartMerge;
			CrackDetectionVersion = other.CrackDetectionVersion;


			if (other.OrthographicImages != null)
			{
				OrthographicImages = new List<OrthographicImage>(other.OrthographicImages.Count);

				foreach (var current in other.OrthographicImages)
				{
					OrthographicImage image;
					//do a proper downcast to create exact class instances of the derived class
					if (current is NonStitchedOrthographicImage nSImage)
					{
						image = new NonStitchedOrthographicImage(nSImage);
					}
					else
					{
						if (current == null)
							continue;

						image = new OrthographicImage(current);
					}

					// The copy constructors leave cracks out, so they are attached here,
					// optionally filtered to user-defined ones.
					image.CopyCracks(current, cloneOnlyUserDefinedCracks);

					OrthographicImages.Add(image);
				}
			}


			if (other.ProjectTags != null)
			{
				// Tags must not be null here, since the HashSet constructor throws on a null
				// collection.
				ProjectTags  = new ProjectTags { Index = other.ProjectTags.Index,
					SubIndex = other.ProjectTags.SubIndex,
					ProjectBaseName = other.ProjectTags.ProjectBaseName,
					BridgeViewDirection = other.ProjectTags.BridgeViewDirection,
					BridgeType = other.ProjectTags.BridgeType,
					Tags = new HashSet<string>(other.ProjectTags.Tags),
					AdditionalParameters = other.ProjectTags.AdditionalParameters == null ? null :
					new Dictionary<string, string>(other.ProjectTags.AdditionalParameters)
				};
			}

			if (other.Cracks != null)
			{
				Cracks = new List<Crack2D>(other.Cracks.Count);

				foreach (var current in other.Cracks)
				{
					Cracks.Add(new Crack2D(current));
				}
			}

			if (other.DisconnectedImages != null)
			{
				DisconnectedImages = new int[other.DisconnectedImages.Length];
				// The int array is copied so later edits to either model's array do not affect the
				// other.
				Array.Copy(other.DisconnectedImages, DisconnectedImages, DisconnectedImages.Length);
			}
			if (other.StitchingLayout != null)
			{
				// Copies the layout, including its inactive block array, rather than sharing the
				// reference.
				StitchingLayout = new StitchingLayout(other.StitchingLayout);
			}
		}
	}
}
