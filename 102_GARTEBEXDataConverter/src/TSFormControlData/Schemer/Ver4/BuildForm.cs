/*
 * Reads a form definition from XML into a list of composed points, then turns those points into
 * corridor template instructions inside a project. SetXElement fills Name, XSectType and
 * ComposedPntList; CreateVceObject must run after it, because it reads that list and sets the
 * level field that AddInstruction dereferences. CreateVceObject finds or creates a level named
 * after the corridor, builds a center instruction from the single Center point, and then chains
 * the Left points and the Right points separately, each added instruction becoming the reference
 * node for the next point on that side. Code serial numbers are looked up by label or created in a
 * transaction, and the two progress delegates report parsing and building steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using eLocationType = GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.ComposedPnt.eLocationType;
using ecLocationType = GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.ComposedPnt.eDataTypeType;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    //定義儲存如TS的資料結構(不含成果圖資訊)
    //<Form Name="土路面">
    //  <ComposedPnt Code="" Location="0/1/2" SortNum="i" DataType="0/1/2" SxfLayer="" >
    //    <PntBehav />
    //    <Val OffSet="0.50" DeltaElev="-0.10"/>
    //  </ComposedPnt>
    //  .
    //  .
    //  .
    //  <ComposedPnt Code="" Location="0/1/2" SortNum="i" DataType="0/1/2" SxfLayer="" >
    //    <PntBehav />
    //    <Val OffSet="0.30" Slope="0.82"/>
    //  </ComposedPnt>
    //  .
    //  .
    //  .
    //</Form>
    internal class BuildForm : Schemer, IHasVersion
    {
        #region(Define DlgProgress Event)

        //XML檔資料轉換PROGRESS用的EVENT
        DlgProgress xmlProgress;
        /// <summary>
        /// Lock-free subscription: the loop reads the current delegate, builds the combined
        /// delegate, and swaps it in only if the field still holds the value it read, retrying
        /// otherwise.
        /// </summary>
        public event DlgProgress XmlProgressEvent
        {
            add
            {
                DlgProgress oldHandler;
                DlgProgress currentHandler = this.xmlProgress;
                do
                {
                    oldHandler = currentHandler;
                    DlgProgress newHandler = (DlgProgress)Delegate.Combine(oldHandler, value);
                    // CompareExchange returns the value held before the attempt; if another thread
                    // changed the field in between, that value differs from oldHandler and the
                    // loop retries from it.
                    currentHandler = System.Threading.Interlocked.CompareExchange<DlgProgress>(ref this.xmlProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                DlgProgress oldHandler;
                DlgProgress currentHandler = this.xmlProgress;
                do
                {
                    oldHandler = currentHandler;
                    // Removal uses the same retry pattern, so a concurrent add or remove is not
                    // lost.
                    DlgProgress newHandler = (DlgProgress)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<DlgProgress>(ref this.xmlProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }


        //轉換VCE物件PROGRESS用的EVENT
        DlgProgress calcProgress;
        /// <summary>
        /// Same compare-and-swap subscription pattern as XmlProgressEvent, applied to calcProgress.
        /// </summary>
        public event DlgProgress CalcProgressEvent
        {
            add
            {
                DlgProgress oldHandler;
                DlgProgress currentHandler = this.calcProgress;
                do
                {
                    oldHandler = currentHandler;
                    DlgProgress newHandler = (DlgProgress)Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<DlgProgress>(ref this.calcProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                DlgProgress oldHandler;
                DlgProgress currentHandler = this.calcProgress;
                do
                {
                    oldHandler = currentHandler;
                    DlgProgress newHandler = (DlgProgress)Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<DlgProgress>(ref this.calcProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }


        #endregion
        //****************************************************************

        #region(Define Properties)

        //XML檔版本
        public string Version
        {
            // Returned as a constant whatever the parsed XML contains.
            get { return "4.0.2"; }
        }


        //TS物件名稱
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        //Type of eXtra Section Type
        string xSectType;
        public string XSectType
        {
            get { return xSectType; }
            set { xSectType = value; }
        }


        //定義ComposedPnt集合
        List<ComposedPnt> composedPntList;
        /// <summary>
        /// SetXElement appends to this list without clearing it, so parsing twice into one instance
        /// doubles the entries.
        /// </summary>
        public List<ComposedPnt> ComposedPntList
        {
            get { return composedPntList; }
            set { composedPntList = value; }
        }


        //中心線名稱對應的Level
        Level level;

        #endregion


        //****************************************************************

        #region(Functions)

        //預設的建構函式
        public BuildForm()
        {
            this.Name = string.Empty;
            this.XSectType = string.Empty;
            this.ComposedPntList = new List<ComposedPnt>();
            // No-op delegates let SetXElement invoke xmlProgress without a null check.
            this.xmlProgress = (_1, _2, _3) => { return; };
            this.calcProgress = (_1, _2, _3) => { return; };
        }


        //建構初始化含2個EVENT設定的類別
        public BuildForm(DlgProgress _xmlprocevent, DlgProgress _calcprocevent)
            : this()
        {
            // These replace the no-op defaults; a null _xmlprocevent makes SetXElement throw on
            // its first point, which the catch turns into false, while calcProgress is
            // null-checked before use.
            this.xmlProgress = _xmlprocevent;
            this.calcProgress = _calcprocevent;
        }


        //取出XML檔資料
        public override bool SetXElement(XElement e, List<XNamespace> _namespaces)
        {
            try
            {
                this.Name = XmlAccesser.GetAttributeValStr(e, "Name");
                this.XSectType = XmlAccesser.GetAttributeValStr(e, "XSectType");

                // The ComposedPnt children are enumerated twice, once to get the total for
                // progress and once to parse; with three elements progress reports 1/3, 2/3 and
                // 3/3 with a null message.
                int numerator = 0, count = XmlAccesser.MoveElements(e, "ComposedPnt", _namespaces).Count();
                foreach (XElement xele in XmlAccesser.MoveElements(e, "ComposedPnt", _namespaces))
                {
                    ComposedPnt cpt = new ComposedPnt();
                    cpt.SetXElement(xele, _namespaces);
                    this.ComposedPntList.Add(cpt);
                    this.xmlProgress(null, ++numerator, count);
                }

                // Returns true even when there are no ComposedPnt elements; the list is then left
                // empty.
                return true;
            }
            catch (Exception)
            {
                // Any exception stops parsing and returns false, but points already added stay in
                // ComposedPntList.
                return false;
            }
        }


        //利用實際引用的型別輸入方法取出VCE物件
        public bool CreateVceObject(string Corrname, double dMapScale, ref Corridor _VermBack, Brimeto.Vce.Interfaces.Client.IProject _Project)
        {
            try
            {
                // The level is matched by exact, case-sensitive name; if none exists a new Level
                // is added and given the corridor name, and AddInstruction later uses its
                // SerialNumber.
                LevelContainer leveltainer = LevelContainer.ProvideLevelContainer(_Project as Project);
                level = leveltainer.FirstOrDefault(e => { return e.Name.Equals(Corrname); });
                if (null == level)
                {
                    level = leveltainer.Add(typeof(Level)) as Level;
                    level.Name = Corrname;
                }

                //建立CorridorTemplate
                ComposedPnt cpt = this.ComposedPntList.Where(e => { return e.Location == eLocationType.Center; }).Single();
                // The Single() above requires exactly one Center point, and zero or several throw
                // so CreateVceObject returns false. HasRBNodes is true when any Left or Right
                // point exists; without one, BuildCenterNode adds no instruction.
                bool HasRBNodes = this.ComposedPntList.Exists(e => { return e.Location == eLocationType.Left || e.Location == eLocationType.Right; });

                IVirtualTemplateNode iv;
                // The return value is ignored; iv stays null when the center point's DataType is
                // not Center, when no template matches dMapScale, or when there are no side
                // points.
                this.BuildCenterNode(dMapScale, cpt, _Project, ref _VermBack, HasRBNodes, out iv);
                // Both sides start from the same center node but advance independently, so the
                // left chain and the right chain never reference each other.
                IVirtualTemplateNode ivLeft = iv;
                IVirtualTemplateNode ivRight = iv;

                //建立左側的CorridorTemplateNode
                foreach (ComposedPnt pt in this.ComposedPntList.Where(e => { return e.Location == eLocationType.Left; }))
                {
                    // Left points are chained in list order; ivLeft moves to the last instruction
                    // added for each point.
                    this.BuildSideNodes(dMapScale, pt, _Project, ref _VermBack, ref ivLeft);
                    if (null != this.calcProgress)
                        this.calcProgress(string.Format("成功載入「{0}」", Corrname, pt.Code), this.ComposedPntList.IndexOf(pt) + 1, this.ComposedPntList.Count);
                }

                //建立右側的CorridorTemplateNode
                foreach (ComposedPnt pt in this.ComposedPntList.Where(e => { return e.Location == eLocationType.Right; }))
                {
                    // Right points follow the same chaining with their own ivRight.
                    this.BuildSideNodes(dMapScale, pt, _Project, ref _VermBack, ref ivRight);
                    if (null != this.calcProgress)
                        this.calcProgress(string.Format("成功載入「{0}」", Corrname, pt.Code), this.ComposedPntList.IndexOf(pt) + 1, this.ComposedPntList.Count);
                }

                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing project container or more than one Center
                // point, returns false; instructions already added to templates are not removed.
                return false;
            }
        }


        //從Project裡面取得已有的Code物件serial number
        uint GetCodeSerialNumber(Project _Project, string strlabel)
        {
            // An existing Code is reused by matching its TemplateLabel exactly; if Contains is
            // true but no TemplateLabel matches, execution falls through and a new Code is
            // created.
            if (CodeContainer.ProvideCodeContainer(_Project as Project).Contains(strlabel))
                foreach (Code code in CodeContainer.ProvideCodeContainer(_Project as Project))
                    if (true == code.TemplateLabel.Equals(strlabel))
                        return code.SerialNumber;

            // A new Code is added and labelled inside a transaction that is committed only after
            // the label is set.
            ITransactionControl itc = _Project.TransactionManager;
            Code vat = null;
            using (TransactMethodCall transactionCall = new TransactMethodCall(itc))
            {
                try
                {
                    vat = CodeContainer.ProvideCodeContainer(_Project as Project).Add(typeof(Code)) as Code;
                    // A result that is not a Code yields 0, which callers treat as no code and
                    // skip assigning.
                    if (null == vat)
                        return 0;

                    vat.TemplateLabel = strlabel;
                    transactionCall.Commit();
                }
                catch (Brimeto.DataBinding.Validation.ValidationException)
                {
                    // A validation failure while adding or labelling also yields 0.
                    return 0;
                }
            }
            // Reached only after a successful commit, so vat is non-null here.
            return vat.SerialNumber;
        }
        #endregion



        //****************************************************************

        #region(Define Private Functions)
        //個別處理中心點資訊
        bool BuildCenterNode(double dMapScale, ComposedPnt ComposedPntVal, Brimeto.Vce.Interfaces.Client.IProject _Project, ref Corridor _Corridor, bool HasRBNodes, out IVirtualTemplateNode _IVTNode)
        {
            try
            {
                // The out parameter must be assigned before any return, so it starts as null.
                _IVTNode = null;
                // Only a point whose DataType is the Center value of eDataTypeType produces a
                // center instruction; any other value returns false with a null node.
                if (ecLocationType.Center != ComposedPntVal.DataType)
                    return false;

                // Every template in the corridor is checked; those whose StationDistance exactly
                // equals dMapScale get an instruction, and with several matches _IVTNode ends as
                // the last one added.
                foreach (TemplateBase taba in _Corridor)
                {
                    if (taba.StationDistance == dMapScale)
                    {
                        // Val[0] is read as the offset and Val[1] as the delta elevation of the
                        // center point.
                        NumericOffset offsetcenter = (NumericOffset)ComposedPntVal.Val[0];
                        NumericDeltaElevation deltaelevcenter = (NumericDeltaElevation)ComposedPntVal.Val[1];

                        if (true == HasRBNodes)
                        {
                            // The instruction is anchored to the template node of the corridor's
                            // horizontal alignment, measuring offset and elevation from that node.
                            // Its Levels are left empty, while side instructions carry the
                            // corridor level.
                            OffsetElevationInstruction InstOffsetEleve = (OffsetElevationInstruction)TemplateBase.CreateInstruction(taba, TemplateBase.AvailableInstructions[typeof(OffsetElevationInstruction)]);
                            InstOffsetEleve.ReferenceNode = taba.GetNode(_Corridor.HorizontalAlignmentSerialNumber);
                            InstOffsetEleve.OffsetFromNode = InstOffsetEleve.ReferenceNode;
                            InstOffsetEleve.ElevationFromNode = InstOffsetEleve.ReferenceNode;
                            InstOffsetEleve.Offset = offsetcenter;
                            InstOffsetEleve.Elevation = deltaelevcenter;
                            InstOffsetEleve.Levels = new uint[] { };

                            // Add code for new InstOffsetEleve instruction
                            uint serNumcode = this.GetCodeSerialNumber(_Project as Project, ComposedPntVal.Code);
                            if (0 != serNumcode)
                                InstOffsetEleve.Code = serNumcode;

                            taba.Add(InstOffsetEleve);
                            _IVTNode = InstOffsetEleve;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                _IVTNode = null;
                return false;
            }
        }


        //個別處理中心左右兩側點資訊
        bool BuildSideNodes(double dMapScale, ComposedPnt ComposedPntVal, Brimeto.Vce.Interfaces.Client.IProject _Project, ref Corridor _Corridor, ref IVirtualTemplateNode _IVTNode)
        {
            try
            {
                // The project's vertical-angle unit is fetched once and passed down for slope
                // conversion.
                Brimeto.Vce.Units.VerticalAngle angle = (Brimeto.Vce.Units.VerticalAngle)_Project.Units.VerticalAngle;
                foreach (TemplateBase taba in _Corridor)
                {
                    // Templates at other stations are skipped; the comparison is exact double
                    // equality.
                    if (taba.StationDistance != dMapScale)
                        continue;

                    // Every branch, including default, ends in AddInstruction, because
                    // BuildRoadbedNode and BuildSlopeNode only forward to it. The ref node
                    // advances on each matching template, so a second template at the same station
                    // references the first template's instruction.
                    switch (ComposedPntVal.ComponentType)
                    {
                        case ComposedPnt.eComponentTypeType.Roadbed:
                            this.BuildRoadbedNode(_Project as Project, ComposedPntVal, taba, angle, ref _IVTNode);
                            break;
                        case ComposedPnt.eComponentTypeType.Slope:
                            this.BuildSlopeNode(_Project as Project, ComposedPntVal, taba, angle, ref _IVTNode);
                            break;
                        case ComposedPnt.eComponentTypeType.Berm:
                        case ComposedPnt.eComponentTypeType.Other:
                            this.AddInstruction(_Project as Project, ComposedPntVal, taba, angle, ref _IVTNode);
                            break;
                        default:
                            this.BuildRoadbedNode(_Project as Project, ComposedPntVal, taba, angle, ref _IVTNode);
                            break;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Exceptions are swallowed and false is returned; CreateVceObject ignores this
                // result and continues with the next point.
                return false;
            }
        }


        //個別處理中心左或右側的其他資訊
        void AddInstruction(Project _Project, ComposedPnt ComposedPntVal, TemplateBase tb, Brimeto.Vce.Units.VerticalAngle _Angle, ref IVirtualTemplateNode _IVTNode)
        {
            // Offset DataType: Val[0] is a horizontal offset and Val[1] a slope, producing an
            // OffsetSlopeInstruction from the previous node.
            if (ecLocationType.Offset == ComposedPntVal.DataType)
            {
                OffsetSlopeInstruction oelocation = (OffsetSlopeInstruction)TemplateBase.CreateInstruction(tb, TemplateBase.AvailableInstructions[typeof(OffsetSlopeInstruction)]);
                double dOfstVal = ComposedPntVal.Val[0];
                double dSlpVal = ComposedPntVal.Val[1];
                NumericOffset offsetTypeNode = (NumericOffset)dOfstVal;
                // The slope value goes through the project's vertical-angle Convert between ratio
                // and percent forms, and the result is stored tagged as Percent.
                NumericSlope slopTypeNode = new NumericSlope(_Angle.Convert(VerticalAngleType.Percent, dSlpVal, VerticalAngleType.Ratio), VerticalAngleType.Percent);
                // Left points get a negated offset; an offset of 0.50 on the left becomes -0.50,
                // while the right keeps 0.50.
                if (eLocationType.Left == ComposedPntVal.Location)
                    offsetTypeNode = (NumericOffset)(-dOfstVal);

                oelocation.Slope = slopTypeNode;
                oelocation.Offset = offsetTypeNode;
                oelocation.ReferenceNode = _IVTNode;
                oelocation.OffsetFromNode = _IVTNode;
                oelocation.SlopeFromNode = _IVTNode;

                //Level Serial Number
                oelocation.Levels = new uint[] { level.SerialNumber };

                // Add code for new OffsetSlopeInstruction instruction
                uint codeserialnumber = this.GetCodeSerialNumber(_Project, ComposedPntVal.Code);
                if (0 != codeserialnumber)
                    oelocation.Code = codeserialnumber;

                tb.Add(oelocation);
                _IVTNode = oelocation;
            }
            else if (ecLocationType.Slope == ComposedPntVal.DataType)
            {
                // Slope DataType: Val[0] is the elevation difference and Val[1] a distance used to
                // derive the slope.
                SlopeElevationInstruction selocation = (SlopeElevationInstruction)TemplateBase.CreateInstruction(tb, TemplateBase.AvailableInstructions[typeof(SlopeElevationInstruction)]);

                double dDiffElevVal = ComposedPntVal.Val[0];
                double dDistVal = ComposedPntVal.Val[1];//除數不能為「0」
                NumericDeltaElevation elevTypeNode = (NumericDeltaElevation)dDiffElevVal;
                // The distance takes the sign of the elevation difference, so a drop gives a
                // negative slope.
                if (0 > dDiffElevVal)
                    dDistVal = -dDistVal;

                // The slope is 50.0 divided by the distance; a distance of 2 gives 25, or -25 when
                // the elevation difference is negative. A zero distance gives an infinite double
                // rather than an exception.
                NumericSlope slopTypeNode = new NumericSlope(_Angle.Convert(VerticalAngleType.Percent, 50.0 / dDistVal, VerticalAngleType.Ratio), VerticalAngleType.Percent);
                selocation.Levels = new uint[] { level.SerialNumber };
                selocation.Elevation = elevTypeNode;
                // Add code for new SlopeElevationInstruction instruction
                uint codeserialnumber = this.GetCodeSerialNumber(_Project, ComposedPntVal.Code);
                if (0 != codeserialnumber)
                    selocation.Code = codeserialnumber;

                // Slope and elevation are both measured from the previous node in the chain.
                selocation.SlopeFromNode = _IVTNode;
                selocation.Slope = slopTypeNode;
                selocation.ElevationFromNode = _IVTNode;
                tb.Add(selocation);
                _IVTNode = selocation;
            }
            else if (ecLocationType.Center == ComposedPntVal.DataType)
            {
                // Center DataType on a side point: Val[0] is the offset and Val[1] the delta
                // elevation, producing an OffsetElevationInstruction from the previous node.
                OffsetElevationInstruction oelocation = (OffsetElevationInstruction)TemplateBase.CreateInstruction(tb, TemplateBase.AvailableInstructions[typeof(OffsetElevationInstruction)]);
                double dOfstVal = ComposedPntVal.Val[0];
                double dDltaElevVal = ComposedPntVal.Val[1];
                NumericOffset offsetTypeNode = (NumericOffset)dOfstVal;
                NumericDeltaElevation elevTypeNode = (NumericDeltaElevation)dDltaElevVal;

                // As with the offset-slope case, left points get a negated offset.
                if (eLocationType.Left == ComposedPntVal.Location)
                    offsetTypeNode = (NumericOffset)(-dOfstVal);

                oelocation.Levels = new uint[] { level.SerialNumber };
                // Add code for new OffsetElevationInstruction instruction
                uint codeserialnumber = this.GetCodeSerialNumber(_Project, ComposedPntVal.Code);
                if (0 != codeserialnumber)
                    oelocation.Code = codeserialnumber;

                oelocation.Offset = offsetTypeNode;
                oelocation.OffsetFromNode = _IVTNode;
                oelocation.Elevation = elevTypeNode;
                oelocation.ElevationFromNode = _IVTNode;
                oelocation.ReferenceNode = _IVTNode;

                // For a DataType matching none of the three branches nothing is added and _IVTNode
                // is unchanged, so the next point chains from the same node.
                tb.Add(oelocation);
                _IVTNode = oelocation;
            }
        }


        //個別處理中心左或右側的路面資訊
        void BuildRoadbedNode(Project _Project, ComposedPnt ComposedPntVal, TemplateBase tb, Brimeto.Vce.Units.VerticalAngle _Angle, ref IVirtualTemplateNode _IVTNode)
        {
            // Forwards unchanged; roadbed points use the same instruction logic as every other
            // component type.
            this.AddInstruction(_Project, ComposedPntVal, tb, _Angle, ref _IVTNode);
        }

        //個別處理中心左或右側的邊坡資訊
        void BuildSlopeNode(Project _Project, ComposedPnt ComposedPntVal, TemplateBase tb, Brimeto.Vce.Units.VerticalAngle _Angle, ref IVirtualTemplateNode _IVTNode)
        {
            // Forwards unchanged; slope components are handled exactly like roadbed points.
            this.AddInstruction(_Project, ComposedPntVal, tb, _Angle, ref _IVTNode);
        }
        #endregion

    }
}
