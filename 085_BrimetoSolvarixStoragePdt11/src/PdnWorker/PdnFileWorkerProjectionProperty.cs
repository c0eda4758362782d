/*
 * Reads and writes a projection-settings block whose leading boolean selects its shape. True means
 * a SolvarixProjectionPropertyModel carrying one preselected projection name. False means a
 * TglProjectionPropertyModel with an optional distance unit, four selection strings and a
 * length-prefixed settings blob. Both shapes end with an Int32 reduction type. The Sdn methods
 * handle a related version-dependent block: the reader consumes it and always returns null, and
 * the writer emits a minimal preselected form.
 */
using System;
using Brimeto.Solvarix.Storage.Core.Model.Projection;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
	public class PdnFileWorkerProjectionProperty
	{

		public ProjectionPropertyModel ReadProjectionProperty(PdnBinaryReader readStream)
		{
			ProjectionPropertyModel readProjectionProperty;
			if (readStream.ReadBoolean())
			{
				readProjectionProperty = new SolvarixProjectionPropertyModel()
				{
					PreselectedProjection = readStream.ReadString()
				};
			}
			else
			{
				TglProjectionPropertyModel pdnReadProjectionProperty = new TglProjectionPropertyModel();
				// A second boolean marks that unit information is present. Both units default to
				// METRES, and from V4002 on, a byte can switch the Tgl unit to USFEET or FEET. Any
				// other byte value leaves it as METRES.
				if (readStream.ReadBoolean())
				{
					pdnReadProjectionProperty.BaseDistanceUnitType = DistUnitType.METRES;
					pdnReadProjectionProperty.TglDistanceUnitType = DistUnitType.METRES;
					if (readStream.PdnVersion >= PdnVersion.V4002)
					{
						DistUnitType distUnitType = (DistUnitType)readStream.ReadByte();
						if (distUnitType == DistUnitType.USFEET
							|| distUnitType == DistUnitType.FEET
							)
						{
							pdnReadProjectionProperty.TglDistanceUnitType = distUnitType;
						}
					}
				}

				pdnReadProjectionProperty.SystemSelected = readStream.ReadString();
				pdnReadProjectionProperty.ZoneSelected = readStream.ReadString();
				pdnReadProjectionProperty.DatumSelected = readStream.ReadString();
				pdnReadProjectionProperty.GeoidSelected = readStream.ReadString();
				pdnReadProjectionProperty.BrimetoSettings = readStream.ReadDataWithStartingLength();
				readProjectionProperty = pdnReadProjectionProperty;
			}
			readProjectionProperty.ProjectionReductionType = (ProjectionReductionType)readStream.ReadInt32();
			return readProjectionProperty;
		}

		/// <summary>
		/// Chooses the shape from the model's runtime type. A null model is written as a default
		/// Tgl model.
		/// </summary>
		public void WriteProjectionProperty(PdnBinaryWriter writeStream,
			ProjectionPropertyModel projectionProperty)
		{
			if (projectionProperty == null)
			{
				projectionProperty = new TglProjectionPropertyModel();
			}

			SolvarixProjectionPropertyModel solvarixWriteProjectionProperty =
				projectionProperty as SolvarixProjectionPropertyModel;
			if (solvarixWriteProjectionProperty != null)
			{
				writeStream.Write(true);
				writeStream.Write(solvarixWriteProjectionProperty.PreselectedProjection);
			}
			else
			{
				TglProjectionPropertyModel pdnWriteProjectionProperty =
					projectionProperty as TglProjectionPropertyModel;
				if (pdnWriteProjectionProperty != null)
				{
					writeStream.Write(false);
					// The unit flag and unit byte are written unconditionally.
					// ReadProjectionProperty reads that byte back only for streams of V4002 or
					// later.
					writeStream.Write(true);
					writeStream.Write((byte)pdnWriteProjectionProperty.TglDistanceUnitType);
					writeStream.Write(pdnWriteProjectionProperty.SystemSelected);
					writeStream.Write(pdnWriteProjectionProperty.ZoneSelected);
					writeStream.Write(pdnWriteProjectionProperty.DatumSelected);
					writeStream.Write(pdnWriteProjectionProperty.GeoidSelected);
					writeStream.WriteDataWithStartingLength(pdnWriteProjectionProperty.BrimetoSettings);
				}
				else
				{
					// Any other ProjectionPropertyModel subtype throws before anything has been
					// written for this block.
					throw new NotSupportedException();
				}
			}
			writeStream.Write((int)projectionProperty.ProjectionReductionType);
		}

		/// <summary>
		/// ignoring 
		/// </summary>
		public ProjectionPropertyModel ReadSdnProjectionProperty(PdnBinaryReader readStream)
		{
			// Before V1018, the block is absent, so nothing is read.
			if (readStream.PdnVersion < PdnVersion.V1018)
			{
				return null;
			}
			// In the preselected form, only the name string follows, and it is discarded.
			if (readStream.ReadBoolean())
			{
				readStream.ReadString();
			}
			else
			{
				// The unit flag exists from V3027 and its byte from V4002, and the four strings
				// exist from V3026. The length-prefixed blob is read in every version that has
				// this block.
				if (readStream.PdnVersion >= PdnVersion.V3027)
				{
					if (readStream.ReadBoolean())
					{
						if (readStream.PdnVersion >= PdnVersion.V4002)
						{
							byte distanceUnitType = readStream.ReadByte();
						}
					}
				}
				if (readStream.PdnVersion >= PdnVersion.V3026)
				{
					readStream.ReadString();
					readStream.ReadString();
					readStream.ReadString();
					readStream.ReadString();
				}
				//strangeValue
				readStream.ReadDataWithStartingLength();
			}
			// The trailing Int32 exists only from V3030 onward. Either way the method returns
			// null, so callers get no projection from it.
			if (readStream.PdnVersion < PdnVersion.V3030)
			{
				return null;
			}

			//deprecated !
			readStream.ReadInt32();
			return null;
		}

		/// <summary>
		/// Writes only the preselected flag, an empty name and the deprecated Int32. Nothing from
		/// projectionProperty is written.
		/// </summary>
		public void WriteSdnProjectionProperty(PdnBinaryWriter writeStream,
			ProjectionPropertyModel projectionProperty)
		{
			// Read back by ReadSdnProjectionProperty, these values take the preselected path: the
			// flag, then one discarded string, then the Int32 for V3030 and later.
			writeStream.Write(true); //pPreselectedProjectionSet
			writeStream.Write(""); //pPreselectedProjectionFile
			writeStream.Write(0); //deprecated, read back and dropped by ReadSdnProjectionProperty
		}
	}
}
