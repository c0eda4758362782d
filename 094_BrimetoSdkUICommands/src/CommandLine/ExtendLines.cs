using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Brimeto.Vce.License;



namespace Brimeto.Sdk.UI.Commands.CommandLine
{

    public class ExtendLines : ICommandLineCommand, ILicense
    {
        #region Consts
        private const string Extend_Setting_By_Bounding_Line = "CommandLineExtendLines_Constant_Method";
        private const string Extend_Used_Distance = "CommandLineExtendLines_Constant_Distance";
        #endregion

        #region properties
        /// <summary>
        /// The name that appears in the drop down list with other commands in the app
        /// </summary>
        public string ImageName
        {
            get
            {
                return "CommandLine_ExtendLines_ImageName";
            }
        }

        /// <summary>
        /// The unique key to identify the command.  This key is required in the powerscript programable commands
        /// </summary>
        public string Key
        {
            get
            {
                return "CommandLine_ExtendLines_Key";
            }
        }

        /// <summary>
        /// The name shown from within the app when referring to the drop down list of available commands
        /// </summary>
        public string CommandName
        {
            get
            {
                return StringTable.CommandLine_ExtendLines_CommandName;
            }
        }

        /// <summary>
        /// Used when the port needs to use a long running command line command and knows how to cancel the command.
        /// The system uses Actions and Funcs so that the port code does not need to worry about the correct thread
        /// context to run the command.  The port code must assign a function that will execute the port defined 
        /// cancel code.
        /// </summary>
        private Action cancelTask;

        /// <summary>
        /// The caption used in the Command Line UX
        /// </summary>
        public string Caption
        {
            get
            {
                return StringTable.CommandLine_ExtendLines_Caption;
            }
        }

        /// <summary>
        /// The help topic is a key that the port can use to launch a help dialog or more
        /// page in the UX
        /// </summary>
        public string HelpTopic
        {
            get
            {
                return "CommandLine_ExtendLines_HelpTopic";
            }
        }

        /// <summary>
        /// The Port use this to assign a function that can be called to cancel the long running
        /// command.  This function sets the cancelTask to indicate a cancel is in process.  The
        /// long running process should check this property to cancel the operation.
        /// </summary>
        public Action CommandCancelledAction
        {
            get
            {
                return cancelTask;
            }

            set
            {
                cancelTask = value;
            }
        }
        #endregion

        #region ExtendLines

        /// <summary>
        /// Execute this Comand Line Command
        /// </summary>
        /// <param name="platform">interface in which this command would be ran under.</param>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            var cp = platform;
            if (cp.ClientSupport.InputSettings.AssumedProject == null)
            {
                cp.WriteToConsole(StringTable.ExtendLine_Execute_Project_required_to_extend_lines_);
                return null;
            }
            // Get the created object serials.
            var createdObjectSerials = new List<uint>();
            // Get trim extend input data.
            var trimExtendInputData = new TrimExtendInputData();
            var byBoundingLine = cp.ClientSupport.CommandSettings.GetBoolean(Extend_Setting_By_Bounding_Line, false);
            trimExtendInputData.ByBoundingLine = byBoundingLine;
            var usedDistance = cp.ClientSupport.CommandSettings.GetDouble(Extend_Used_Distance, 0.0);
            trimExtendInputData.UsedDistance = usedDistance;
            try
            {
                while (cp.CommandRunning)
                {
                    trimExtendInputData = await TrimExtendCommandHelper.CreateTrimExtendInputDatas(cp, trimExtendInputData, false);

                    if (trimExtendInputData == null || !trimExtendInputData.Any())
                    {
                        break;
                    }

                    observer.OnNext(() =>
                    {
                        // Do not use the function in the common DoTrimExtendingObjectSingly. Because the extending 
                        // line will soon be removed after the command end. It not need to unshade ithe extending
                        // line after moving.
                        var createdSerials = TrimExtendCommandHelper.DoTrimExtend(cp, trimExtendInputData, "CommandLine_ExtendLines_Name", StringTable.CommandLine_ExtendLines_Instruction);
                        foreach (var serial in createdSerials)
                        {
                            if (!createdObjectSerials.Contains(serial))
                            {
                                createdObjectSerials.Add(serial);
                            }
                        }
                    });
                }
            }
            finally
            {
                TrimExtendCommandHelper.HideHighLight(cp);
            }
            return createdObjectSerials.ToArray();
        }

        #endregion


        #region ILicense Members

        /// <summary>
        /// ExtendLines License Features.
        /// </summary>
        public static Feature[] LicenseFeatures = new Feature[] { Feature.CoordinateBase, Feature.BIMDesignBase };

        /// <summary>
        /// Gets LicenseCodes property.
        /// </summary>
        public Feature[] LicenseCodes
        {
            get { return LicenseFeatures; }
        }

        /// <summary>
        /// Determines whether is license valid.
        /// </summary>
        /// <returns></returns>
        public bool IsLicenseValid()
        {
            return true;
        }

        #endregion
    }
}
