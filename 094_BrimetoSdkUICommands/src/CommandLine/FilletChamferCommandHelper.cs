/*
 * Helpers shared by the fillet and chamfer command-line commands: they prompt for the first and
 * second line, validate each pick, and record what was picked. SelectTargetLine fills an
 * InputDataBase object in steps. It accepts only polyline-segment entities and checks each one
 * with FilletChamferCommonCalculator. Once it has checked the pair, it stores the entity, its
 * serial number and the picked point. It then redraws the highlight through UpdateHighlight. The
 * first line must be selected before the second on the same InputDataBase, because the second pick
 * is locked to the coordinate system and compared with the point saved from the first.
 * InputDataBase also keeps the trim and target-type keyword choices and saves them to the command
 * settings.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Vce.Client;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    internal static class FilletChamferCommandHelper
    {
        private const string KeywordValue_Trim = "trim";
        private const string KeywordValue_Segment = "segment";
        private const string KeywordValue_EntireLine = "entireLine";
        /// <summary>
        /// Command-settings keys under which LoadSettings and SaveSettings keep the trim mode and
        /// the target type between runs.
        /// </summary>
        private const string KeywordKey_TrimOrExtendMode = "CommandLineFillet_Constant_Trimmode";
        private const string KeywordKey_TargetType = "CommandLineFillet_Constant_TargetType";
        // The chamfer method modes as kept in the command settings (the chamfer's keyword values).
        internal const string CommandSettingsMethodModeOneDistance = "oneDist";
        internal const string CommandSettingsMethodModeTwoDistances = "twoDists";
        internal const string CommandSettingsMethodModeDistanceWithAngle = "distAngle";

        /// <summary>
        /// ロードしたプロジェクトファイル内でラインのハイライトを実行する。（非同期）
        /// <para>フィレット・面取りのコマンドにおいて、プロジェクトファイル内のラインを選択する動作を共通化している。</para>
        /// </summary>
        /// <param name="platform">コマンドプラットフォームインスタンス</param>
        /// <param name="inputData">入力情報</param>
        /// <param name="funcHighlightAction">Func&lt;InputDataBase, Action&lt;IProject, IHighlightBag, Color, Color&gt;&gt;型のコールバックメソッド</param>
        /// <param name="lineNumber">処理対象ラインの番号（1or2）※フィレット/面取りの計算メソッド上、第一ラインを1、第二ラインを２で受け取る必要がある</param>
        /// <param name="doChamfer">面取り計算の有無（FilletChamferCaculator.ValidateEntityへ渡すパラメータとして用いる。）</param>
        /// <returns>ラインの選択が完了した場合にTrueを返す</returns>
        public static async Task<bool> SelectTargetLine(
            ICommandLineCommandPlatform platform,
            InputDataBase inputData,
            Func<InputDataBase, Action<IProject, IHighlightBag, Color, Color>> funcHighlightAction,
            int lineNumber,
            bool doChamfer = false)
        {
            // Configures each selection prompt. LockedCSD is only filled when a first-line pick
            // passes validateEntity, so a second-line prompt depends on an earlier successful
            // first-line call with the same inputData.
            Action<ISelectEntityControl> setupControl = (ISelectEntityControl c) =>
            {
                c.AddTypeFilter(typeof(IPolyseg));
                if (lineNumber == 2)
                {
                    /* 2ライン選択時、選択済みの１ラインと同じ座標系であることを保証するため、
                     * １ラインの座標系に固定する。 */
                    c.LockedCoordinateSystem = inputData.LockedCSD;
                }
            };

            // Decides whether the entity under the cursor is accepted; returning false rejects the
            // pick and the prompt continues. The picked point and coordinate system are stored
            // only after every check passes, so a rejected pick leaves inputData unchanged. Error
            // text reaches the user through the callbacks, which write to the console.
            Func<ISelectEntityControl, bool> validateEntity = (ISelectEntityControl c) =>
            {
                // Any lineNumber other than 1 is treated as the second line, both here and in the
                // rest of the method.
                var causeOfError = (lineNumber == 1)
                                   ? FilletChamferCommonCalculator.CauseOfError.CauseOfError_Line1
                                   : FilletChamferCommonCalculator.CauseOfError.CauseOfError_Line2;

                // Per-entity check against the assumed project. doChamfer and the current
                // target-type mode change what it accepts.
                if (!FilletChamferCommonCalculator.ValidateEntity(platform.ClientSupport.InputSettings.AssumedProject,
                                                                  c.Entity,
                                                                  c.PickPointEntityUcs,
                                                                  causeOfError,
                                                                  (FilletChamferCommonCalculator.ValidationArgs arg) =>
                                                                  {
                                                                      platform.WriteToConsole(arg.ErrorMessage);
                                                                  },
                                                                  doChamfer,
                                                                  inputData.IsEntireLineMode))
                {
                    return false;
                }
                if (lineNumber == 2)
                {
                    // Pair check for the second line: it compares the candidate and its picked
                    // point with Line1 and PickedPointOnLine1, which earlier first-line calls
                    // stored.
                    if (!FilletChamferCommonCalculator.ValidateEntities((FilletChamferCommonCalculator.ValidationArgs arg) =>
                                                                        {
                                                                            platform.WriteToConsole(arg.ErrorMessage);
                                                                        },
                                                                        inputData.Line1,
                                                                        c.Entity,
                                                                        inputData.PickedPointOnLine1,
                                                                        c.PickPointEntityUcs,
                                                                        inputData.IsEntireLineMode))
                    {
                        return false;
                    }
                }
                // 選択したラインが所属する座標系を２ラインの座標系に記憶する
                if (lineNumber == 1)
                {
                    // Only the first line sets the lock; the second-line prompt reads it in
                    // setupControl.
                    inputData.LockedCSD = ISnapInHelpers.GetCoordinateSystemDefinition(c.Entity);
                }
                if (lineNumber == 1)
                {
                    inputData.PickedPointOnLine1 = c.PickPointEntityUcs;
                }
                else
                {
                    inputData.PickedPointOnLine2 = c.PickPointEntityUcs;
                }
                return true;
            };

            // Prompts again after every keyword answer, so the user can change the target type and
            // then pick. The loop returns true once a line is picked and false on cancel or when
            // the command stops running.
            while (platform.CommandRunning)
            {
                var msg = string.Empty;
                // The prompt text depends on both the target-type mode and which line is
                // requested, which gives four possible prompts.
                if (!inputData.IsEntireLineMode) 
                {
                    msg = lineNumber == 1
                            ? StringTable.CommandLine_FilletChamfer_Prompt_SpecifyLine1
                            : StringTable.CommandLine_FilletChamfer_Prompt_SpecifyLine2;
                }
                else
                {
                    msg = lineNumber == 1
                            ? StringTable.CommandLine_FilletChamfer_Prompt_SpecifyEntireLine1
                            : StringTable.CommandLine_FilletChamfer_Prompt_SpecifyEntireLine2;
                }

                IPlatformResponse<ISnapIn, ISelectEntityControl> ret = null;
                // Only the first-line prompt offers the target-type keywords. The mode therefore
                // can't change between the two picks, and both lines are checked under the same
                // mode.
                if (lineNumber == 1)
                {
                    ret = await platform.GetEntityOrKeyword(
                                msg,
                                inputData.TargetTypeKeyword.ToArray(),
                                null,
                                setupControl,
                                validateEntity);
                }
                else
                {
                    ret = await platform.GetEntity(
                            msg,
                            setupControl,
                            validateEntity);
                }

                if (ret.Status == ResponseStatus.Cancel)
                {
                    return false;
                }

                if (ret.Status == ResponseStatus.Keyword)
                {
                    // A keyword that the group doesn't accept prints an error. Either way the loop
                    // then prompts again, using whatever mode is now current.
                    var isA = inputData.TargetTypeKeyword.SetCurrentKeyword(ret.Keyword.Value);
                    if (!isA)
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else if(ret.Status == ResponseStatus.Value)
                {
                    // The entity itself comes from the response, while its picked point was
                    // already saved during validation. Both sets of fields belong to the same line
                    // once this branch runs.
                    if (lineNumber == 1)
                    {
                        inputData.Line1 = ret.Value;
                        inputData.SerialNumberOfSelectedLine1 = ret.Value.SerialNumber;
                    }
                    else
                    {
                        inputData.Line2 = ret.Value;
                        inputData.SerialNumberOfSelectedLine2 = ret.Value.SerialNumber;
                    }
                    // The highlight callback is built from inputData after the new line is stored,
                    // so the redraw includes the pick just made.
                    UpdateHighlight(platform, funcHighlightAction(inputData));
                    return true;
                }
                else
                {
                    // Any status other than cancel, keyword or value is treated as impossible and
                    // ends the command with an exception.
                    throw new Exception("未想定の処理が実行されました。");
                }
            }
            return false;
        }

        /// <summary>
        /// ロードしたプロジェクトファイル内のラインをハイライトして表示する。
        /// </summary>
        /// <param name="platform">コマンドプラットフォームインスタンス</param>
        /// <param name="highLightAction">Action&lt;IProject, IHighlightBag, Color, Color&gt;型のコールバックメソッド</param>
        public static void UpdateHighlight(ICommandLineCommandPlatform platform,
                                           Action<IProject, IHighlightBag, Color, Color> highLightAction)
        {
            // Does nothing when the client has no highlighting service or no callback is given.
            if (platform.ClientSupport.Highlighting == null)
            {
                return;
            }
            if (highLightAction == null)
            {
                return;
            }
                  
            // The project is read once here and captured. Every later run of the registered action
            // uses this project, not whatever AssumedProject becomes afterwards.
            var project = platform.ClientSupport.InputSettings.AssumedProject;

            // Registers a drawing action in place of calling the callback now. HighlightColor is
            // read inside the lambda, so each redraw uses the platform's current color; orange is
            // always passed as the second color. The bag is drawn after the callback has added its
            // items.
            platform.ClientSupport.Highlighting.SetHighlightAction((hibag) =>
            {
                highLightAction(project, hibag, platform.ClientSupport.Highlighting.HighlightColor, Color.Orange);
                hibag.Draw();
            });
        }

        //----------------------------------------------------------------------
        // 共通的に使用される変数を保持するクラス
        //----------------------------------------------------------------------

        internal abstract class InputDataBase
        {
            /// <summary>
            /// Keyword groups created in the protected constructors. The copy constructor reuses
            /// the source's groups instead of building new ones.
            /// </summary>
            private readonly KeywordGroup trimFlagKeywordGroup;
            private readonly KeywordGroup targetTypeKeywordGroup;

            public KeywordGroup TrimFlagKeywords
            {
                get
                {
                    return this.trimFlagKeywordGroup;
                }
            }

            public KeywordGroup TargetTypeKeyword
            {
                get
                {
                    return this.targetTypeKeywordGroup;
                }
            }

            /// <summary>
            /// Returns the result of the trim group's SwapCurrentKeyword for the given keyword
            /// text.
            /// </summary>
            public bool ChangeCurrentTrimFlag(string keyword)
            {
                return TrimFlagKeywords.SwapCurrentKeyword(keyword);
            }

            public bool TrimFlag
            {
                // The trim group holds a single keyword, so it works as an on/off switch: trim is
                // on whenever the group has any current keyword.
                get { return TrimFlagKeywords.CurrentKeyword != null; }
            }

            /// <summary>
            /// ターゲットタイプが""（線全体）かどうかを判別する
            /// </summary>
            public bool IsEntireLineMode
            {
                get
                {
                    // Reads the target-type group's current keyword on each call, so the mode
                    // follows keyword answers given during SelectTargetLine.
                    return this.TargetTypeKeyword.CurrentKeyword.Equals("");
                }
            }

            // 処理対象プロジェクトのCoordinateSystemDefinition
            // 最初の線の選択を完了すると、その直線を含むブロック(プロジェクト)からこの値が得られる。
            // 二本目以降を選択する場合はこの指定が必須となる(選ばれた線のブロック(プロジェクト)は、ここで取得した値を持つ)
            private ICoordinateSystemDefinition lockedCSD;
            public ICoordinateSystemDefinition LockedCSD
            {
                get { return this.lockedCSD; }
                set { this.lockedCSD = value; }
            }

            // 1つめの入力ライン
            private ISnapIn input1;
            public ISnapIn Line1
            {
                get { return this.input1; }
                set { this.input1 = value; }
            }

            private uint serialNumberOfInput1;
            public uint SerialNumberOfSelectedLine1
            {
                get { return this.serialNumberOfInput1; }
                set { this.serialNumberOfInput1 = value; }
            }

            /// <summary>
            /// Picked points start as Point3D.Undefined. They only receive a real value when a pick
            /// passes validateEntity.
            /// </summary>
            private Point3D pointOnInput1 = Point3D.Undefined;
            public Point3D PickedPointOnLine1
            {
                get { return this.pointOnInput1; }
                set { this.pointOnInput1 = value; }
            }

            // 2つめの入力ライン
            private ISnapIn input2;
            public ISnapIn Line2
            {
                get { return this.input2; }
                set { this.input2 = value; }
            }

            private uint serialNumberOfInput2;
            public uint SerialNumberOfSelectedLine2 
            {
                get { return this.serialNumberOfInput2; }
                set { this.serialNumberOfInput2 = value; }
            }

            private Point3D pointOnInput2 = Point3D.Undefined;
            public Point3D PickedPointOnLine2
            {
                get { return this.pointOnInput2; }
                set { this.pointOnInput2 = value; }
            }

            /// <summary>
            /// Builds the two keyword groups from the string table. The trim group gets only the
            /// trim keyword, and the target-type group gets the segment and entire-line keywords.
            /// </summary>
            protected InputDataBase()
            {
                var keywordTrim = new Keyword("", "", StringTable.CommandLine_FilletChamfer_KeywordCaption_Trim);
                var keywordExtend = new Keyword("", "", StringTable.CommandLine_FilletChamfer_KeywordCaption_Segment);
                var keywordEntireline = new Keyword("", "", StringTable.CommandLine_FilletChamfer_KeywordCaption_EntireLine);

                var keywordArrayTrimFlag = new IKeyword[] { keywordTrim};
                var keywordArrayTargetType = new IKeyword[] { keywordExtend, keywordEntireline};

                this.trimFlagKeywordGroup = new KeywordGroup(keywordArrayTrimFlag, StringTable.CommandLine_FilletChamfer_KeywordGroup_TrimMode, true);
                this.targetTypeKeywordGroup = new KeywordGroup(keywordArrayTargetType, StringTable.CommandLine_FilletChamfer_KeywordGroup_TargetType, true);
            }

            /// <summary>
            /// 指定した入力情報の内容を引き継いで生成する。
            /// </summary>
            protected InputDataBase(InputDataBase inputData)
            {
                // A derived input object made from an existing one carries over the keyword
                // choices together with both selected lines and the coordinate-system lock.
                this.trimFlagKeywordGroup = inputData.TrimFlagKeywords;
                this.targetTypeKeywordGroup = inputData.TargetTypeKeyword;

                this.Line1 = inputData.Line1;
                this.SerialNumberOfSelectedLine1 = inputData.SerialNumberOfSelectedLine1;
                this.PickedPointOnLine1 = inputData.PickedPointOnLine1;

                this.Line2 = inputData.Line2;
                this.SerialNumberOfSelectedLine2 = inputData.SerialNumberOfSelectedLine2;
                this.PickedPointOnLine2 = inputData.PickedPointOnLine2;

                this.LockedCSD = inputData.LockedCSD;
            }

            /// <summary>
            /// 新しいコマンドを開始した時に入力データの初期化を行う
            /// </summary>
            public void InitializeForNextLine()
            {
                // Clears the lock, both lines, their serial numbers and picked points before the
                // next pair is selected. The keyword groups are left alone, so the trim and
                // target-type choices carry over.
                this.lockedCSD = null;
                this.Line1 = null;
                this.SerialNumberOfSelectedLine1 = 0;
                this.PickedPointOnLine1 = Point3D.Undefined;
                this.Line2 = null;
                this.SerialNumberOfSelectedLine2 = 0;
                this.PickedPointOnLine2 = Point3D.Undefined;
            }

            /// <summary>
            /// 前回実行時の設定を読み込む
            /// </summary>
            /// <param name="platform">コマンドプラットフォーム</param>
            protected void LoadSettings(ICommandLineCommandPlatform platform)
            {
                // A missing or null stored value becomes the empty string before the lookup. The
                // current trim keyword is then whatever Get returns for that text.
                var trimFlag = platform.ClientSupport.CommandSettings.GetString(KeywordKey_TrimOrExtendMode, "")
                               ?? "";
                this.TrimFlagKeywords.CurrentKeyword = this.TrimFlagKeywords.Get(trimFlag);

                // The stored target type goes to SetCurrentKeyword, and its return value is not
                // checked here.
                this.TargetTypeKeyword.SetCurrentKeyword((platform.ClientSupport.CommandSettings.GetString(KeywordKey_TargetType, "")));
            }

            /// <summary>
            /// 今回実行時の設定を保存する
            /// </summary>
            /// <param name="platform">コマンドプラットフォーム</param>
            protected void SaveSettings(ICommandLineCommandPlatform platform)
            {
                // Writes a fixed marker when trim is on and an empty string when it is off.
                // LoadSettings turns that text back into the current keyword through Get.
                platform.ClientSupport.CommandSettings.SetString(KeywordKey_TrimOrExtendMode, this.TrimFlag ? "TR" : string.Empty);
                // Stores the Value of the current target-type keyword, which LoadSettings later
                // passes back to SetCurrentKeyword.
                platform.ClientSupport.CommandSettings.SetString(KeywordKey_TargetType, this.TargetTypeKeyword.CurrentKeyword.Value);
            }
        }
    }
}
