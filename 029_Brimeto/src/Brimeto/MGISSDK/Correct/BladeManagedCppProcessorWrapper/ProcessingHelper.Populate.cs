using System;

namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
	public partial class ProcessingHelper
	{
		/// <summary>
		/// Writes at most maxLength ANSI characters and a terminator; null writes an empty string.
		/// </summary>
		public static unsafe void FromString(string value, sbyte* destination, int maxLength)
		{
			// The destination must hold maxLength + 1 bytes; characters above 127 become '?'.
			int length = value == null ? 0 : Math.Min(value.Length, maxLength);
			for (int i = 0; i < length; ++i)
				destination[i] = (sbyte)(value[i] < 128 ? value[i] : '?');
			destination[length] = 0;
		}

		/// <summary>
		/// The reverse of CreatePointOccupationDefinition.
		/// </summary>
		public static unsafe void PopulatePointOccupationDefinition(PointOccupationDefinition def, nsBaselineProcessor.cPointOccupationDefinition* native)
		{
			native->mPointIdent = (int)def.mPointIdent;
			// 32 characters plus the terminator.
			FromString(def.mPointNumber, &(native->mPointNumber), 32);
			native->mGPSWeekStart = def.mGPSWeekStart;
			native->mGPSSecondsStart = def.mGPSSecondsStart;
			native->mGPSWeekEnd = def.mGPSWeekEnd;
			native->mGPSSecondsEnd = def.mGPSSecondsEnd;
			native->mBottomOfAntennaHeightOverMarker = def.mBottomOfAntennaHeightOverMarker;
		}

		/// <summary>
		/// The reverse of CreatePointOccupationResult; the mode, covariance and position are
		/// written for every status.
		/// </summary>
		public static unsafe void PopulatePointOccupationResult(PointOccupationResult result, nsBaselineProcessor.cPointOccupationResult* native)
		{
			FromString(result.mProcPhaseKey, native->mProcPhaseKey, 32);
			native->mPointOccupationStatus = MapFromPointOccupationStatus(result.mPointOccupationStatus);
			native->mPositionMode = (int)ToNativeSolutionType(result.mPositionMode);
			native->mNumParameters = result.mNumParameters;
			sbyte* key = &(native->maParameterKey);
			double* value = &(native->maParameterValue);
			// Parameter keys are packed 33 bytes apart, 32 characters plus the terminator;
			// mNumParameters is not bounded here, so it must fit the native arrays.
			for (int i = 0; i < result.mNumParameters; ++i, key += 33)
			{
				FromString(result.maParameterKey[i], key, 32);
				value[i] = result.maParameterValue[i];
			}
			float* cov = &(native->maCov);
			// The six covariance values are narrowed to float.
			for (int i = 0; i < 6; ++i)
				cov[i] = (float)result.maCov[i];
			double* position = &(native->maAppxRoverPos);
			// The bottom-of-antenna position is written into the native approximate rover
			// position.
			for (int i = 0; i < 3; ++i)
				position[i] = result.maBottomOfAntennaPosition[i];
			native->mNsatsMin = result.mNsatsMin;
			native->mNsatsMax = result.mNsatsMax;
			native->mPdopMin = result.mPdopMin;
			native->mPdopMax = result.mPdopMax;
			native->mNumEpochs = result.mNumEpochs;
			native->mNumSatObs = result.mNumSatObs;
		}

		/// <summary>
		/// Any value not listed maps to eInvalid.
		/// </summary>
		private static eProcessSolutionType ToNativeSolutionType(ProcessSolutionType type)
		{
			switch (type)
			{
				case ProcessSolutionType.Fixed:
					return eProcessSolutionType.eFixed;
				case ProcessSolutionType.Float:
					return eProcessSolutionType.eFloat;
				case ProcessSolutionType.IFlex:
					return eProcessSolutionType.eIFlex;
				case ProcessSolutionType.DGPS:
					return eProcessSolutionType.eDGPS;
				case ProcessSolutionType.Autonomous:
					return eProcessSolutionType.eAutonomous;
				default:
					return eProcessSolutionType.eInvalid;
			}
		}
	}
}
