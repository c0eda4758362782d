/*
 * Reads and writes the survey identification block, which holds a GUID, an EPSG name and a
 * platform marker string, in that order. IsAndroidProject is never written; it is derived on read
 * by comparing the marker with "Android".
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public class PdnFileWorkerSurveyIdentification
    {
        /// <summary>
        ///   AndroidString = 'Android'
        /// </summary>
        private const string ANDROID_STRING = "Android";

        /// <summary>
        ///   Read a SurveyIdentificationModel from stream
        /// </summary>
        public SurveyIdentificationModel ReadSurveyIdentification(PdnBinaryReader readStream)
        {
            var surveyIdentificationModel = new SurveyIdentificationModel();
            surveyIdentificationModel.SurveyId = readStream.ReadGuid();
            surveyIdentificationModel.EpsgName = readStream.ReadString();

            surveyIdentificationModel.AndroidString = readStream.ReadString();
            // string.Equals here is ordinal and case-sensitive, so "android" or a null marker
            // gives false.
            surveyIdentificationModel.IsAndroidProject =
                string.Equals(ANDROID_STRING, surveyIdentificationModel.AndroidString);

            return surveyIdentificationModel;
        }

        /// <summary>
        ///   Write a SurveyIdentificationModel to stream
        /// </summary>
        public void WriteSurveyIdentification(PdnBinaryWriter writeStream, SurveyIdentificationModel surveyIdentification)
        {
            // A null model is replaced by a default instance, so all three fields are still
            // written and the reader stays in step.
            if (surveyIdentification == null)
                surveyIdentification = new SurveyIdentificationModel();


            writeStream.Write(surveyIdentification.SurveyId);
            writeStream.Write(surveyIdentification.EpsgName);

            writeStream.Write(surveyIdentification.AndroidString);
        }
    }
}
