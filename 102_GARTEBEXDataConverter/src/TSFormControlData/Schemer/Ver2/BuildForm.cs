/*
 * Parses a BuildForm XML element into its name and lists of ComposedPnt and FormCtrlTarget
 * children, raising the XML progress event once per child. It later turns the parsed ComposedPnt
 * entries into instructions on the corridor templates whose station matches a given value.
 * CreateVceObject finds or creates a level by name and stores it in levelObject, which the
 * instruction builders read, so SetXElement must fill ComposedPntList first and CreateVceObject
 * must run before the builders. An optional offset-elevation instruction off the horizontal
 * alignment roots a left and a right chain, where each new instruction references the one built
 * before it on its side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;


namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
    /// <summary>
    /// 形状管理要素（建設CAD）■BuildForm 要素
    /// </summary>
    class BuildForm : Schemer, IHasVersion
    {
        #region イベント
        /// <summary>
        /// 形状管理要素（建設CAD）XML処理進行状況更新イベント
        /// </summary>
        public event DlgProgress XmlProgressEvent;

        /// <summary>
        /// 形状管理要素（建設CAD）計算処理進行状況更新イベント
        /// </summary>
        public event DlgProgress CalcProgressEvent;
        #endregion

        #region フィールド
        /// <summary>
        /// 登録先のレベル
        /// </summary>
        private Brimeto.Vce.Corridor.Level levelObject;
        #endregion

        #region プロパティ
        /// <summary>
        /// Constant version text; it never depends on the parsed data.
        /// </summary>
        public string Version
        {
            get { return "Ver.2.0.0"; }
        }

        /// <summary>
        /// ■name属性
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ■ComposedPnt 要素リスト
        /// </summary>
        public List<ComposedPnt> ComposedPntList { get; set; }

        /// <summary>
        /// ■FormCtrlTarget 要素リスト
        /// </summary>
        public List<FormCtrlTarget> FormCtrlTargetList { get; set; }
        #endregion

        #region パブリック関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuildForm()
        {
            // These defaults give an empty name and empty lists, so SetXElement can append
            // children without null checks.
            Name = string.Empty;
            ComposedPntList = new List<ComposedPnt>();
            FormCtrlTargetList = new List<FormCtrlTarget>();
            // No-op handlers let both events be raised without a null check when the parameterless
            // constructor is used.
            this.XmlProgressEvent = delegate { };
            this.CalcProgressEvent = delegate { };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuildForm(DlgProgress xDlgProgress, DlgProgress calcDlgProgress)
            : this()
        {
            // These replace the no-op handlers, so a null argument here leaves the matching event
            // null.
            this.XmlProgressEvent = xDlgProgress;
            this.CalcProgressEvent = calcDlgProgress;
        }

        /// <summary>
        /// 指定したXElementから設定する。
        /// </summary>
        /// <param name="xe">XElement</param>
        /// <returns>結果</returns>
        public override bool SetXElement(XElement xe, List<XNamespace> listNameSpace)
        {
            // Any exception while reading returns false, and the lists keep whatever children were
            // added before it. The result of ComposedPnt.SetXElement is not checked.
            try
            {
                this.Name = XmlAccesser.GetAttributeValStr(xe, "name");

                // progressAll is the total of both child kinds, so the event reports one running
                // count across both loops. For example, 3 ComposedPnt and 2 FormCtrlTarget
                // elements give 1/5 through 3/5, then 4/5 and 5/5.
                int progress = 0;
                int progressAll = 0;
                progressAll
                    = XmlAccesser.MoveElements(xe, "ComposedPnt", listNameSpace).Count()
                    + XmlAccesser.MoveElements(xe, "FormCtrlTarget", listNameSpace).Count();

                //■ComposedPnt 要素
                foreach (XElement nextXElement in XmlAccesser.MoveElements(xe, "ComposedPnt", listNameSpace))
                {
                    ComposedPnt composedPnt = new ComposedPnt();
                    composedPnt.SetXElement(nextXElement, listNameSpace);
                    this.ComposedPntList.Add(composedPnt);

                    progress++;
                    // The first event argument is always null here; only the counts are reported.
                    this.XmlProgressEvent(null, progress, progressAll);
                }

                //■FormCtrlTarget 要素
                foreach (XElement nextXElement in XmlAccesser.MoveElements(xe, "FormCtrlTarget", listNameSpace))
                {
                    FormCtrlTarget formCtrlTarget = new FormCtrlTarget();
                    // The parent BuildForm is handed to each FormCtrlTarget along with its
                    // element.
                    formCtrlTarget.SetXElement(nextXElement, listNameSpace, this);
                    this.FormCtrlTargetList.Add(formCtrlTarget);
                    progress++;
                    this.XmlProgressEvent(null, progress, progressAll);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///  Vceのオブジェクトを作成する
        /// </summary>
        /// <param name="name">対象形状管理要素の名称</param>
        /// <param name="horicontalAlignmentRevision">水平線形のリビジョン</param>
        /// <param name="corridor">Vceのコリドーオブジェクト</param>
        /// <param name="project">変換対象のプロジェクト</param>
        /// <returns>作成に成功したか</returns>
        public bool CreateVceObject(
            string name,
            double horicontalAlignmentRevision,
            ref Brimeto.Vce.Corridor.Corridor corridor,
            Brimeto.Vce.Interfaces.Client.IProject project)
        {
            // Any exception below returns false, including Single() finding zero or several
            // MaxStation points. A level created before that point stays in the container.
            try
            {
                //既にレベルが登録されているか、含まれていないなら登録する(同一ファイルの変換の場合があるため)
                Brimeto.Vce.Corridor.LevelContainer levelContainer = Brimeto.Vce.Corridor.LevelContainer.ProvideLevelContainer(project as Brimeto.Vce.Core.Components.Project);
                // A level of the same name is reused, so converting the same file again does not
                // add a duplicate. The match is exact, case-sensitive string equality.
                this.levelObject = levelContainer.FirstOrDefault(lv => lv.Name.Equals(name));
                if (this.levelObject == null)
                {
                    // The container creates the level, and the name is set afterwards.
                    this.levelObject = levelContainer.Add(typeof(Brimeto.Vce.Corridor.Level)) as Brimeto.Vce.Corridor.Level;
                    this.levelObject.Name = name;
                }

                //Locationがリンク左または右のコンポーネントについて、f(station)を追加
                ComposedPnt firstMaxComponent = this.ComposedPntList.Where(e => e.Location == ComposedPnt.eLocationType.MaxStation).Single();
                // The alignment instruction is built only when some point sits on the alignment or
                // is a design level.
                bool existsPntLocation4 = this.ComposedPntList.Exists(e => e.Location == ComposedPnt.eLocationType.Point_LOCATION_ALIGNMENT || e.Location == ComposedPnt.eLocationType.DesignLevel);

                Brimeto.Vce.Corridor.IVirtualTemplateNode horizontalAlignment = null;
                // The boolean result is ignored. When no instruction is built, horizontalAlignment
                // stays null and both chains below start from null.
                this.CreateHorizontalAlignment(horicontalAlignmentRevision, firstMaxComponent, project, ref corridor, existsPntLocation4, out horizontalAlignment);

                //指定したコンポーネントを作成する
                Brimeto.Vce.Corridor.IVirtualTemplateNode previousLeftNode = horizontalAlignment;
                // Left and right chains share the same root, but each keeps its own last node,
                // which the builders update through ref.
                Brimeto.Vce.Corridor.IVirtualTemplateNode previousRightNode = horizontalAlignment;

                //左の作成
                foreach (ComposedPnt cp in this.ComposedPntList.Where(e => e.Location == ComposedPnt.eLocationType.LEFT))
                {
                    // LEFT points are processed in list order, so their order in the XML decides
                    // which instruction each one references.
                    this.CreateComponentInstructionSet(horicontalAlignmentRevision, cp, project, ref corridor, ref previousLeftNode);

                    if (this.CalcProgressEvent != null)
                    {
                        // Progress uses the point's position in the full list. With MaxStation at
                        // index 0, LEFT at 1 and 2, and RIGHT at 3 and 4, the calls report 2/5,
                        // 3/5, 4/5 and 5/5, and the MaxStation entry is never reported.
                        this.CalcProgressEvent(string.Format("Schemer.BuildForm--->Name:{0} Code:{1}", name, cp.Code), ComposedPntList.IndexOf(cp) + 1, ComposedPntList.Count);
                    }
                }

                //右の作成
                foreach (ComposedPnt cp in this.ComposedPntList.Where(e => e.Location == ComposedPnt.eLocationType.RIGHT))
                {
                    // This works like the left loop but on a separate chain. Points with any other
                    // location get no instruction in either loop.
                    this.CreateComponentInstructionSet(horicontalAlignmentRevision, cp, project, ref corridor, ref previousRightNode);

                    if (this.CalcProgressEvent != null)
                    {
                        this.CalcProgressEvent(string.Format("Schemer.BuildForm--->Name:{0} Code:{1}", name, cp.Code), ComposedPntList.IndexOf(cp) + 1, ComposedPntList.Count);
                    }
                }

                // true means no exception was thrown; the results of the helpers are not
                // inspected.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// 引数に指定したコードについて、Vceのコードコンテナに追加する。
        /// 既にコードコンテナに存在する場合(元となるSXFファイル内に、同じコードのデータが存在する場合)
        /// 最初に見つかったコードのシリアルナンバを返す
        /// </summary>
        /// <param name="project">コードを登録する対象のプロジェクト</param>
        /// <param name="codeNameString">コードの文字列</param>
        /// <returns>シリアルナンバー</returns>
        private uint AddVceCode(
            Brimeto.Vce.Interfaces.Client.IProject project,
            string codeNameString)
        {
            // Lookups and additions go through the project's shared code container, so a label
            // registered by an earlier call is reused.
            Brimeto.Vce.Corridor.CodeContainer codeContainer = Brimeto.Vce.Corridor.CodeContainer.ProvideCodeContainer(project as Brimeto.Vce.Core.Components.Project);
            // The scan returns the first code whose TemplateLabel matches. If Contains reports a
            // hit but no label matches, a new code is still created below.
            if (codeContainer.Contains(codeNameString))
            {
                foreach (Brimeto.Vce.Corridor.Code existsCode in codeContainer)
                {
                    if (existsCode.TemplateLabel.Equals(codeNameString))
                    {
                        return existsCode.SerialNumber;
                    }
                }
            }

            // The new code is added inside a transaction on the project's transaction manager.
            // Commit runs only after the label is set.
            Brimeto.Vce.Core.ITransactionControl transactionControl = (project as Brimeto.Vce.Core.Components.Project).TransactionManager;

            Brimeto.Vce.Corridor.Code code = null;
            using (Brimeto.Vce.Core.TransactMethodCall tmc = new Brimeto.Vce.Core.TransactMethodCall(transactionControl))
            {
                try
                {
                    code = codeContainer.Add(typeof(Brimeto.Vce.Corridor.Code)) as Brimeto.Vce.Corridor.Code;
                    if (code == null)
                    {
                        // 0 is the failure value, and callers then leave the instruction's Code
                        // unchanged. Returning here skips Commit before the using block disposes
                        // the call.
                        return 0;
                    }
                    code.TemplateLabel = codeNameString;

                    tmc.Commit();
                }
                catch (Brimeto.DataBinding.Validation.ValidationException)
                {
                    // A validation failure while adding or labelling the code also yields 0
                    // without a commit.
                    return 0;
                }
            }

            // code is non-null here because the null path and the exception path both return
            // earlier.
            return code.SerialNumber;
        }

        /// <summary>
        /// Vce向けの、水平線形系の命令セットを作成する
        /// </summary>
        /// <param name="horicontalAlignmentRevision">水平線形のリビジョン</param>
        /// <param name="component">コンポーネント</param>
        /// <param name="project">対象のプロジェクト</param>
        /// <param name="corridor">Vceのコリドーオブジェクト</param>
        /// <param name="existsPntLocation4">location4のものが存在しているか</param>
        /// <param name="templateOut">出力先のテンプレート</param>
        /// <returns>作成に成功したか</returns>
        private bool CreateHorizontalAlignment(
            double horicontalAlignmentRevision,
            ComposedPnt component,
            Brimeto.Vce.Interfaces.Client.IProject project,
            ref Brimeto.Vce.Corridor.Corridor corridor,
            bool existsPntLocation4,
            out Brimeto.Vce.Corridor.IVirtualTemplateNode templateOut)
        {
            try
            {
                // The out value must be assigned on every path. It stays null unless a matching
                // template gets an instruction.
                templateOut = null;

                // Only a MaxStation point can root the alignment; any other point returns false
                // with a null output.
                if (component.Location != ComposedPnt.eLocationType.MaxStation)
                {
                    return false;
                }

                foreach (Brimeto.Vce.Corridor.TemplateBase tb in corridor)
                {
                    // Stations are compared with exact double equality, so the revision must equal
                    // the template's StationDistance exactly.
                    if (tb.StationDistance == horicontalAlignmentRevision)
                    {
                        // Val[0] is used as the offset and Val[1] as the elevation difference,
                        // each cast to the corridor's numeric types.
                        Brimeto.Vce.Corridor.NumericOffset eastOffset = (Brimeto.Vce.Corridor.NumericOffset)component.Val[0];
                        Brimeto.Vce.Corridor.NumericDeltaElevation height = (Brimeto.Vce.Corridor.NumericDeltaElevation)component.Val[1];

                        // Without an alignment or design-level point, nothing is added, yet the
                        // method still returns true.
                        if (existsPntLocation4)
                        {
                            Brimeto.Vce.Corridor.OffsetElevationInstruction horizontal = (Brimeto.Vce.Corridor.OffsetElevationInstruction)Brimeto.Vce.Corridor.TemplateBase.CreateInstruction(tb, Brimeto.Vce.Corridor.TemplateBase.AvailableInstructions[typeof(Brimeto.Vce.Corridor.OffsetElevationInstruction)]);
                            horizontal.Offset = eastOffset;

                            // A zero serial means the code could not be registered, so the
                            // instruction keeps its default code.
                            uint horizonCodeNameSerial = this.AddVceCode(project, component.Code);
                            if (horizonCodeNameSerial != 0)
                            {
                                horizontal.Code = horizonCodeNameSerial;
                            }

                            // Offset and elevation are both measured from the template's
                            // horizontal-alignment node.
                            horizontal.ReferenceNode = tb.GetNode(corridor.HorizontalAlignmentSerialNumber);
                            horizontal.Elevation = height;
                            horizontal.OffsetFromNode = horizontal.ReferenceNode;
                            // This instruction gets an empty level list, whereas the component
                            // instructions carry levelObject.
                            horizontal.Levels = new uint[] { };
                            horizontal.ElevationFromNode = horizontal.ReferenceNode;
                            tb.Add(horizontal);
                            // If several templates match, the output is the instruction from the
                            // last one.
                            templateOut = horizontal;
                        }
                    }
                }

                return true;
            }
            catch (Exception)
            {
                templateOut = null;
                return false;
            }
        }

        /// <summary>
        /// 指定したコンポーネントについて、対象測点のTemplateBaseに命令を作成する
        /// </summary>
        /// <param name="horicontalAlignmentRevision">水平線形のリビジョン</param>
        /// <param name="component">コンポーネント</param>
        /// <param name="project">対象のプロジェクト</param>
        /// <param name="corridor">Vceのコリドーオブジェクト</param>
        /// <param name="outputNode">出力先のオブジェクト</param>
        /// <returns>作成に成功したか</returns>
        private bool CreateComponentInstructionSet(
            double horicontalAlignmentRevision,
            ComposedPnt component,
            Brimeto.Vce.Interfaces.Client.IProject project,
            ref Brimeto.Vce.Corridor.Corridor corridor,
            ref Brimeto.Vce.Corridor.IVirtualTemplateNode outputNode)
        {
            try
            {
                // The project's vertical-angle unit is fetched once and passed to every builder
                // for slope conversion.
                Brimeto.Vce.Units.VerticalAngle verticalAngleUnit = (Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle;

                // Every template at the matching station gets an instruction, and outputNode moves
                // to each new one in turn.
                foreach (Brimeto.Vce.Corridor.TemplateBase tb in corridor)
                {
                    if (tb.StationDistance == horicontalAlignmentRevision)
                    {

                        // Every branch ends in OffsetSlopeCreateObject, so the component type does
                        // not change which instruction is built; the SlopeType decides that.
                        switch (component.ComponentType)
                        {
                            case ComposedPnt.eComponentTypeType.Roadbed_Fill:
                            case ComposedPnt.eComponentTypeType.Roadbed_Cut:
                                this.SlopeElevationCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
                                break;

                            case ComposedPnt.eComponentTypeType.Slope_Fill:
                                this.SlopeCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
                                break;
                            case ComposedPnt.eComponentTypeType.Slope_Cut:
                                this.SlopeCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
                                break;

                            case ComposedPnt.eComponentTypeType.Berm_Fill:
                            case ComposedPnt.eComponentTypeType.Berm_Cut:
                            case ComposedPnt.eComponentTypeType.Other:
                                this.OffsetSlopeCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
                                break;

                            default:
                                this.SlopeElevationCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
                                break;
                        }
                    }
                    continue;
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception returns false, which CreateVceObject ignores. Later points then
                // continue from whatever node outputNode last held.
                return false;
            }
        }

        /// <summary>
        /// OffsetSlopeInstructionとしてオブジェクトを作る
        /// </summary>
        /// <param name="project">対象のプロジェクト</param>
        /// <param name="component">コンポーネント</param>
        /// <param name="tb">テンプレートベース</param>
        /// <param name="verticalAngleUnit">垂直角度単位</param>
        /// <param name="outputNode">出力先のテンプレートノード</param>
        private void OffsetSlopeCreateObject(
            Brimeto.Vce.Interfaces.Client.IProject project,
            ComposedPnt component,
            Brimeto.Vce.Corridor.TemplateBase tb,
            Brimeto.Vce.Units.VerticalAngle verticalAngleUnit,
            ref Brimeto.Vce.Corridor.IVirtualTemplateNode outputNode)
        {
            // Only Distance_Slope and Elevation_difference_Slope build anything. Any other slope
            // type leaves the template and outputNode unchanged.
            if (component.SlopeType == ComposedPnt.eSlopeTypeType.Distance_Slope)
            {
                Brimeto.Vce.Corridor.OffsetSlopeInstruction inst = (Brimeto.Vce.Corridor.OffsetSlopeInstruction)Brimeto.Vce.Corridor.TemplateBase.CreateInstruction(tb, Brimeto.Vce.Corridor.TemplateBase.AvailableInstructions[typeof(Brimeto.Vce.Corridor.OffsetSlopeInstruction)]);
                // In this branch, Val[1] is the slope value and Val[0] the horizontal offset.
                double slope = component.Val[1];
                double offset = component.Val[0];

                // verticalAngleUnit converts the slope between Ratio and Percent, and the result
                // is stored as a Percent slope.
                Brimeto.Vce.Corridor.NumericSlope v_slope = new Brimeto.Vce.Corridor.NumericSlope(
                    verticalAngleUnit.Convert(Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percent, slope, Brimeto.Vce.Interfaces.Units.VerticalAngleType.Ratio),
                    Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percent);
                Brimeto.Vce.Corridor.NumericOffset v_Offset = (Brimeto.Vce.Corridor.NumericOffset)offset;

                // Right-side offsets are negated, so 3.5 becomes -3.5; left-side values keep their
                // sign.
                if (component.Location == ComposedPnt.eLocationType.RIGHT)
                {
                    v_Offset = (Brimeto.Vce.Corridor.NumericOffset)(-(double)v_Offset);
                }

                // The reference node, the offset origin and the slope origin all come from the
                // previous node on the same side.
                inst.ReferenceNode = outputNode;
                inst.Slope = v_slope;
                inst.Offset = v_Offset;
                inst.OffsetFromNode = outputNode;
                inst.SlopeFromNode = outputNode;

                // Labels that repeat across points share one registered code serial.
                uint componentCodeNameSerial = this.AddVceCode(project, component.Code);
                if (componentCodeNameSerial != 0)
                {
                    inst.Code = componentCodeNameSerial;
                }

                // The instruction belongs only to the level found or created in CreateVceObject,
                // which must have set levelObject first.
                inst.Levels = new uint[] { this.levelObject.SerialNumber };
                tb.Add(inst);
                // Advancing outputNode makes the next point on this side chain from this
                // instruction.
                outputNode = inst;
            }
            else if (component.SlopeType == ComposedPnt.eSlopeTypeType.Elevation_difference_Slope)
            {
                Brimeto.Vce.Corridor.SlopeElevationInstruction inst = (Brimeto.Vce.Corridor.SlopeElevationInstruction)Brimeto.Vce.Corridor.TemplateBase.CreateInstruction(tb, Brimeto.Vce.Corridor.TemplateBase.AvailableInstructions[typeof(Brimeto.Vce.Corridor.SlopeElevationInstruction)]);
                // Here Val[0] is the elevation difference and Val[1] is the value the slope is
                // derived from. No left/right sign change is applied.
                double cutOffset = component.Val[0];
                double diffJudgementHeightInValue = component.Val[1];
                Brimeto.Vce.Corridor.NumericDeltaElevation v_elevationOffset = (Brimeto.Vce.Corridor.NumericDeltaElevation)cutOffset;

                // The slope sign follows the elevation difference. Val[0]=-2 with Val[1]=1.5 gives
                // -1.5, so 1/-1.5 ≈ -0.667, while Val[0]=2 gives +0.667.
                if (cutOffset < 0)
                {
                    diffJudgementHeightInValue = -diffJudgementHeightInValue;
                }

                // The reciprocal is converted between Ratio and Percent and stored as a Ratio
                // slope. A Val[1] of zero gives an infinite double rather than an exception.
                Brimeto.Vce.Corridor.NumericSlope v_slope = new Brimeto.Vce.Corridor.NumericSlope(
                    verticalAngleUnit.Convert(Brimeto.Vce.Interfaces.Units.VerticalAngleType.Ratio, 1.0 / diffJudgementHeightInValue, Brimeto.Vce.Interfaces.Units.VerticalAngleType.Percent),
                    Brimeto.Vce.Interfaces.Units.VerticalAngleType.Ratio);

                // Slope and elevation are both measured from the previous node on the same side.
                inst.SlopeFromNode = outputNode;
                inst.Slope = v_slope;
                inst.ElevationFromNode = outputNode;
                // As in the distance branch, only the current level is attached.
                inst.Levels = new uint[] { this.levelObject.SerialNumber };
                inst.Elevation = v_elevationOffset;

                uint componentCodeNameSerial = this.AddVceCode(project, component.Code);
                if (componentCodeNameSerial != 0)
                {
                    inst.Code = componentCodeNameSerial;
                }
                tb.Add(inst);
                // The chain advances here as well, so mixed slope types on one side still link one
                // after another.
                outputNode = inst;
            }
        }

        /// <summary>
        /// 指定したデータについて、SlopeElevationInstructionに変換して出力する
        /// </summary>
        /// <param name="project">対象のプロジェクト</param>
        /// <param name="component">コンポーネント</param>
        /// <param name="tb">テンプレートベース</param>
        /// <param name="verticalAngleUnit">垂直角度単位</param>
        /// <param name="outputNode">出力先のテンプレートノード</param>
        private void SlopeElevationCreateObject(
            Brimeto.Vce.Interfaces.Client.IProject project,
            ComposedPnt component,
            Brimeto.Vce.Corridor.TemplateBase tb,
            Brimeto.Vce.Units.VerticalAngle verticalAngleUnit,
            ref Brimeto.Vce.Corridor.IVirtualTemplateNode outputNode)
        {
            // 切・盛で変換処理は一緒(法面 参照)
            this.OffsetSlopeCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
        }

        /// <summary>
        /// 指定した法面のデータについて、命令に変換して出力する
        /// </summary>
        /// <param name="project">対象のプロジェクト</param>
        /// <param name="component">コンポーネント</param>
        /// <param name="tb">テンプレートベース</param>
        /// <param name="verticalAngleUnit">垂直角度単位</param>
        /// <param name="outputNode">出力先のテンプレートノード</param>
        private void SlopeCreateObject(
            Brimeto.Vce.Interfaces.Client.IProject project,
            ComposedPnt component,
            Brimeto.Vce.Corridor.TemplateBase tb,
            Brimeto.Vce.Units.VerticalAngle verticalAngleUnit,
            ref Brimeto.Vce.Corridor.IVirtualTemplateNode outputNode)
        {
            // 切・盛で変換処理は一緒
            this.OffsetSlopeCreateObject(project, component, tb, verticalAngleUnit, ref outputNode);
        }
        #endregion
    }
}
