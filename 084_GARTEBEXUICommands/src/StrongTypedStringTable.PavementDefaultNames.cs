/*
 * Exposes localized default texts as static read-only string properties, each of which performs
 * one lookup through the class's ResourceManager. The key for a lookup is whatever d.daw returns
 * when given an empty string and that property's own number, and the culture is taken from
 * resourceCulture. Nothing is cached in these members: every read calls GetString again, so the
 * result follows the state of ResourceManager and resourceCulture at the moment of access.
 */
namespace GARTEBEX.UI.Commands
{
    using System.Resources;

    public partial class StrongTypedStringTable
    {
        /// <summary>
        /// Sits in a partial class, so it compiles into one StrongTypedStringTable with the class's
        /// other members, and its name must not clash with any of them; because it is static,
        /// ResourceManager and resourceCulture must be static as well for this getter to compile.
        /// </summary>
        public static string FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavement
        {
            get
            {
                // GetString returns null rather than throwing when no resource with this name is
                // found for the culture or any of its fallback cultures.
                return ResourceManager.GetString(d.daw("", 58330), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementCement
        {
            get
            {
                // If resourceCulture is null, GetString falls back to
                // CultureInfo.CurrentUICulture, so the text then follows the calling thread's UI
                // language.
                return ResourceManager.GetString(d.daw("", 63155), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementHeatedStabilization
        {
            get
            {
                // Each getter here passes a different number to d.daw, and that number is the only
                // thing that distinguishes one lookup from another in this file.
                return ResourceManager.GetString(d.daw("", 60436), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementParticle
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63406), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementBeseline
        {
            get
            {
                // A caller that stores the returned string keeps the text for the culture in
                // effect when it was read; a later change to resourceCulture only affects
                // subsequent reads of the property.
                return ResourceManager.GetString(d.daw("", 61092), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementCementBaseCourse
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59666), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementHeatedStabilization
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60064), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementParticleBaseCourse
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 62149), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementSubBase
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60238), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementSurfaceCourse
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 57582), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementAsphaltInterlayer
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63461), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementCement
        {
            get
            {
                // If the value stored under this key is not a string, GetString throws
                // InvalidOperationException instead of returning it, so the entry must be stored
                // as a string resource.
                return ResourceManager.GetString(d.daw("", 61954), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementParticale
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60690), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlab
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 62491), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabAsphaltInterlayer
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60020), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabCement
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60648), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabParticle
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58841), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabSubbase
        {
            get
            {
                // When no usable resource set can be located at all, including the neutral one,
                // GetString throws MissingManifestResourceException instead of returning null.
                return ResourceManager.GetString(d.daw("", 60212), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementSlab
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 57441), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementSubbase
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 61659), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementBaseline
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60460), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementCementBaseCourse
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58807), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementHeatedStabilization
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 61349), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementParticleBaseCourse
        {
            get
            {
                // Each access repeats the full lookup, so code that reads this value inside a loop
                // pays for a resource lookup on every iteration.
                return ResourceManager.GetString(d.daw("", 60828), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementSubBase
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59454), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementSurfaceCourse
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58196), resourceCulture);
            }
        }

        public static string FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementBaseline
        {
            get
            {
                // Like the other getters here, this one hands the GetString result to its caller
                // unchanged: a null is not replaced with any fallback text, and exceptions are not
                // caught.
                return ResourceManager.GetString(d.daw("", 59479), resourceCulture);
            }
        }
    }
}
