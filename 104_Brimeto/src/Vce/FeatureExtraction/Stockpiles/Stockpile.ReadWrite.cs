/*
 * Keeps a stockpile polygon's volume, areas, date and its links to an initial surface, a final
 * surface and a CAD text label, with each link held as a serial number resolved through the
 * project concordance. Public setters pass a private Set method to BodyTransact.PropertyChanged
 * instead of assigning the field, while ReadBody and WriteBody move the raw fields under matching
 * keys. Message handles removal notices by dropping surface and label links, and removes a surface
 * from the world view only when no sibling stockpile still refers to it. The label MText in the
 * parent collection is created, moved and retitled to follow name and volume, and a recorded
 * boundary area lets a later call detect boundary edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IProjectInternals = Brimeto.Vce.Interfaces.Core.IProjectInternals;
using IConcordanceAccess = Brimeto.Vce.Interfaces.Core.IConcordanceAccess;
using ITransactionCollector = Brimeto.Vce.Interfaces.Core.ITransactionCollector;
using IModel3D = Brimeto.Vce.Gem.IModel3D;
using WorldView = Brimeto.Vce.Core.Components.WorldView;
using Limits3D = Brimeto.Vce.Geometry.Limits3D;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using IPersistentComponentSource = Brimeto.Vce.Persistence.IPersistentComponentSource;
using IPersistentComponentSink = Brimeto.Vce.Persistence.IPersistentComponentSink;
using NotificationMessage = Brimeto.Vce.Interfaces.SnapIn.NotificationMessage;
using MandatoryContainers = Brimeto.Vce.Interfaces.Client.MandatoryContainers;
using SiteRefusedException = Brimeto.Vce.Core.SiteRefusedException;
using BodyTransact = Brimeto.Vce.Core.BodyTransact;
using SendGraphicsChangedOptions = Brimeto.Vce.Core.SendGraphicsChangedOptions;
using MText = Brimeto.Vce.ForeignCad.MText;
using AttachmentPoint = Brimeto.Vce.ForeignCad.AttachmentPoint;

namespace Brimeto.Vce.FeatureExtraction.Stockpiles;

public partial class Stockpile
{
	/// <summary>
	/// Yields null whenever the site is not a StockpileCollection.
	/// </summary>
	public StockpileCollection ParentCollection => GetSite() as StockpileCollection;

	public double Volume
	{
		get => volume;
		set => BodyTransact.PropertyChanged(this, SetVolume, value, SendGraphicsChangedOptions.All);
	}

	public double BaseArea
	{
		get => baseArea;
		set => BodyTransact.PropertyChanged(this, SetBaseArea, value, SendGraphicsChangedOptions.All);
	}

	public double SlopeArea
	{
		get => slopeArea;
		set => BodyTransact.PropertyChanged(this, SetSlopeArea, value, SendGraphicsChangedOptions.All);
	}

	public DateTime Date
	{
		get => date;
		set => BodyTransact.PropertyChanged(this, SetDate, value, SendGraphicsChangedOptions.All);
	}

	/// <summary>
	/// A stored serial that no longer resolves to an IModel3D reads as 0, but the field keeps the
	/// stale value and WriteBody still writes it.
	/// </summary>
	public uint InitialSurfaceSerial
	{
		get
		{
			if (((IProjectInternals)CurrentProject).Concordance.Lookup(initialSurfaceSerial) is IModel3D)
			{
				return initialSurfaceSerial;
			}
			return 0u;
		}
		set => BodyTransact.PropertyChanged(this, SetInitialSurfaceSerial, value, SendGraphicsChangedOptions.All);
	}

	public uint FinalSurfaceSerial
	{
		get
		{
			if (((IProjectInternals)CurrentProject).Concordance.Lookup(finalSurfaceSerial) is IModel3D)
			{
				return finalSurfaceSerial;
			}
			return 0u;
		}
		set => BodyTransact.PropertyChanged(this, SetFinalSurfaceSerial, value, SendGraphicsChangedOptions.All);
	}

	public bool IsInitialSurfaceGenerated
	{
		get => isInitialSurfaceGenerated;
		set => BodyTransact.PropertyChanged(this, SetIsInitialSurfaceGenerated, value, SendGraphicsChangedOptions.All);
	}

	/// <summary>
	/// Unlike the other properties, this writes the field directly without going through
	/// BodyTransact.
	/// </summary>
	public bool IsChecked
	{
		get => isChecked;
		set
		{
			isChecked = value;
		}
	}

	/// <summary>
	/// Only the setter is overridden; it retitles an existing label using the stored volume field,
	/// so the label shows the new name with the last stored volume.
	/// </summary>
	public override string Name
	{
		set
		{
			base.Name = value;
			if (ParentCollection.Lookup(labelSerial) is MText mText)
			{
				mText.TextString = FormatLabelText(volume);
			}
		}
	}

	private uint LabelSerial
	{
		get => labelSerial;
		set => BodyTransact.PropertyChanged(this, SetLabelSerial, value, SendGraphicsChangedOptions.All);
	}

	public override void Message(NotificationMessage Msg, object obj)
	{
		switch (Msg)
		{
		case NotificationMessage.EntityRemoved:
			// obj is unboxed as the removed entity's serial number and compared with the label
			// link.
			if ((uint)obj == LabelSerial)
			{
				LabelSerial = 0u;
			}
			break;
		case NotificationMessage.SurfaceRemoved:
		{
			WorldView worldView = CurrentProject.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
			// The initial surface is only dropped when this stockpile generated it; a surface it
			// merely references stays linked.
			if (InitialSurfaceSerial != 0 && IsInitialSurfaceGenerated && Concordance.Lookup(InitialSurfaceSerial) is IModel3D)
			{
				uint originalSurfaceSerial = InitialSurfaceSerial;
				InitialSurfaceSerial = 0u;
				// This stockpile's link was cleared just above, so the check only finds other
				// stockpiles; if two share serial 42 and one still holds it, 42 stays in the world
				// view.
				if (!ParentCollection.OfType<Stockpile>().Any(x => x.InitialSurfaceSerial == originalSurfaceSerial) && worldView != null)
				{
					worldView.Remove(originalSurfaceSerial);
				}
			}
			// The final surface is dropped regardless of IsInitialSurfaceGenerated.
			if (FinalSurfaceSerial != 0 && Concordance.Lookup(FinalSurfaceSerial) is IModel3D)
			{
				uint originalSurfaceSerial = FinalSurfaceSerial;
				FinalSurfaceSerial = 0u;
				if (!ParentCollection.OfType<Stockpile>().Any(x => x.FinalSurfaceSerial == originalSurfaceSerial) && worldView != null)
				{
					worldView.Remove(originalSurfaceSerial);
				}
			}
			// Clearing the link before removing the MText means a later EntityRemoved for that
			// serial matches nothing.
			if (LabelSerial != 0)
			{
				uint serialNumber = LabelSerial;
				LabelSerial = 0u;
				ParentCollection?.Remove(serialNumber);
			}
			break;
		}
		}
		base.Message(Msg, obj);
	}

	/// <summary>
	/// Keys must match WriteBody exactly; BaseArea is stored under "HullingArea" and Date as ticks.
	/// </summary>
	public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
	{
		base.ReadBody(concordance, transactionManager, source);
		volume = source.GetDouble("Volume");
		baseArea = source.GetDouble("HullingArea");
		slopeArea = source.GetDouble("SlopeArea");
		date = new DateTime(source.GetInt64("WorkingDate"));
		initialSurfaceSerial = source.GetComponent("InitialSurfaceSerial");
		finalSurfaceSerial = source.GetComponent("FinalSurfaceSerial");
		labelSerial = source.GetComponent("LabelSerial");
		if (labelSerial != 0)
		{
			// Registers this stockpile's serial as an observer of the label serial; this is
			// skipped when no label exists.
			concordance.AddObserver(labelSerial, SerialNumber);
		}
		isInitialSurfaceGenerated = source.GetBoolean("IsInitialSurfaceGenerated");
		IsChecked = source.GetBoolean("IsChecked");
		startBoundaryArea = source.GetDouble("StartBoundaryArea");
	}

	public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
	{
		base.WriteBody(concordance, sink);
		sink.AddValue("Volume", volume);
		sink.AddValue("HullingArea", baseArea);
		sink.AddValue("SlopeArea", slopeArea);
		sink.AddValue("WorkingDate", date.Ticks);
		// Surface links are written only when they differ from 0, while the label serial is
		// written unconditionally.
		sink.AddComponentIfValid("InitialSurfaceSerial", initialSurfaceSerial, 0u);
		sink.AddComponentIfValid("FinalSurfaceSerial", finalSurfaceSerial, 0u);
		sink.AddComponent("LabelSerial", labelSerial);
		sink.AddValue("IsInitialSurfaceGenerated", isInitialSurfaceGenerated);
		sink.AddValue("IsChecked", IsChecked);
		sink.AddValue("StartBoundaryArea", startBoundaryArea);
	}

	public void SetSite(object site)
	{
		// A null site throws NullReferenceException from site.GetType() while building the
		// message.
		if (!(site is StockpileCollection))
		{
			throw new SiteRefusedException($"No class of {GetType().Name} is allowed to be hosted by the {typeof(StockpileCollection).Name}. {site.GetType().Name} was passed.");
		}
		base.SetSite(site);
	}

	/// <summary>
	/// Builds a fresh MText from the boundary, so calling it twice leaves the earlier label in the
	/// collection and keeps only the new serial.
	/// </summary>
	public void CreateCadLabel()
	{
		PolySeg polySeg = ComputePolySeg();
		polySeg.Area(out double area, out Point3D labelPoint, out var _);
		Limits3D boundingBox = polySeg.BoundingBox;
		// The label is lifted to the top of the boundary's bounding box.
		labelPoint.Z = boundingBox.ptMax.Z;
		// Text height scales with the boundary size, for example area 400 gives height 20.
		double height = Math.Sqrt(area);
		MText item = ParentCollection.Add<MText>();
		item.AttachPoint = AttachmentPoint.MiddleCenter;
		item.TextString = Name;
		item.Height = height;
		item.Point0 = labelPoint;
		uint layerSerialNumber = ParentCollection.LabelLayerSerial;
		// The collection's label layer is used only if it resolves to a Layer; otherwise the
		// stockpile's own layer is used.
		if (layerSerialNumber != 0 && Concordance.Lookup(layerSerialNumber) is Brimeto.Vce.Core.Components.Layer)
		{
			item.Layer = layerSerialNumber;
		}
		else
		{
			item.Layer = Layer;
		}
		uint textStyleSerial = ParentCollection.TextStyleSerial;
		if (textStyleSerial != 0 && Concordance.Lookup(textStyleSerial) is Brimeto.Vce.Core.Components.TextStyle textStyle)
		{
			item.TextStyleSerial = textStyle.SerialNumber;
			item.AutoFlip = textStyle.AutoFlip;
			item.ObliqueAngle = textStyle.ObliqueAngle;
			item.WidthFactor = textStyle.WidthFactor;
			item.AddWhiteOut = textStyle.WhiteOut;
		}
		LabelSerial = item.SerialNumber;
	}

	/// <summary>
	/// Does nothing when the label is missing, and the volume shown here is not stored, so a later
	/// Name change reverts to the stored volume.
	/// </summary>
	public void UpdateCadLabel(double elevation, double volume)
	{
		if (!(ParentCollection.Lookup(labelSerial) is MText mText))
		{
			return;
		}
		// Point0 is read, changed and assigned back so the new elevation reaches the MText.
		Point3D point3D = mText.Point0;
		point3D.Z = elevation;
		mText.Point0 = point3D;
		mText.TextString = FormatLabelText(volume);
	}

	public void StartBoundaryEditTracking()
	{
		// The area is stored in a persisted field, so tracking survives a save and reload.
		ComputePolySeg().Area(out startBoundaryArea, out var _, out var _);
	}

	public bool WasBoundaryEdited()
	{
		// A value of 0 means tracking never started, so the check reports no edit.
		if (startBoundaryArea == 0.0)
		{
			return false;
		}
		ComputePolySeg().Area(out double area, out var _, out var _);
		// The tolerance is 5 area units: with a starting area of 1000, a current area of 1004
		// gives false and 1006 gives true.
		return Math.Abs(area - startBoundaryArea) > 5.0;
	}

	private string FormatLabelText(double labelVolume)
	{
		// A volume of exactly 0 gives the name alone; otherwise the volume is formatted with the
		// project's volume units on a second line.
		if (labelVolume != 0.0)
		{
			string text = CurrentProject.Units.Volume.Format(labelVolume);
			return Name + Environment.NewLine + text;
		}
		return Name;
	}

	/// <summary>
	/// These setters are the callbacks that the public properties hand to
	/// BodyTransact.PropertyChanged.
	/// </summary>
	private void SetVolume(double value)
	{
		volume = value;
	}

	private void SetBaseArea(double value)
	{
		baseArea = value;
	}

	private void SetSlopeArea(double value)
	{
		slopeArea = value;
	}

	private void SetDate(DateTime value)
	{
		date = value;
	}

	private void SetInitialSurfaceSerial(uint value)
	{
		initialSurfaceSerial = value;
	}

	private void SetFinalSurfaceSerial(uint value)
	{
		finalSurfaceSerial = value;
	}

	private void SetIsInitialSurfaceGenerated(bool value)
	{
		isInitialSurfaceGenerated = value;
	}

	private void SetLabelSerial(uint value)
	{
		labelSerial = value;
	}
}
