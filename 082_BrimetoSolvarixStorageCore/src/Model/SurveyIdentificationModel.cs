/*
 * Identifies a survey by a Guid and an EPSG name, plus a flag and a string for Android projects.
 */
using System;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class SurveyIdentificationModel
    {
        public Guid SurveyId { get; set; }
        public string EpsgName { get; set; }
        public bool IsAndroidProject { get; set; }
        public string AndroidString { get; set; }
    }
}
