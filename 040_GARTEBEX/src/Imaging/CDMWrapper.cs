/*
 * Declares the enums for the imaging wrapper's result codes, blending modes, keypoint matching
 * algorithms and log levels.
 */
namespace GARTEBEX.Imaging
{
	public enum CDMErr
	{
		/// <summary>
		/// Success is 1, not 0, so the error codes count up from 2 and a zero value matches no
		/// member.
		/// </summary>
		CDMErr_OK = 1,
		CDMErr_General_Error,
		CDMErr_Could_Not_Open_CDF,
		CDMErr_CDF_Version_Incorrect,
		CDMErr_CDF_Corrupted_Due_To_Incorrect_Size,
		CDMErr_CDF_Corrupted_Due_To_Internal_Corruption,
		CDMErr_CDF_Could_Not_Serialize,
		CDMErr_Predictor_File_Not_Found,
		CDMErr_Predictor_Version_Incorrect,
		CDMErr_Inconsistent_Image_Dimensions,
		CDMErr_Failed_Due_To_NULL_Input,
		CDMErr_Invalid_Image_Size,
		CDMErr_Unsupported_Image_Format,
		CDMErr_Could_Not_Load_Image,
		CDMErr_Library_Not_Initialized,
		CDMErr_Function_Timed_Out
	}

	public enum BlendingTypeWrapper
	{
		NoBlending = 0,
		FeatherBlending,
		/// <summary>
		/// Has the value 2, which OPENGL_MULTIBANDBLEND shares, so a test on either name matches
		/// both.
		/// </summary>
		MultibandBlending,
		// The name the stitching settings use for multiband blending.
		OPENGL_MULTIBANDBLEND = MultibandBlending
	}

	public enum KeypointMatchingAlgorithmWrapper
	{
		AKAZE = 0,
		DenseOpticalFlow,
	}

	public enum LogLevelW
	{
		Timing, //1st in priority
		Debug,
		Info,
		Warn,
		Error,  //last in priority
	}
}
