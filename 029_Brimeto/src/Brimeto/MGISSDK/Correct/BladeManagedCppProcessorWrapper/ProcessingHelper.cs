/*
 * Converts baseline-processor data between native structures reached through unsafe pointers and
 * managed objects, in both directions. The static Create… methods read a native record field by
 * field into a new managed object. They also map integer codes to managed enums. The
 * Convert/Populate methods and the Param getters write managed values back into native memory.
 * ProcessingParameters and SessionParameters each hold a native structure pointer, refresh it from
 * their public fields on every Param read, and free it on Dispose. ProcessorWrapper exposes
 * progress and position events through synchronized add/remove accessors and Fire… methods that
 * native code can call.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
	/// <summary>
	/// Class containing various utility functions that are used by the
	/// .Net Post-processing managed wrapper
	/// </summary>
	public partial class ProcessingHelper
	{
		#region Static Functions
		/// <summary>
		/// Reads mPointNumber as a null-terminated sbyte string that starts at the address of the
		/// native field. The remaining fields are plain value copies, with only the point ident
		/// cast to uint.
		/// </summary>
		public static unsafe PointOccupationDefinition CreatePointOccupationDefinition(nsBaselineProcessor.cPointOccupationDefinition* def)
		{
			var pointOccupDef = new PointOccupationDefinition();
			pointOccupDef.mPointIdent = (uint)def->mPointIdent;
			pointOccupDef.mPointNumber = new string(&(def->mPointNumber));
			pointOccupDef.mGPSWeekStart = def->mGPSWeekStart;
			pointOccupDef.mGPSSecondsStart = def->mGPSSecondsStart;
			pointOccupDef.mGPSWeekEnd = def->mGPSWeekEnd;
			pointOccupDef.mGPSSecondsEnd = def->mGPSSecondsEnd;
			pointOccupDef.mBottomOfAntennaHeightOverMarker = def->mBottomOfAntennaHeightOverMarker;
			return pointOccupDef;
		}

		/// <summary>
		/// Builds the managed result in three stages: the status code, then the parameter key/value
		/// pairs, then the position details. The position details are filled only when the status
		/// maps to Ok. For example, native status 3 gives NoDataFound, still copies every parameter
		/// and returns before the solution type is read.
		/// </summary>
		public static unsafe PointOccupationResult CreatePointOccupationResult(nsBaselineProcessor.cPointOccupationResult* result)
		{
			var resultDef = new PointOccupationResult();
			resultDef.mProcPhaseKey = new string(result->mProcPhaseKey);
			// Depiction of the status
			{
				// Uses the same code table as MapToPointOccupationStatus. Any code outside 1–5,
				// including 0, becomes Invalid rather than throwing.
				int status = result->mPointOccupationStatus;
				if (status == 1)
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.Ok;
				}
				else if (status == 2)
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.NotProcessed;
				}
				else if (status == 3)
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.NoDataFound;
				}
				else if (status == 4)
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.TooFewSats;
				}
				else if (status == 5)
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.BadPosition;
				}
				else
				{
					resultDef.mPointOccupationStatus = PointOccupationStatus.Invalid;
				}
			}
			// Extract "Process Info" parameters
			int numParams = resultDef.mNumParameters = result->mNumParameters;
			{
				int nIndex = 0;
				// The native keys form a flat block of fixed 33-byte slots, while the values are
				// consecutive doubles. Key n therefore starts at offset n*33, so the third key is
				// read from byte 66.
				sbyte* pSrc = &(result->maParameterKey);
				double* pDouble = &(result->maParameterValue);
				// Runs for exactly mNumParameters entries from the native record, so the managed
				// maParameterKey and maParameterValue arrays must hold at least that many.
				for ( ; nIndex < numParams; pSrc += 33, ++nIndex)
				{
					resultDef.maParameterKey[nIndex] = new string(pSrc);
					resultDef.maParameterValue[nIndex] = *pDouble++;
				}
			}

			// A failed occupation keeps the default position mode, covariance and position values,
			// and the solution-type check below is never reached for it.
			if (resultDef.mPointOccupationStatus != PointOccupationStatus.Ok)
			{
				// No need to extract this info, occupation failed.
				return resultDef;
			}

			// Only Fixed, Float and DGPS are accepted, as in ConvertSolutionType. Any other native
			// code, eIFlex included, throws InvalidOperationException and discards the partly
			// built result.
			var solType = result->mPositionMode;
			if (solType == (int)eProcessSolutionType.eFixed)
			{
				resultDef.mPositionMode = ProcessSolutionType.Fixed;
			}
			else if (solType == (int)eProcessSolutionType.eFloat)
			{
				resultDef.mPositionMode = ProcessSolutionType.Float;
			}
			else if (solType == (int)eProcessSolutionType.eDGPS)
			{
				resultDef.mPositionMode = ProcessSolutionType.DGPS;
			}
			else
			{
				throw new InvalidOperationException("Unrecognized or not supported solution type found!");
			}
			
			{
				int nIndex = 0;
				// Copies six consecutive floats from maCov. Each float widens into the managed
				// maCov element type on assignment.
				float* pSrc = &(result->maCov);
				for (; nIndex < 6; ++nIndex)
					resultDef.maCov[nIndex] = *pSrc++;
			}

			{
				int nIndex = 0;
				// Copies the three doubles stored at maAppxRoverPos into
				// maBottomOfAntennaPosition, so the managed name differs from the native one.
				double* pPosition = &(result->maAppxRoverPos);
				for (; nIndex < 3; ++nIndex)
					resultDef.maBottomOfAntennaPosition[nIndex] = *pPosition++;
			}

			{
				// Satellite count, PDOP range and epoch/observation counts are copied unchanged,
				// only for successful occupations.
				resultDef.mNsatsMin = result->mNsatsMin;
				resultDef.mNsatsMax = result->mNsatsMax;
				resultDef.mPdopMin = result->mPdopMin;
				resultDef.mPdopMax = result->mPdopMax;
				resultDef.mNumEpochs = result->mNumEpochs;
				resultDef.mNumSatObs = result->mNumSatObs;
			}
			
			return resultDef;
		}

		public static unsafe PointOccupationInfo CreatePointOccupationInfo(nsBaselineProcessor.cPointOccupationInfo* info)
		{
			var occupInfo = new PointOccupationInfo();
			// The info pointer is reinterpreted as a definition pointer, so this relies on the
			// definition fields lying at the start of cPointOccupationInfo. The result is read
			// from its own embedded member.
			occupInfo.m_PointOccupationDefinition = CreatePointOccupationDefinition((nsBaselineProcessor.cPointOccupationDefinition*)(info));
			occupInfo.m_PointOccupationResult = CreatePointOccupationResult(&(info->m_PointOccupationResult));
			return occupInfo;
		}

		/// <summary>
		/// Mirrors CreatePointOccupationInfo in the write direction. It uses the same
		/// start-of-struct cast for the definition part and writes into caller-owned native memory.
		/// </summary>
		public static unsafe void ConvertToUnmanagedPointOccupationInfo(PointOccupationInfo info, nsBaselineProcessor.cPointOccupationInfo* info1)
		{
			PopulatePointOccupationDefinition(info.m_PointOccupationDefinition, (nsBaselineProcessor.cPointOccupationDefinition*)(info1));
			PopulatePointOccupationResult(info.m_PointOccupationResult, &(info1->m_PointOccupationResult));
		}

		/// <summary>
		/// Maps native solution codes to the managed enum. Only eFixed, eFloat and eDGPS are
		/// recognised, and any other value throws.
		/// </summary>
		public static ProcessSolutionType ConvertSolutionType(int solType)
		{
			if (solType == (int)eProcessSolutionType.eFixed)
			{
				return ProcessSolutionType.Fixed;
			}
			else if (solType == (int)eProcessSolutionType.eFloat)
			{
				return ProcessSolutionType.Float;
			}
			else if (solType == (int)eProcessSolutionType.eDGPS)
			{
				return ProcessSolutionType.DGPS;
			}
			else
			{
				throw new InvalidOperationException("Unrecognized or not supported solution type found!");
			}
		}

		/// <summary>
		/// Codes 0–4 map in order to Invalid, Full_3D, Horizontal, Vertical and VSFB. Code 0 is
		/// accepted as Invalid, while 5 or a negative value throws.
		/// </summary>
		public static ConstraintType ConvertConstraintType(int cnstrType)
		{
			if (cnstrType == 0)
			{
				return ConstraintType.Invalid;
			}
			else if (cnstrType == 1)
			{
				return ConstraintType.Full_3D;
			}
			else if (cnstrType == 2)
			{
				return ConstraintType.Horizontal;
			}
			else if (cnstrType == 3)
			{
				return ConstraintType.Vertical;
			}
			else if (cnstrType == 4)
			{
				return ConstraintType.VSFB;
			}
			throw new InvalidOperationException("Unrecognized constraint type found!");
		}

		/// <summary>
		/// Copies the occupation index, the constraint type, three WGS84 position doubles, six
		/// covariance doubles and the two VSFB distances from the native constraint.
		/// </summary>
		public static unsafe InitializationConstraint CreateInitializationConstraint(nsBaselineProcessor.cInitializationConstraint* info)
		{
			var initCnstr = new InitializationConstraint();
			initCnstr.m_PointOccupationIndex = info->m_PointOccupationIndex;
			{
				// Repeats the code table of ConvertConstraintType, so an unknown code throws
				// before any position data is copied.
				int cnstrType = info->m_ConstraintType;
				if (cnstrType == 0)
				{
					initCnstr.m_ConstraintType = ConstraintType.Invalid;
				}
				else if (cnstrType == 1)
				{
					initCnstr.m_ConstraintType = ConstraintType.Full_3D;
				}
				else if (cnstrType == 2)
				{
					initCnstr.m_ConstraintType = ConstraintType.Horizontal;
				}
				else if (cnstrType == 3)
				{
					initCnstr.m_ConstraintType = ConstraintType.Vertical;
				}
				else if (cnstrType == 4)
				{
					initCnstr.m_ConstraintType = ConstraintType.VSFB;
				}
				else
				{
					throw new InvalidOperationException("Unrecognized constraint type found!");
				}
			}
			
			{
				int nIndex = 0;
				// The position and the covariance are contiguous double runs starting at their
				// first native field, walked by pointer increments of one double.
				double* pPosition = &(info->m_aPosWGS84);
				for (; nIndex < 3; ++nIndex)
					initCnstr.m_aPosWGS84[nIndex] = *pPosition++;
			}

			{
				int nIndex = 0;
				double* pCovar = &(info->m_aPosCovar);
				for (; nIndex < 6; ++nIndex)
					initCnstr.m_aPosCovar[nIndex] = *pCovar++;
			}

			initCnstr.m_VSFBHorizDistance = info->m_VSFBHorizDistance;
			initCnstr.m_VSFBVertDistance = info->m_VSFBVertDistance;

			return initCnstr;
		}

		/// <summary>
		/// Writes the managed constraint into caller-owned native memory. The managed arrays need
		/// at least 3 and 6 elements, or indexing throws partway through the copy.
		/// </summary>
		public static unsafe void ConvertToUnmanagedInitializationConstraint(InitializationConstraint info, nsBaselineProcessor.cInitializationConstraint* info1)
		{
			info1->m_PointOccupationIndex = info.m_PointOccupationIndex;
			// The enum is cast directly to int. A round trip through
			// CreateInitializationConstraint returns the same type only if ConstraintType's
			// numeric values equal the codes 0–4 checked there.
			info1->m_ConstraintType = (int)info.m_ConstraintType;
			{
				int nIndex = 0;
				double* pPosition = &(info1->m_aPosWGS84);
				for (; nIndex < 3; ++nIndex)
					*pPosition++ = info.m_aPosWGS84[nIndex];
			}

			{
				int nIndex = 0;
				double* pCovar = &(info1->m_aPosCovar);
				for (; nIndex < 6; ++nIndex)
					*pCovar++ = info.m_aPosCovar[nIndex];
			}

			info1->m_VSFBHorizDistance = info.m_VSFBHorizDistance;
			info1->m_VSFBVertDistance = info.m_VSFBVertDistance;
		}

		/// <summary>
		/// Translates the native processor status code. For example, 7 gives BadRef and 13 gives
		/// NoIonoModel.
		/// </summary>
		public static InternalProcessorStatus MapProcessorStatus(int intStatus)
		{
			switch (intStatus)
			{
				// Code 0 and every unlisted code fall through the break to StatusInvalid. The only
				// path that reaches the final return is the path that maps to StatusInvalid.
				default:
				case 0:
					break;
				case 1:
					return InternalProcessorStatus.Ok;
				case 2:
					return InternalProcessorStatus.Aborted;
				case 3:
					return InternalProcessorStatus.BadParameters;
				case 4:
					return InternalProcessorStatus.MissingRef;
				case 5:
					return InternalProcessorStatus.MissingRover;
				case 6:
					return InternalProcessorStatus.Missing_Eph;
				case 7:
					return InternalProcessorStatus.BadRef;
				case 8:
					return InternalProcessorStatus.BadRover;
				case 9:
					return InternalProcessorStatus.BadEph;
				case 10:
					return InternalProcessorStatus.NoCommonData;
				case 11:
					return InternalProcessorStatus.NoEphemeris;
				case 12:
					return InternalProcessorStatus.NoMemory;
				case 13:
					return InternalProcessorStatus.NoIonoModel;
			}
			return InternalProcessorStatus.StatusInvalid;
		}

		/// <summary>
		/// Reads a null-terminated sbyte buffer as a string.
		/// </summary>
		public static unsafe string FromCharArray(sbyte* array)
		{
			return new string(array);
		}

		/// <summary>
		/// Switch form of the status table used inside CreatePointOccupationResult: 1–5 map to
		/// named states, everything else to Invalid.
		/// </summary>
		public static PointOccupationStatus MapToPointOccupationStatus(int intStatus)
		{
			switch (intStatus)
			{
				case 1:
					return PointOccupationStatus.Ok;
				case 2:
					return PointOccupationStatus.NotProcessed;
				case 3:
					return PointOccupationStatus.NoDataFound;
				case 4:
					return PointOccupationStatus.TooFewSats;
				case 5:
					return PointOccupationStatus.BadPosition;
				default:
					return PointOccupationStatus.Invalid;
			}
		}

		/// <summary>
		/// Inverse of MapToPointOccupationStatus for codes 1–5. Invalid and any other value give 0,
		/// so a native code such as 9 comes back as 0 after a round trip.
		/// </summary>
		public static int MapFromPointOccupationStatus(PointOccupationStatus occupStatus)
		{
			if (occupStatus == PointOccupationStatus.Ok)
			{
				return 1;
			}
			else if (occupStatus == PointOccupationStatus.NotProcessed)
			{
				return 2;
			}
			else if (occupStatus == PointOccupationStatus.NoDataFound)
			{
				return 3;
			}
			else if (occupStatus == PointOccupationStatus.TooFewSats)
			{
				return 4;
			}
			else if (occupStatus == PointOccupationStatus.BadPosition)
			{
				return 5;
			}
			return 0;
		}
		#endregion
		
	#region Helper Classes
	/// <summary>
		/// Utility class to wrap converstion of string list to array of null terminated strings.
		/// </summary>
		public class StringArray : IDisposable
		{
            /// <summary>
            /// Native array of m_Count pointers, each pointing to a separately allocated native
            /// string.
            /// </summary>
            private unsafe sbyte** m_charArray;

            private int m_Count;

            /// <summary>
            /// Frees each string before the outer array, because the item pointers are read through
            /// the outer array and cannot be reached after it is deleted.
            /// </summary>
            private unsafe void FreeNativeArrays()
			{
				// Delete the individual items
				for (int i = 0; i < m_Count; ++i)
					NativeHeap.DeleteArray(*(m_charArray + i));
				// delete the array.
				NativeHeap.DeleteArray(m_charArray);
				// Keeps this object reachable until the native deletes above have finished.
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Returns the same pointer reinterpreted as char**. No characters are converted and no
			/// copy is made.
			/// </summary>
			public unsafe char** CharArray
			{
				get
				{
					return (char**)m_charArray;
				}
			}

			public int Count
			{
				get
				{
					return m_Count;
				}
			}
			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// Frees native memory only when called with disposing true, which Dispose always
			/// passes. A false argument releases nothing.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					FreeNativeArrays();
				}
			}

			#endregion
		}


		/// <summary>
		/// Wrapper for the nsBaselineProcessor::cProcessingParameters structure
		/// </summary>
		/// <remarks>
		/// This class wraps the structure and contains facilities to convert to/from the c++ structure
		/// </remarks>
		[Serializable]
		public class ProcessingParameters : IDisposable
		{
            /// <summary>
            /// Native parameter structure owned by this object. It is refreshed from the public
            /// fields on each Param read and deleted in Dispose.
            /// </summary>
            protected unsafe nsBaselineProcessor.cProcessingParameters* m_Param;
            public int mNumFreq;

			public int[] maIgnore;
			public int mNIgnore;
			public bool mInterpolateMissingRefData;
			public double mMaxUpdateRate;
			public double[] maMinSNR;
            private ProcessSolutionType m_PositionMode;

            public double mCutOffRad;

			public int mNumParameters;
			public double[] maParameterValue;

			public string[] maParameterKey;
			public bool mL1OnlyFinalPass;
            public ProcessingEphemerisType mEphemerisType;

            /// <summary>
            /// Deletes the owned native structure and keeps this object reachable until the delete
            /// completes.
            /// </summary>
            private unsafe void FreeNativeParam()
			{
				// Delete the cProcessParameters structure.
				NativeHeap.Delete(m_Param);
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Copies every managed field into m_Param. maMinSNR must hold at least three values,
			/// and maIgnore and the parameter arrays need at least mNIgnore and mNumParameters
			/// entries.
			/// </summary>
			protected virtual unsafe void PopulateProcessingParameters()
			{
				// Cut off angle, stored as radians.
				m_Param->mCutOffRad = mCutOffRad;

				// Min input SNR for each frequency to be used.
				{
					int nIndex = 0;
					double* pd = &(m_Param->maMinSNR);
					for (; nIndex < 3; ++nIndex)
						*pd++ = maMinSNR[nIndex];
				}

				// Maximum update rate (maximum data rate for processing)
				m_Param->mMaxUpdateRate = mMaxUpdateRate;

				m_Param->mInterpolateMissingRefData = mInterpolateMissingRefData;

				// Set the frequencies to process.
				// Two options only.
				if (mNumFreq == 1)
				{
					// Only a value of exactly 1 selects eL1. 0, 2 or any other count selects
					// eL1L2.
					m_Param->mNumFreq = (int)eDataFreq.eL1;
				}
				else
				{
					m_Param->mNumFreq = (int)eDataFreq.eL1L2;
				}

				// Set the position mode to use

                switch (m_PositionMode)
                {
                    // Unlike the read direction, IFlex is written through here. DGPS and any enum
                    // value not listed fall to eDGPS.
                    case ProcessSolutionType.Fixed:
                        m_Param->mPositionMode = (int)eProcessSolutionType.eFixed;
                        break;
                    case ProcessSolutionType.Float:
                        m_Param->mPositionMode = (int)eProcessSolutionType.eFloat;
                        break;
                    case ProcessSolutionType.IFlex:
                        m_Param->mPositionMode = (int)eProcessSolutionType.eIFlex;
                        break;
                    case ProcessSolutionType.DGPS:
                    default:
                        m_Param->mPositionMode = (int)eProcessSolutionType.eDGPS;
                        break;
                }

				m_Param->mNIgnore = mNIgnore;
				{
					// mNIgnore is written even when it is zero or negative, and in that case
					// nothing is copied into maIgnore.
					int numIgnore = mNIgnore;
					int nIndex = 0;
					int* pe = &(m_Param->maIgnore);
					if (0 < numIgnore)
					{
						for (; nIndex < numIgnore; ++nIndex)
							*pe++ = maIgnore[nIndex];
					}
				}

				m_Param->mNumParameters = mNumParameters;
				{
					int numParams = mNumParameters;
					// Writes key/value pairs into the same 33-byte key slots that
					// CreatePointOccupationResult reads. The do-while is wrapped in a count check,
					// so a count of 0 writes nothing.
					int numIter = 0;
					sbyte* keyArray = &(m_Param->maParameterKey);
					double* pValueArray = &(m_Param->maParameterValue);
					if (0 < numParams)
					{
						do
						{
							// Passes 32 as the length limit for a 33-byte slot, then moves the key
							// pointer to the next slot.
							ProcessingHelper.FromString(maParameterKey[numIter], keyArray, 32);
							*pValueArray = maParameterValue[numIter];
							++numIter;
							pValueArray = pValueArray + 1;
							keyArray = keyArray + 33;
						}
						while (numIter < numParams);
					}
				}
			}

			/// <summary>
			/// Each read repopulates the native structure, so managed field changes made before the
			/// read are carried into native memory. The returned pointer stays owned by this
			/// object.
			/// </summary>
			public unsafe nsBaselineProcessor.cProcessingParameters* Param
			{
				get
				{
					PopulateProcessingParameters();
					return m_Param;
				}
			}

			/// <summary>
			/// Broadcast maps to eBroadcastAll, Precise to ePrecise, and any other value to
			/// eBroadcast.
			/// </summary>
			public nsBaselineProcessor.aBaselineProcessorExt.eEphemerisMode MappedEphemerisType
			{
				get
				{
					if (mEphemerisType == ProcessingEphemerisType.Broadcast)
					{
						return nsBaselineProcessor.aBaselineProcessorExt.eEphemerisMode.eBroadcastAll;
					}
					else if (mEphemerisType == ProcessingEphemerisType.Precise)
					{
						return nsBaselineProcessor.aBaselineProcessorExt.eEphemerisMode.ePrecise;
					}
					return nsBaselineProcessor.aBaselineProcessorExt.eEphemerisMode.eBroadcast;
				}
			}

			public ProcessSolutionType PositionMode
			{
				get { return m_PositionMode; }
				set { m_PositionMode = value; }
			}
			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					FreeNativeParam();
				}
			}

			#endregion
		}


		/// <summary>
		/// Wrapper for the nsBaselineProcessor::cSessionParameters structure
		/// </summary>
		[Serializable]
		public class SessionParameters : IDisposable
		{
			/// <summary>
			/// Native session structure owned by this object. It is refreshed on each Param read
			/// and deleted in Dispose.
			/// </summary>
			private unsafe nsBaselineProcessor.cSessionParameters* m_Param;

			public double[] maBottomOfAntennaPositionRefWGS84;

			public double[] maApproxRoverPositionWGS84;

			public int mAntennaIdentReference;

			public int mAntennaIdentRover;

			public int mAntennaCorrectionType;

			public int mReceiverIdentReference;

			public int mReceiverIdentRover;

			public string mRefName;

			public string mRovName;

			public string mReferenceReceiverName;

			public string mRoverReceiverName;

			public string mReferenceAntennaName;

			public string mRoverAntennaName;

			public string mReferenceAntennaSerial;

			public string mRoverAntennaSerial;

			// Antenna model name; when set it overrides the antenna correction type.
			private string m_AntModelName;

			public int GPSWeekStart;

			public double GPSSecondsStart;

			public int GPSWeekEnd;
			
			public double GPSSecondsEnd;


			public int mNumParameters;

			public double[] maParameterValue;

			public string[] maParameterKey;

			private unsafe void FreeNativeParam()
			{
				NativeHeap.Delete(m_Param);
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Repopulates the native structure before returning it, as ProcessingParameters.Param
			/// does.
			/// </summary>
			public unsafe nsBaselineProcessor.cSessionParameters* Param
			{
				get
				{
					PopulateSessionParameters();
					return m_Param;
				}
			}

			public string AntennaModelName
			{
				get { return m_AntModelName; }
				set { m_AntModelName = value; }
			}

			/// <summary>
			/// Both position arrays need at least three elements, read as x, y and z in that order.
			/// </summary>
			private unsafe void PopulateSessionParameters()
			{
				// Bottom of antenna position parameters
				m_Param->mBottomOfAntennaPositionRefWGS84.x = maBottomOfAntennaPositionRefWGS84[0];
				m_Param->mBottomOfAntennaPositionRefWGS84.y = maBottomOfAntennaPositionRefWGS84[1];
				m_Param->mBottomOfAntennaPositionRefWGS84.z = maBottomOfAntennaPositionRefWGS84[2];

				// Approximate rover position
				m_Param->mApproxRoverPositionWGS84.x = maApproxRoverPositionWGS84[0];
				m_Param->mApproxRoverPositionWGS84.y = maApproxRoverPositionWGS84[1];
				m_Param->mApproxRoverPositionWGS84.z = maApproxRoverPositionWGS84[2];

				// Assign antenna IDs
				m_Param->mAntennaIdentReference = mAntennaIdentReference;
				m_Param->mAntennaIdentRover = mAntennaIdentRover;
				m_Param->mAntennaCorrectionType = mAntennaCorrectionType;

				// In case a model name is provided, it overrides the antenna correction type
				if (m_AntModelName.Length > 0)
				{
					// AntennaModelName must be set before Param is read, because its Length is
					// checked. Any non-empty name replaces the correction type written just above
					// with eByAntenna, and an empty string keeps mAntennaCorrectionType.
					m_Param->mAntennaCorrectionType = (int)eAntennaCorrectionType.eByAntenna;
				}

				// Assign Receiver IDs.
				m_Param->mReceiverIdentReference = mReceiverIdentReference;
				m_Param->mReceiverIdentRover = mReceiverIdentRover;

				// Assign Receiver Name/Serial Info
				ProcessingHelper.FromString(mReferenceReceiverName, &(m_Param->mReferenceReceiverName), 21);
				// Receiver and antenna names and serials use a limit of 21, and the reference and
				// rover names use 32.
				ProcessingHelper.FromString(mRoverReceiverName, &(m_Param->mRoverReceiverName), 21);
				ProcessingHelper.FromString(mReferenceAntennaName, &(m_Param->mReferenceAntennaName), 21);
				ProcessingHelper.FromString(mReferenceAntennaSerial, &(m_Param->mReferenceAntennaSerial), 21);
				ProcessingHelper.FromString(mRoverAntennaName, &(m_Param->mRoverAntennaName), 21);
				ProcessingHelper.FromString(mRoverAntennaSerial, &(m_Param->mRoverAntennaSerial), 21);
				ProcessingHelper.FromString(mRefName, &(m_Param->mRefName), 32);
				ProcessingHelper.FromString(mRovName, &(m_Param->mRovName), 32);
				
				// Setup occupation span.
				m_Param->GPSWeekStart = GPSWeekStart;
				m_Param->GPSSecondsStart = GPSSecondsStart;
				m_Param->GPSWeekEnd = GPSWeekEnd;
				m_Param->GPSSecondsEnd = GPSSecondsEnd;

				// Same key/value slot layout and loop as ProcessingParameters: 33-byte key slots
				// with a 32 limit and consecutive doubles.
				m_Param->mNumParameters = mNumParameters;
				{
					int numParams = mNumParameters;
					int numIter = 0;
					sbyte* keyArray = &(m_Param->maParameterKey);
					double* pValueArray = &(m_Param->maParameterValue);
					if (0 < numParams)
					{
						do
						{
							ProcessingHelper.FromString(maParameterKey[numIter], keyArray, 32);
							*pValueArray = maParameterValue[numIter];
							++numIter;
							pValueArray = pValueArray + 1;
							keyArray = keyArray + 33;
						}
						while (numIter < numParams);
					}
				}
			}
			#region IDisposable Members

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					FreeNativeParam();
				}
			}

			#endregion
		}
		#endregion
	}
		
		#region Event Surface (C# to C++)
	///<summary>
	/// Managed surface that raises the processor's progress and position events.
	///</summary>
	public class ProcessorWrapper
	{
		/// <summary>
		/// Base hooks that create and delete nothing. CreateProcessor returns null until a derived
		/// class overrides it.
		/// </summary>
		protected virtual unsafe nsBaselineProcessor.aBaselineProcessor* CreateProcessor()
		{
			return null;
		}

		protected virtual unsafe void DeleteProcessor(nsBaselineProcessor.aBaselineProcessor* proc)
		{
		}

		public static Version ProcessorVersion
		{
			get
			{
				// Reads product version parts from the processor DLL in the application base
				// directory. If that file is missing, GetVersionInfo throws.
				FileVersionInfo vs = FileVersionInfo.GetVersionInfo(Path.Combine(AppDomain.CurrentDomain.GetData("APPBASE") as string, "Brimeto.BaselineProcessor.SIGPSL1L2.dll"));
				return new Version(vs.ProductMajorPart, vs.ProductMinorPart, vs.ProductBuildPart, vs.ProductPrivatePart);
			}
		}
		#region OnProgress Event
		private BaseLineProgressDelegate m_OnProgress;
		public event BaseLineProgressDelegate OnProgress
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnProgress = (BaseLineProgressDelegate) System.Delegate.Combine(m_OnProgress, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_OnProgress = (BaseLineProgressDelegate) System.Delegate.Remove(m_OnProgress, value);
			}
		}
		
		/// <summary>
		/// Returns false when nobody is subscribed. With several handlers, the combined delegate
		/// returns the last handler's result.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected bool raise_OnProgress(string value0,int value1)
		{
			if ((m_OnProgress != null))
			{
				return m_OnProgress(value0,value1);
			}
			return false;
		} 
		#endregion
	  
		/// <summary>
		/// The bool is marshalled as a single byte for native callers.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool FireProgressEvent(string procphase,int percent)
		{
			// Copies the delegate to a local first, so an unsubscribe between the null check and
			// the call cannot null the field.
			BaseLineProgressDelegate epplusEvent = this.m_OnProgress;
			return epplusEvent != null && epplusEvent(procphase, percent);
		}
		
		#region OnSetPositionInfo Event
		private SetPositionInfoDelegate m_OnSetPositionInfo;
		public event SetPositionInfoDelegate OnSetPositionInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnSetPositionInfo = (SetPositionInfoDelegate) System.Delegate.Combine(m_OnSetPositionInfo, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_OnSetPositionInfo = (SetPositionInfoDelegate) System.Delegate.Remove(m_OnSetPositionInfo, value);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnSetPositionInfo(PointOccupationInfo value0)
		{
			if ((m_OnSetPositionInfo != null))
			{
				m_OnSetPositionInfo(value0);
			}
		} 
		#endregion
	  
		/// <summary>
		/// Uses the same local-copy pattern as FireProgressEvent and does nothing when there are no
		/// subscribers.
		/// </summary>
		public void FireSetPosInfoEvent(PointOccupationInfo ptInfo)
		{
			SetPositionInfoDelegate epplusEvent = this.m_OnSetPositionInfo;
			if ((epplusEvent != null))
			{
				epplusEvent(ptInfo);
			}
		}
	}
	#endregion
}
