/*
 * Implements an interactive command that splits an editable linestring into consecutive pieces,
 * either a given number of equal pieces or pieces of a given length. Execute takes a valid line
 * from the current selection or prompts for one, highlights it, and then asks for a count or a
 * length. That input loop switches between count and length prompts whenever the user picks the
 * other mode keyword. Execute then passes an action to the platform observer; the action calls
 * DoDivide, reports the result and collects the new serial numbers. Keyword groups start from
 * values saved in command settings, and a subscription to entity deletion cancels the prompt if
 * the target line is deleted mid-command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Reactive.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI.Interact;
using Brimeto.Sdk.UI.Commands.CommandLine.QuoteStakeReport;
using Brimeto.Sdk.UI.Commands.Coordinates;
using Brimeto.Sdk.UI.Commands.EarthworkVolumeBalancing;
using Brimeto.Sdk.UI.Commands.Settings;
using Brimeto.Sdk.UI.Commands.VerticalAlignment;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Core;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Calculation;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.License;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.Utility;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{

    /// <summary>
    /// Command-line command that divides a line, exposing both the command metadata and the license
    /// features it requires.
    /// </summary>
    public class DivideLine : ICommandLineCommand, ILicense
    {
        #region Constants
        /// <summary>
        /// Each keyword's value is also the string that is stored in, and read back from, command
        /// settings.
        /// </summary>
        const string KEYWORD_TARGET_LINE = "Line";
        const string KEYWORD_TARGET_SEGMENT = "Segment";
        const string KEYWORD_DIVIDE_MODE_NUMBER = "Number";
        const string KEYWORD_DIVIDE_MODE_LENGTH = "Length";
        const string KEYWORD_LENGTH_TYPE_2D = "2D";
        const string KEYWORD_LENGTH_TYPE_3D = "3D";

        /// <summary>
        /// Command settings keys used to remember the last target type, divide mode, length type,
        /// count and length between runs.
        /// </summary>
        const string CONSTANT_TARGET_TYPE = "CommandDivideLines_Constant_TargetType";
        const string CONSTANT_DIVIDED_MODE = "CommandDivideLines_Constant_DivideMode";
        const string CONSTANT_LENGTH_TYPE = "CommandDivideLines_Constant_LengthType";
        const string CONSTANT_NUMBER = "CommandDivideLines_Constant_Number";
        const string CONSTANT_LENGTH = "CommandDivideLines_Constant_Length";

        /// <summary>
        /// Upper bound on the number of pieces; both the count filter and the length filter reject
        /// input that would produce more than this.
        /// </summary>
        public const int ToleranceNumberToDivide = 2000;
        #endregion

        #region Commands

        /// <summary>
        /// Gets the ImageName property from Sdk
        /// </summary>
        public string ImageName => "BmpArcLineDivide";

        /// <summary>
        /// Gets the Key property from Sdk
        /// </summary>
        public string Key => "CommandDivideLines";

        /// <summary>
        /// Gets the command name
        /// </summary>
        public string CommandName => StringTable.CommandLine_DivideLine_CommandName;

        /// <summary>
        /// Executes the Sdk command.
        /// </summary>
        /// <param name="platform">The platform that launches this command.</param>
        /// <param name="observer">The observer that will be notified of actions to be done in the platform</param>
        /// <returns>array of serial numbers for newly created object</returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Without an assumed project there is nowhere to replace features, so the command
            // stops before any prompt and returns null rather than an empty array.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.DivideLine_Execute_Project_required_to_divide_lines);
                return null;
            }
            IProject _project = platform.ClientSupport.InputSettings.AssumedProject;
            // Filled only inside the action handed to the observer, so the returned array holds
            // serials only if that action has already run.
            List<uint> _createdObjectSerials = new List<uint>();
            // Holds the unsubscribe delegate for the deletion subscription so the finally block
            // can release it on every exit path.
            Action _disposeAction = null;

            try
            {
                (ISnapIn _lineToDivide, Point3D _clickLocation) _targetLinestringReturnData;
                // Stays undefined when the line comes from the preselection, so in that case the
                // whole line is selected rather than one segment highlighted.
                Point3D _clickLocation = Point3D.Undefined;

                KeywordGroup _targetTypeKeywords = GetTargetTypeKeywords(platform.ClientSupport.CommandSettings);
                // A single valid line already in the global selection is used directly and skips
                // the pick prompt.
                ISnapIn _lineToDivide = CommandHelper.GetSingleLineByEntities(platform.ClientSupport.GlobalSelection.SelectedMembers, IsValidTargetLine);

                //Get TargetLinestring
                if (_lineToDivide == null)
                {
                    _targetLinestringReturnData = await GetTargetLinestringReturnData(platform, _targetTypeKeywords);
                    _lineToDivide = _targetLinestringReturnData._lineToDivide;
                    _clickLocation = _targetLinestringReturnData._clickLocation;

                }
                else
                {
                    // A preselected line is always divided as a whole, so the target type is
                    // forced to Line regardless of the saved setting.
                    _targetTypeKeywords.SetCurrentKeyword(KEYWORD_TARGET_LINE);
                }

                // Null here means the pick prompt was cancelled or the command stopped running.
                if (_lineToDivide == null)
                {
                    return _createdObjectSerials.ToArray();
                }

                //Set Preselection
                platform.ClientSupport.GlobalSelection.ClearSelection();
                // Falls back to selecting the whole line when no segment was picked, or when the
                // picked element is a smooth curve (CheckClickLocation returns false); otherwise
                // only the picked segment is highlighted.
                if (_clickLocation.IsUndefined || CheckClickLocation(_lineToDivide, _clickLocation) == false)
                {
                    platform.ClientSupport.GlobalSelection.SetSelection(_lineToDivide.SerialNumber);
                }
                else
                {
                    ShowHighlight(platform, _lineToDivide, _clickLocation);
                }

                // Add an action to dispose event
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    // If the target line is deleted by something else while the prompts are open,
                    // the pending input is cancelled so the command does not go on to divide a
                    // deleted entity.
                    _disposeAction += platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(entityEventArgs =>
                    {
                        if (_lineToDivide != null && entityEventArgs.EntitySerialNumber == _lineToDivide.SerialNumber)
                        {
                            platform.CancelCurrentInput();
                        }
                    }).Dispose;
                }

                KeywordGroup divideModeKeywords = GetDivideModeKeywords(platform.ClientSupport.CommandSettings);
                KeywordGroup lengthTypeKeywords = GetLengthTypeKeywords(platform.ClientSupport.CommandSettings);

                //Get Number or Length Input
                var numOfDivideAndDivideLength = await GetNumOfDivideAndDivideLength(platform, _lineToDivide, divideModeKeywords, lengthTypeKeywords);

                // In Number mode both values are set, with the length derived from the count; in
                // Length mode the count stays 0.
                int _numOfDivide = numOfDivideAndDivideLength.numberOfDivide;
                double _divideLength = numOfDivideAndDivideLength.divideLength;

                // Stops when neither a usable count (at least 2) nor a usable length (at least
                // 0.0254) came back, which covers cancellation from either prompt.
                if ((_numOfDivide < 2) && ((double.IsNaN(_divideLength)) || (_divideLength < 0.0254)))
                {
                    return _createdObjectSerials.ToArray();
                }

                observer.OnNext(() =>
                {
                    // DoDivide always receives a length, even in Number mode, where
                    // GetNumOfDivideAndDivideLength has already turned the count into a length.
                    var divideLineSerials = DoDivide(platform.ClientSupport.InputSettings.AssumedProject, _lineToDivide as Linestring, _divideLength, CommandHelper.IsMachineEntity(_lineToDivide)).Cast<ISnapIn>().Select(x => x.SerialNumber).ToArray();
                    // The count shown in the message is either the user's count or the integer
                    // line length divided by the integer piece length; for example a 10.7 line cut
                    // into 3.2 pieces reports 10 / 3 = 3.
                    int divideNumber = divideModeKeywords.CurrentKeyword.Value.Equals(KEYWORD_DIVIDE_MODE_NUMBER) ? _numOfDivide : (int)(_lineToDivide as IPolyseg).ComputePolySeg().Length() / (int)_divideLength;

                    //update events and selection
                    if (divideLineSerials.Length > 0)
                    {
                        // Selection and serial collection happen only when DoDivide produced at
                        // least one piece.
                        platform.ClientSupport.ModelEvents.FireInformationMessage(_lineToDivide, divideLineSerials, MessageHelpers.DivideLine(divideNumber, _divideLength, _lineToDivide));
                        platform.ClientSupport.GlobalSelection.SetSelection(_lineToDivide.SerialNumber);
                        foreach (uint serialNum in divideLineSerials)
                        {
                            _createdObjectSerials.EnsureAdded(serialNum);
                        }
                    }
                });

                return _createdObjectSerials.ToArray();
            }
            catch (Exception)
            {
                // Any exception ends the command quietly, returning whatever serials had been
                // collected so far.
                return _createdObjectSerials.ToArray();
            }
            finally
            {
                // Runs on every exit, including the early returns, so the deletion subscription
                // never outlives the command.
                _disposeAction?.Invoke();
            }
        }

        /// <summary>
        /// Builds the toggle group Line/Segment and selects the saved target type, defaulting to
        /// Line.
        /// </summary>
        static KeywordGroup GetTargetTypeKeywords(ICommandSettings settings)
        {
            IKeyword[] keywords = new[]
            {
                new Keyword(KEYWORD_TARGET_LINE, KEYWORD_TARGET_LINE, StringTable.CommandLine_DivideLine_KeywordCaption_TargetType_Line),
                new Keyword(KEYWORD_TARGET_SEGMENT, KEYWORD_TARGET_SEGMENT, StringTable.CommandLine_DivideLine_KeywordCaption_TargetType_Segment)
            };
            KeywordGroup targetTypes = new KeywordGroup(keywords, StringTable.CommandLine_DivideLine_KeywordGroupCaption_TargetType, isToggleGroup: true);

            string targetType = settings.GetString(CONSTANT_TARGET_TYPE, KEYWORD_TARGET_LINE);
            // The saved string is looked up in the group, so a stored value must match one of the
            // keyword values above.
            targetTypes.CurrentKeyword = targetTypes.Get(targetType);
            return targetTypes;
        }

        /// <summary>
        /// Builds the toggle group Number/Length and selects the saved mode, defaulting to Number.
        /// </summary>
        static KeywordGroup GetDivideModeKeywords(ICommandSettings settings)
        {
            IKeyword[] keywords = new[]
            {
                new Keyword(KEYWORD_DIVIDE_MODE_NUMBER, KEYWORD_DIVIDE_MODE_NUMBER, StringTable.CommandLine_DivideLine_KeywordCaption_DivideMode_Number),
                new Keyword(KEYWORD_DIVIDE_MODE_LENGTH, KEYWORD_DIVIDE_MODE_LENGTH, StringTable.CommandLine_DivideLine_KeywordCaption_DivideMode_Length)
            };
            KeywordGroup divideModes = new KeywordGroup(keywords, StringTable.CommandLine_DivideLine_KeywordGroupCaption_DivideMode, isToggleGroup: true);

            string divideMode = settings.GetString(CONSTANT_DIVIDED_MODE, KEYWORD_DIVIDE_MODE_NUMBER);
            divideModes.CurrentKeyword = divideModes.Get(divideMode);
            return divideModes;
        }

        /// <summary>
        /// Builds the toggle group 2D/3D and selects the saved length type, defaulting to 2D.
        /// </summary>
        static KeywordGroup GetLengthTypeKeywords(ICommandSettings settings)
        {
            IKeyword[] keywords = new[]
            {
                new Keyword(KEYWORD_LENGTH_TYPE_2D, KEYWORD_LENGTH_TYPE_2D, StringTable.CommandLine_DivideLine_KeywordCaption_LengthType_2D),
                new Keyword(KEYWORD_LENGTH_TYPE_3D, KEYWORD_LENGTH_TYPE_3D, StringTable.CommandLine_DivideLine_KeywordCaption_LengthType_3D)
            };
            KeywordGroup lengthTypes = new KeywordGroup(keywords, StringTable.CommandLine_DivideLine_KeywordGroupCaption_LengthType, isToggleGroup: true);

            string lengthType = settings.GetString(CONSTANT_LENGTH_TYPE, KEYWORD_LENGTH_TYPE_2D);
            lengthTypes.CurrentKeyword = lengthTypes.Get(lengthType);
            return lengthTypes;
        }

        /// <summary>
        /// Writes the current keyword choices back to command settings, storing the count when it
        /// is non-zero and otherwise the length, so only one of the two defaults is updated per
        /// call.
        /// </summary>
        static void SetCommandSettings(ICommandSettings settings, KeywordGroup targetTypes, KeywordGroup divideModes, KeywordGroup lengthTypes, int numOfDivide, double divideLength)
        {
            settings.SetString(CONSTANT_TARGET_TYPE, targetTypes.CurrentKeyword.Value);
            settings.SetString(CONSTANT_DIVIDED_MODE, divideModes.CurrentKeyword.Value);
            settings.SetString(CONSTANT_LENGTH_TYPE, lengthTypes.CurrentKeyword.Value);
            if (numOfDivide != 0)
            {
                settings.SetInt32(CONSTANT_NUMBER, numOfDivide);
            }
            else
            {
                settings.SetDouble(CONSTANT_LENGTH, divideLength);
            }
        }

        /// <summary>
        /// Gets the target linestring or keyword
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="targetTypes"></param>
        /// <returns></returns>
        static async Task<(ISnapIn, Point3D)> GetTargetLinestringReturnData(ICommandLineCommandPlatform platform, KeywordGroup targetTypes)
        {
            // Prompts repeatedly until an entity is accepted, the prompt is cancelled, or the
            // command stops; picking a target-type keyword only changes the prompt text and loops
            // again.
            ISnapIn lineToDivide = null;
            Point3D clickLocation = Point3D.Undefined;

            while (platform.CommandRunning)
            {
                // The prompt wording follows the current target type and is recomputed on every
                // pass, so a toggled keyword shows up on the next prompt.
                string targetPromptMessage = targetTypes.CurrentKeyword.Value.Equals(KEYWORD_TARGET_LINE) ? StringTable.CommandLine_DivideLine_Prompt_SelectLine : StringTable.CommandLine_DivideLine_Prompt_SelectSegment;

                // Reset on each pass so a pick point from an earlier, rejected attempt is never
                // returned.
                clickLocation = Point3D.Undefined;

                IPlatformResponse<ISnapIn, ISelectEntityControl> editResponse = await platform.GetEntityOrKeyword(
                    targetPromptMessage,
                    keywords: new[] { targetTypes },
                    configureInputaction: control =>
                    {
                        // Only these types are offered for picking; IsValidTargetLine then rejects
                        // the ones that still cannot be divided, such as boundaries.
                        control.AddTypeFilter(typeof(Linestring));
                        control.AddTypeFilter(typeof(ILinestringModifier));
                        control.AddTypeFilter(typeof(Boundary));
                    },
                    validateInputFunc: control =>
                    {
                        if (control.Entity == null)
                        {
                            return false;
                        }

                        if (!IsValidTargetLine(control.Entity))
                        {
                            platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_CannotDivide);
                            return false;
                        }

                        //Get the pick point
                        if (control.PickPointProjected.IsUndefined == false)
                        {
                            // The pick point is kept only in Segment mode, because it is later
                            // used to highlight the picked segment; in Line mode it stays
                            // undefined.
                            if (targetTypes.CurrentKeyword.Value.Equals(KEYWORD_TARGET_LINE) == false)
                            {
                                clickLocation = control.PickPointProjected;
                            }
                        }

                        return true;
                    });

                if (editResponse.Status == PlatformResponseStatus.Cancelled)
                {
                    return (null, Point3D.Undefined);
                }


                if (editResponse.Status == PlatformResponseStatus.Value)
                {
                    return (editResponse.Value, clickLocation);
                }

                if (editResponse.Status == PlatformResponseStatus.Keyword)
                {
                    // A keyword outside the group is reported and the loop prompts again.
                    if (targetTypes.SetCurrentKeyword(editResponse.Keyword.Value) == false)
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    // Any status other than Cancelled, Value or Keyword is treated as a platform
                    // error; Execute's catch turns it into an empty result.
                    throw new Exception(@"The platform returned an unexpected result.");
                }
            }
            // Reached when the command stopped running before a line was chosen.
            return (null, Point3D.Undefined);
        }

        /// <summary>
        /// Get the number and length to divide
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="lineToDivide"></param>
        /// <param name="divideModeKeywords"></param>
        /// <param name="lengthTypeKeywords"></param>
        /// <returns></returns>
        static async Task<(int numberOfDivide, double divideLength)> GetNumOfDivideAndDivideLength(ICommandLineCommandPlatform platform, ISnapIn lineToDivide, KeywordGroup divideModeKeywords, KeywordGroup lengthTypeKeywords)
        {
            // Saved defaults: -1 and NaN mean nothing usable was stored, and the sub-prompts then
            // offer no default.
            int defaultNumber = platform.ClientSupport.CommandSettings.GetInt32(CONSTANT_NUMBER, -1);
            double defaultLength = platform.ClientSupport.CommandSettings.GetDouble(CONSTANT_LENGTH, double.NaN);
            int numberOfDivide = 0;
            double divideLength = double.NaN;
            bool modeChanged = true;

            // modeChanged is true only when a sub-prompt returns because the user switched to the
            // other mode, so the loop re-prompts in the new mode; a value, a cancel or a stopped
            // command ends it.
            while (platform.CommandRunning && modeChanged)
            {
                // Cleared on each pass so a value from the abandoned mode never leaks into the
                // result.
                numberOfDivide = 0;
                divideLength = 0.0;

                if (divideModeKeywords.CurrentKeyword.Value.Equals(KEYWORD_DIVIDE_MODE_NUMBER))
                {
                    (numberOfDivide, modeChanged) = await GetValidNumberToDivide(platform, lineToDivide, defaultNumber, divideModeKeywords);
                }
                else
                {
                    (divideLength, modeChanged) = await GetValidDivideLength(platform, lineToDivide, defaultLength, divideModeKeywords, lengthTypeKeywords);
                }
            }

            // A count is turned into a piece length; for example a line of length 100 with a count
            // of 4 gives a piece length of 25, and a line that is not an IPolyseg gives NaN.
            if (numberOfDivide > 1)
                divideLength = ((lineToDivide as IPolyseg)?.ComputePolySeg()?.Length() ?? double.NaN) / numberOfDivide;
            return (numberOfDivide, divideLength);
        }

        /// <summary>
        /// Get the valid number to divide
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="lineToDivide"></param>
        /// <param name="defaultNumber"></param>
        /// <param name="divideModes"></param>
        /// <returns></returns>
        static async Task<(int numberToDivide, bool modeChanged)> GetValidNumberToDivide(ICommandLineCommandPlatform platform, ISnapIn lineToDivide, int defaultNumber, KeywordGroup divideModes)
        {
            string prompt = StringTable.CommandLine_DivideLine_Prompt_InputNumber;

            // Accepts a count only when it is above 1, at most ToleranceNumberToDivide and leaves
            // pieces of at least 0.0254; for example a line of length 10 with a count of 500 gives
            // 0.02 and is rejected.
            bool Filter(INumericEditControl control)
            {
                if (double.IsNaN(control.Value) || control.Value <= 1)
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidNumberToDivide);
                    return false;
                }
                if (control.Value > ToleranceNumberToDivide)
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidNumberToDivide);
                    return false;
                }

                //check the number need less a length that less 1 inch for the line
                double lineLength = (lineToDivide as IPolyseg)?.ComputePolySeg().Length() ?? 0.0;
                // The count is truncated to an integer before dividing, matching the integer value
                // the prompt returns.
                if ((lineLength / (int)control.Value) < 0.0254)
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidNumberToDivide);
                    return false;
                }
                return true;
            }

            while (platform.CommandRunning)
            {
                IPlatformResponse<int, INumericEditControl> editResponse = null;
                // The saved count is offered as a default only if it is itself a valid count above
                // 1.
                if (defaultNumber > 1)
                {
                    editResponse = await platform.GetIntegerOrDefaultIntegerOrKeyword(
                        prompt,
                        keywords: new[] { divideModes },
                        defaultInteger: defaultNumber,
                        configureInputAction: null,
                        validateInputFunc: Filter);
                }
                else
                {
                    editResponse = await platform.GetIntegerOrKeyword(
                       prompt,
                       keywordGroups: new[] { divideModes },
                       configureInputAction: null,
                       validateInputFunc: Filter);
                }

                if (editResponse.Status == PlatformResponseStatus.Cancelled)
                {
                    // Cancelling returns a count of 0, which Execute treats as no usable input.
                    return (0, false);
                }
                else if (editResponse.Status == PlatformResponseStatus.Value)
                {
                    return (editResponse.Value, false);
                }
                else if (editResponse.Status == PlatformResponseStatus.Keyword)
                {
                    // Choosing Number again while already in Number mode leaves the group
                    // unchanged and the loop simply prompts again.
                    if (divideModes.SetCurrentKeyword(editResponse.Keyword.Value))
                    {
                        if (divideModes.CurrentKeyword.Value.Equals(KEYWORD_DIVIDE_MODE_LENGTH))
                        {
                            // Signals the caller to switch to the length prompt; the count of 0 is
                            // discarded there.
                            return (0, true);
                        }
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    throw new Exception(@"The platform returned an unexpected result.");
                }
            }

            // Reached only when the command stopped running while waiting for a count.
            return (0, false);
        }

        /// <summary>
        /// Get valid divide length
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="lineToDivide"></param>
        /// <param name="defaultLength"></param>
        /// <param name="divideModes"></param>
        /// <param name="lengthTypes"></param>
        /// <returns></returns>
        static async Task<(double, bool)> GetValidDivideLength(ICommandLineCommandPlatform platform, ISnapIn lineToDivide, double defaultLength, KeywordGroup divideModes, KeywordGroup lengthTypes)
        {
            string prompt = StringTable.CommandLine_DivideLine_Prompt_InputLength;
            // Sheet view entities are offered only the mode keywords, so their length type stays
            // at whatever the saved setting selected.
            KeywordGroup[] keywordGroups = CommandHelper.IsSheetViewEntity(lineToDivide) ? new[] { divideModes } : new[] { divideModes, lengthTypes };
            void Configure(IDistanceEditControl control)
            {
                // Locks the distance input to the line's own coordinate system and registers a UCS
                // check callback for the line, so a typed or picked distance is measured in the
                // line's frame.
                control.LockedCoordinateSystem = lineToDivide.GetCoordinateSystemDefinition();
                control.SetViewUcsCheckCallback(lineToDivide as IHaveUcs, (Project)platform.ClientSupport.InputSettings.AssumedProject);
            }
            // Computed once per call and used only to decide whether the saved length can be
            // offered as a default.
            double polysegLength = (lineToDivide as IPolyseg)?.ComputePolySeg()?.Length() ?? double.NaN;

            // Accepts a length only when it is a number of at least 0.0254, is a valid distance on
            // the line when the line supports station checks, and yields at most
            // ToleranceNumberToDivide pieces; for example a line of length 100 with a length of
            // 0.04 gives 2500 pieces and is rejected.
            bool Filter(IDistanceEditControl control)
            {
                if (double.IsNaN(control.Distance))
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidLength);
                    return false;
                }
                if (control.Distance < 0.0254)
                {
                    //Length needs more than 1 inch.
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidLength);
                    return false;
                }

                double polyLength = (lineToDivide as IPolyseg).ComputePolySeg().Length();
                double divideLength = control.Distance;
                if (lengthTypes.CurrentKeyword.Equals(KEYWORD_LENGTH_TYPE_3D))
                {
                    //For 3D(Surface),divide Length needs to calculate 3D length
                    divideLength = Get2DStationByLength(lineToDivide as IPolyseg, divideLength);
                }
                // The station check applies only to lines implementing IStationComputation; others
                // skip straight to the piece-count check.
                if (lineToDivide is IStationComputation station && station.IsValidDistance(divideLength) == false)
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_LengthExceedLine);
                    return false;
                }
                if ((polyLength / divideLength) > ToleranceNumberToDivide)
                {
                    platform.WriteToConsole(StringTable.CommandLine_DivideLine_Error_InvalidLength);
                    return false;
                }
                return true;
            }

            while (platform.CommandRunning)
            {
                IPlatformResponse<double, IDistanceEditControl> editResponse = null;
                // The saved length is offered as a default only if it is a number shorter than the
                // line, so it can always produce at least one cut.
                if ((double.IsNaN(defaultLength) == false) && (defaultLength < polysegLength))
                {
                    editResponse = await platform.GetDistanceOrDefaultDistanceOrKeyword(
                        prompt,
                        keywords: keywordGroups,
                        defaultDistance: defaultLength,
                        configureInputAction: Configure,
                        validateInputFunc: Filter);
                }
                else
                {
                    editResponse = await platform.GetDistanceOrKeyword(
                        prompt,
                        keywords: keywordGroups,
                        configureInputAction: Configure,
                        validateInputFunc: Filter);
                }


                if (editResponse.Status == PlatformResponseStatus.Cancelled)
                {
                    // NaN signals cancellation; with the count still 0, Execute returns without
                    // dividing.
                    return (double.NaN, false);
                }
                else if (editResponse.Status == PlatformResponseStatus.Value)
                {
                    return (editResponse.Value, false);
                }
                else if (editResponse.Status == PlatformResponseStatus.Keyword)
                {
                    // A keyword is tried first as a divide mode and only otherwise as a length
                    // type, so both groups can share one prompt.
                    if (divideModes.SetCurrentKeyword(editResponse.Keyword.Value))
                    {
                        if (divideModes.CurrentKeyword.Value.Equals(KEYWORD_DIVIDE_MODE_NUMBER))
                        {
                            // Signals the caller to switch to the count prompt.
                            return (double.NaN, true);
                        }
                    }
                    else
                    {
                        // A 2D/3D keyword just updates the length type, and the loop prompts again
                        // with it.
                        if (lengthTypes.SetCurrentKeyword(editResponse.Keyword.Value) == false)
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        }
                    }
                }
                else
                {
                    throw new Exception(@"The platform returned an unexpected result.");
                }
            }

            // Reached only when the command stopped running while waiting for a length.
            return (double.NaN, false);
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Do divide
        /// </summary>
        /// <param name="project"></param>
        /// <param name="linestring"></param>
        /// <param name="divideLength"></param>
        /// <param name="is3DDivide"></param>
        /// <returns></returns>
        public static IPolyseg[] DoDivide(IProject project, Linestring linestring, double divideLength, bool is3DDivide)
        {
            // Cuts pieces of divideLength from the start of the line, replacing each cut piece in
            // the project, and returns all pieces in order from start to end.
            var createdObjectList = new List<IPolyseg>();

            var linelength = double.NaN;
            // For the 3D case the total comes from the vertical polyseg; if there is none or its
            // length is NaN, the plan (2D) length is used instead.
            if (is3DDivide)
            {
                var verticalPoly = linestring.ComputeVerticalPolySeg();
                linelength = (verticalPoly != null ? verticalPoly.Length() : double.NaN);
            }
            if (double.IsNaN(linelength))
            {
                linelength = linestring.ComputePolySeg().Length();
            }

            // Each pass cuts the current remainder at divideLength from its own start. For
            // example, a length of 10 with a divideLength of 3 runs at stations 3, 6 and 9, making
            // three cuts and four pieces of 3, 3, 3 and 1.
            for (var station = divideLength; station < linelength; station += divideLength)
            {
                Linestring breakLinestring = null;
                if (is3DDivide)
                {
                    // In the 3D case the cut station is derived from divideLength through
                    // Get2DStationByLength for each cut, not from the loop's station value.
                    breakLinestring = linestring.BreakAtStation(Get2DStationByLength(linestring, divideLength));
                }
                else
                {
                    breakLinestring = linestring.BreakAtStation(divideLength);
                }
                // If a cut fails, the remainder is left unchanged and the loop still advances, so
                // fewer pieces than planned may be produced.
                if (breakLinestring != null)
                {
                    // The piece returned by BreakAtStation becomes the next remainder, and the
                    // piece before it is what gets added to the result.
                    Linestring.ReplaceFeature(project, linestring, breakLinestring);
                    createdObjectList.EnsureAdded(linestring);
                    linestring = breakLinestring;
                }
            }
            // The last remainder is always included, so even an undivided line yields one entry.
            createdObjectList.EnsureAdded(linestring);

            return createdObjectList.ToArray();
        }

        /// <summary>
        /// Get target linestring by click location
        /// </summary>
        /// <param name="project"></param>
        /// <param name="lineToDivide"></param>
        /// <param name="clickLocation"></param>
        /// <param name="newLineSerials"></param>
        /// <returns></returns>
        public static Linestring GetTargetLinestring(IProject project, ISnapIn lineToDivide, Point3D clickLocation, out uint[] newLineSerials)
        {
            // Both stay NaN unless the click can be projected onto the line, in which case no
            // break around the click is made later.
            double distanceFromStartPoint = double.NaN, distanceToEndPoint = double.NaN;
            if (clickLocation.IsUndefined == false)
            {
                var polyseg = (lineToDivide as IPolyseg).ComputePolySeg();
                // Projects the click onto the line to find the segment under it.
                if (polyseg.FindPointFromPoint(clickLocation, out Segment segment, out double deviationFromPoint, out Point3D pointAtPerpendicularDistance, out double station, out Vector3D tangentAtPerpendicularDistance, out double distanceFromBeginNode, out Side side))
                {
                    // The distance to the clicked segment is the sum of the lengths of all nodes
                    // before that segment's node; for example, node lengths 5, 3 and 4 with a
                    // click on the second give a start distance of 5 and a segment length of 3.
                    distanceFromStartPoint = 0.0;
                    Node node = segment.Node;
                    foreach (Node eachNode in polyseg.Nodes())
                    {
                        // add distance node by node until we reach the same node as computed earlier
                        if (eachNode == node)
                        {
                            break;
                        }

                        distanceFromStartPoint += eachNode.Length;
                    }
                    // Holds the clicked node's own length, which is used as the second break
                    // distance measured from the first break.
                    distanceToEndPoint = node.Length;
                }
            }

            newLineSerials = new uint[0];
            List<uint> lineSerialization = new List<uint>();
            Linestring linestringToDivide = lineToDivide as Linestring;
            // A target that is not itself a Linestring is first converted through its member
            // management into a Linestring, and that new Linestring is then looked up by its
            // serial.
            if (linestringToDivide == null)
            {
                // try and get a line from the target member
                // get the member management
                lineToDivide.GetMemberManagement(out IMemberManagement memberManagement);

                if (memberManagement == null)
                {
                    // Returns null, with newLineSerials empty, when the entity has no member
                    // management or the conversion does not produce a Linestring.
                    return null;
                }

                uint serial = ComputationHelper.ConvertEntityToLinestring(project, memberManagement, lineToDivide.SerialNumber, true);
                linestringToDivide = memberManagement.Lookup(serial) as Linestring;

                if (linestringToDivide == null)
                {
                    return null;
                }
            }

            // The line actually divided, which may be the converted one, is always the first
            // serial reported.
            lineSerialization.Add(linestringToDivide.SerialNumber);

            if (double.IsNaN(distanceFromStartPoint) == false && double.IsNaN(distanceToEndPoint) == false)
            {
                linestringToDivide = BreakLinestringByClickLocation(
                    linestringToDivide,
                    distanceFromStartPoint,
                    distanceToEndPoint,
                    out var lineSerials);

                // Serials from the break are merged without duplicates into the list that starts
                // with the original line.
                if (lineSerials.Any())
                {
                    lineSerials.ForEach(serial => lineSerialization.EnsureAdded(serial));
                }
            }

            newLineSerials = lineSerialization.ToArray();
            return linestringToDivide;
        }

        /// <summary>
        /// Break linestring by click location
        /// </summary>
        /// <param name="linestring"></param>
        /// <param name="distanceFromStartPoint"></param>
        /// <param name="distanceToEndPoint"></param>
        /// <param name="lineSerialization"></param>
        /// <returns></returns>
        static Linestring BreakLinestringByClickLocation(Linestring linestring, double distanceFromStartPoint, double distanceToEndPoint, out uint[] lineSerialization)
        {
            lineSerialization = new uint[0];
            // Lines with fewer than two nodes have no inner segment to isolate, so they are
            // returned unchanged with no new serials.
            if (linestring.ComputePolySeg().Nodes().Count() < 2)
            {
                return linestring;
            }

            // Both distances zero means nothing to cut, so the line is returned unchanged.
            if ((distanceFromStartPoint == 0.0) && (distanceToEndPoint == 0.0))
            {
                return linestring;
            }

            var createdLineSerialList = new List<uint>();
            // A zero start distance means the clicked segment is the first one, so no leading cut
            // is made and the original linestring is kept.
            if (distanceFromStartPoint != 0.0)
            {
                // The piece returned by this first cut replaces the working line and is the one
                // that is split again below.
                linestring = linestring.BreakAtStation(distanceFromStartPoint);
                createdLineSerialList.Add(linestring.SerialNumber);
            }

            // The second cut is made at the clicked segment's length on the current working line,
            // so the returned linestring spans just that segment. With the earlier example of node
            // lengths 5, 3 and 4, this leaves a piece of length 3.
            if (distanceToEndPoint != 0.0)
            {
                Linestring linestringBreak2 = linestring.BreakAtStation(distanceToEndPoint);
                if (linestringBreak2 != null)
                {
                    createdLineSerialList.Add(linestringBreak2.SerialNumber);
                }
            }

            lineSerialization = createdLineSerialList.ToArray();
            return linestring;
        }

        /// <summary>
        /// Get related station when providing Slant Length
        /// </summary>
        /// <param name="polySeg"></param>
        /// <param name="givenLength"></param>
        /// <returns></returns>
        static double Get2DStationByLength(IPolyseg polySeg, double givenLength)
        {
            // Without a vertical polyseg there is nothing to convert, so the given length is
            // returned unchanged.
            var polySeg2d = polySeg.ComputeVerticalPolySeg();
            if (polySeg2d == null)
            {
                return givenLength;
            }

            // Walks consecutive points of the vertical polyseg, adding X differences while the
            // remaining length covers each whole step, and stops at the first step longer than
            // what is left.
            double slantLength = 0.0;
            var point3Ds = polySeg2d.Point3Ds();
            var preparedPoint = point3Ds.FirstOrDefault();
            foreach (var currentPoint in point3Ds)
            {
                // Skips the first point, which has no predecessor, and any point equal to the
                // previous one.
                if (preparedPoint.Equals(currentPoint))
                {
                    continue;
                }

                var horizontalStation = Math.Sqrt(((currentPoint.X - preparedPoint.X) * (currentPoint.X - preparedPoint.X))
                                                    + ((currentPoint.Y - preparedPoint.Y) * (currentPoint.Y - preparedPoint.Y)));
                var diff = Math.Abs(currentPoint.X - preparedPoint.X);
                var orientation = Math.Atan2(currentPoint.Y - preparedPoint.Y, currentPoint.X - preparedPoint.X);
                // A whole step is consumed: its X span is added and its straight-line length is
                // subtracted from what remains. For points (0,0), (3,4), (10,4) and a length of 7,
                // the first step adds 3 and leaves 2; the second step is longer than 2 and adds
                // |cos(0)·2| = 2, returning 5.
                if (horizontalStation <= givenLength)
                {
                    slantLength += diff;
                    givenLength -= horizontalStation;
                    preparedPoint = currentPoint;
                    continue;
                }

                // The last partial step adds the X component of the remaining length along that
                // step's direction.
                slantLength += Math.Abs(Math.Cos(orientation) * givenLength);
                break;
            }
            // If nothing was accumulated, for example when every step has zero X span, the
            // original length is returned instead of 0.
            return (slantLength == 0.0) ? givenLength : slantLength;
        }

        /// <summary>
        /// Whether this line is valid to divide 
        /// </summary>
        /// <param name="snapin"></param>
        /// <returns></returns>
        public static bool IsValidTargetLine(ISnapIn snapin)
        {
            // Boundaries and block references are never divisible, even though boundaries are
            // accepted by the pick filter.
            if (snapin is Boundary || snapin is Brimeto.Vce.ForeignCad.BlockReference)
            {
                return false;
            }

            Linestring linestring = snapin as Linestring;
            if (linestring != null)
            {
                // Linestrings are rejected when they are utility lines, always closed, or not
                // editable; any other linestring is accepted.
                if (linestring is Brimeto.Vce.Utility.UtilityLine || linestring.IsAlwaysClosed || linestring.Editable == false)
                {
                    return false;
                }
                return true;
            }

            ILinestringModifier lineModifier = snapin as ILinestringModifier;
            if (lineModifier != null)
            {
                // A modifier is accepted only when it reports that it can modify the linestring
                // with a plain Yes.
                return lineModifier.CanModifyLinestring() == ModificationResult.Yes;
            }

            // Any other entity type is rejected.
            return false;
        }

        /// <summary>
        /// Define the highlighting action of and begin highlighting
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="lineToDivide"></param>
        /// <param name="clickLocation"></param>
        private static bool ShowHighlight(ICommandLineCommandPlatform platform, ISnapIn lineToDivide, Point3D clickLocation)
        {
            // Registers a highlight action that draws the segment under the click in orange at
            // thickness 2; the return value is always true.
            int color = Color.Orange.ToArgb();
            int thickness = 2;

            void HighlightAction(IHighlightBag bag)
            {
                // The line and the click location are captured and recomputed on every draw, so
                // the highlight follows the line's current geometry.
                PolySeg polyseg = (lineToDivide as IPolyseg).ComputePolySeg();
                if (polyseg.FindPointFromPoint(clickLocation, out Segment segment, out double deviationFromPoint, out Point3D pointAtPerpendicularDistance, out double station, out Vector3D tangentAtPerpendicularDistance, out double distanceFromBeginNode, out Side side) == false)
                {
                    // If the click no longer projects onto the line, nothing is drawn.
                    return;
                }

                // When an OCS-to-world transform exists, points are transformed into world
                // coordinates, with an infinite or NaN Z replaced by 0 so the transform yields
                // finite points.
                Matrix4D ocsToWorld = polyseg.OCSToWorld;
                if (segment is Brimeto.Vce.Geometry.PolySeg.Segment.Line seg)
                {
                    Point3D p0 = seg.BeginPoint;
                    Point3D p1 = seg.EndPoint;
                    if (ocsToWorld != null)
                    {
                        p0.Z = (p0.Z.IsInfinityOrNaN() == true) ? 0.0 : p0.Z;
                        p1.Z = (p1.Z.IsInfinityOrNaN() == true) ? 0.0 : p1.Z;
                        Matrix4D.TransformPoint(ocsToWorld, ref p0);
                        Matrix4D.TransformPoint(ocsToWorld, ref p1);
                    }

                    bag.AddLine(p0, p1, color, thickness);
                }

                if (segment is Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc)
                {
                    // The arc is drawn around radiusPoint using points at angles 0 and 90 degrees
                    // on its radius; start and end angles are measured from radiusPoint.
                    Point3D center = arc.BeginPoint;
                    Point3D radiusPoint = arc.RadiusPoint;
                    Point3D endPoint = arc.EndPoint;
                    if (double.IsNaN(radiusPoint.Z))
                    {
                        radiusPoint.Z = center.Z;
                    }
                    double radius = arc.Radius;
                    Point3D beginArcPointAngleZero = radiusPoint + new Point3D(radius, 0.0, 0.0);
                    Point3D beginArcPointAngle90 = radiusPoint + new Point3D(0.0, radius, 0.0);
                    double startAngle, endAngle, sweepAngle;
                    startAngle = (center - radiusPoint).Angle;
                    endAngle = (endPoint - radiusPoint).Angle;

                    // For arcs that do not turn left, start and end are swapped so the drawing
                    // always proceeds in one angular direction.
                    if (arc.Side != Side.Left)
                    {
                        double tmpAngle = endAngle;
                        endAngle = startAngle;
                        startAngle = tmpAngle;
                    }
                    // Adds full turns until each angle is non-negative, so each lies in [0, 2π).
                    while (startAngle < 0.0)
                    {
                        startAngle += Math.PI * 2;
                    }
                    while (endAngle < 0.0)
                    {
                        endAngle += Math.PI * 2;
                    }
                    // Angles are handed to AddArc as fractions of a full turn; for example an end
                    // angle of π becomes 0.5.
                    sweepAngle = startAngle / (Math.PI * 2);
                    double sweeping = endAngle / (Math.PI * 2);
                    if (lineToDivide is Circle)
                    {
                        // A circle is drawn with an end fraction of 1.0, a full turn.
                        sweeping = 1.0;
                    }

                    if (ocsToWorld != null)
                    {
                        radiusPoint.Z = (radiusPoint.Z.IsInfinityOrNaN() == true) ? 0.0 : radiusPoint.Z;
                        beginArcPointAngleZero.Z = (beginArcPointAngleZero.Z.IsInfinityOrNaN() == true) ? 0.0 : beginArcPointAngleZero.Z;
                        beginArcPointAngle90.Z = (beginArcPointAngle90.Z.IsInfinityOrNaN() == true) ? 0.0 : beginArcPointAngle90.Z;
                        Matrix4D.TransformPoint(ocsToWorld, ref beginArcPointAngleZero);
                        Matrix4D.TransformPoint(ocsToWorld, ref radiusPoint);
                        Matrix4D.TransformPoint(ocsToWorld, ref beginArcPointAngle90);
                    }

                    // Adds the arc computed above to the highlight bag.
                    bag.AddArc(radiusPoint, beginArcPointAngleZero, beginArcPointAngle90, sweepAngle, sweeping, color, thickness);
                }

                bag.Draw();
            }

            platform.ClientSupport.Highlighting.SetHighlightAction(HighlightAction);
            return true;
        }

        /// <summary>
        /// Check whether the clicked element is not a smooth curve
        /// </summary>
        /// <param name="lineToDivide"></param>
        /// <param name="clickLocation"></param>
        /// <returns></returns>
        bool CheckClickLocation(ISnapIn lineToDivide, Point3D clickLocation)
        {
            // Only a Linestring can report which element was clicked; any other entity counts as
            // not checkable, and Execute then selects the whole line.
            if (lineToDivide is Linestring linestring == false)
            {
                return false;
            }

            linestring.GetClosestElement(clickLocation, out int elementIndex);
            // Returns true when the element nearest to the click is not a smooth curve.
            return (linestring.ElementAt(elementIndex, true) is ISmoothCurveElement) == false;
        }

        #endregion

        #region ILicense Implementation

        /// <summary>
        /// Static array shared by every instance and returned as-is by LicenseCodes.
        /// </summary>
        public static Feature[] LicenseFeatures =
{
                       Feature.Communication, Feature.SnapIn
        };

        public Feature[] LicenseCodes
        {
            get
            {
                return LicenseFeatures;
            }
        }
        /// <summary>
        /// Always reports a valid license, whatever the features listed.
        /// </summary>
        public bool IsLicenseValid()
        {
            return true;
        }
        #endregion

        #region  Can be programmed as needed

        public string Caption => StringTable.CommandLine_DivideLine_Caption;

        /// <summary>
        /// Help topic key used by the platform to open help for this command.
        /// </summary>
        public string HelpTopic => "Brimeto.Sdk.UI.Commands.DivideLine";

        private Action m_CommandCancelledAction;
        // Defines an action that will be invoked if the command is canceled
        public Action CommandCancelledAction { get => m_CommandCancelledAction; set => m_CommandCancelledAction = value; }
        #endregion
    }
}
