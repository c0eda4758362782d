/*
 * Holds one target point of a form-control target, read from an XML element's attributes and
 * linked to its owning FormCtrlTarget. Once a parent chain three levels deep is set, the lookup
 * methods search the cross sections taken from the top of that chain. GetComposedPnt matches on
 * distance, build form name and code together and accepts one hit at most. The three enumerators
 * each filter lazily on a single one of those criteria.
 */
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    internal class FormCtrlTargetPnt : Schemer, IHasVersion
    {
        #region フィールド

        /// <summary>
        /// Compared with a tolerance of 0.001, not exactly, when cross sections are matched.
        /// </summary>
        private double cumulativeDist;
        private string buildFormName;
        private string code;
        private bool xSectChg;
        private FormCtrlTarget parent;

        #endregion


        #region プロパティ

        /// <summary>
        /// Fixed at "4.0" for every instance, whatever the element held.
        /// </summary>
        public string Version { get { return "4.0"; } }

        public double CumulativeDist
        {
            get { return this.cumulativeDist; }
            set { this.cumulativeDist = value; }
        }

        public string BuildFormName
        {
            get { return this.buildFormName; }
            set { this.buildFormName = value; }
        }

        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public bool XSectChg
        {
            get { return this.xSectChg; }
            set { this.xSectChg = value; }
        }

        public FormCtrlTarget Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        #endregion


        #region コンストラクタ

        public FormCtrlTargetPnt()
        {
            // These defaults stay in place until SetXElement overwrites them, so an unread point
            // matches distance 1 and the empty name and code.
            this.CumulativeDist = 1;
            this.XSectChg = false;
            this.BuildFormName = string.Empty;
            this.Code = string.Empty;
        }

        #endregion


        #region メソッド

        /// <summary>
        /// The parent must be assigned before reading, because every lookup method climbs Parent
        /// three levels and throws if any link is null.
        /// </summary>
        public bool SetXElement(XElement ele, List<XNamespace> ns, FormCtrlTarget parent)
        {
            this.Parent = parent;

            return this.SetXElement(ele, ns);
        }

        /// <summary>
        /// Reads the attributes in order, so if one read throws, the fields assigned before it keep
        /// their new values and the later ones keep their old values. XSectChg falls back to false.
        /// </summary>
        public override bool SetXElement(XElement ele, List<XNamespace> ns)
        {
            try
            {
                // 追加距離
                this.CumulativeDist = XmlAccesser.GetAttributeValDbl(ele, "CumulativeDist");

                // 工事帳票名
                this.BuildFormName = XmlAccesser.GetAttributeValStr(ele, "BuildFormName");

                // 図形コード
                this.Code = XmlAccesser.GetAttributeValStr(ele, "Code");

                // 横断変化
                this.XSectChg = XmlAccesser.GetAttributeValBool(ele, "XSectChg", false);

            }
            catch (Exception)
            {
                // Any failure is reported only as false; the exception itself is dropped.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when nothing matches. It throws FormatException as soon as a second match
        /// turns up, because two hits for the same criteria are invalid.
        /// </summary>
        public ComposedPnt GetComposedPnt()
        {
            if (this.Parent == null ||
                this.Parent.Parent == null ||
                this.Parent.Parent.Parent == null)
            {
                throw new InvalidOperationException("親要素がありません。");
            }

            // Example: a point at 100.0 matches a section at 100.0004 (difference 0.0004) but not
            // one at 100.002 (difference 0.002).
            Func<double, double, bool> EqualDouble = (x, y) => Math.Abs(x - y) < (1.0 / 1000.0);

            // 親要素から条件に一致する座標を取得する。
            ComposedPnt result = null;
            foreach (var xSect in this.Parent.Parent.Parent.GetXSectionsList<XSections>())
            {
                var xSectList = xSect.XSectionList.Where(a => EqualDouble(a.CumulativeDist, this.CumulativeDist));
                foreach (var xSection in xSectList)
                {
                    var buildFormList = xSection.BuildFormList.Where(a => a.Name == this.BuildFormName);
                    foreach (var buildForm in buildFormList)
                    {
                        var pntList = buildForm.ComposedPntList.Where(a => a.Code == this.Code);
                        foreach (var pnt in pntList)
                        {
                            // Every combination is scanned, so the duplicate check covers all
                            // sections of all lists and not just the first match.
                            if (result == null)
                            {
                                result = pnt;
                            }
                            else
                            {
                                // 同じ条件で結果が複数回ヒットした場合は不正
                                throw new FormatException("座標のヒット数が不正です。");
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// As an iterator, this method runs the parent check only when enumeration starts, not when
        /// it is called. It yields only the sections whose distance is within 0.001.
        /// </summary>
        public IEnumerable<XSection> GetXSections()
        {
            if (this.Parent == null ||
                this.Parent.Parent == null ||
                this.Parent.Parent.Parent == null)
            {
                throw new InvalidOperationException("親要素がありません。");
            }

            Func<double, double, bool> EqualDouble = (x, y) => Math.Abs(x - y) < (1.0 / 1000.0);

            foreach (var xSect in this.Parent.Parent.Parent.GetXSectionsList<XSections>())
            {
                foreach (var xSection in xSect.XSectionList.Where(a => EqualDouble(a.CumulativeDist, this.CumulativeDist)))
                {
                    yield return xSection;
                }
            }
        }

        /// <summary>
        /// Ignores the distance and yields build forms with a matching name from every section, so
        /// several results are normal.
        /// </summary>
        public IEnumerable<BuildForm> GetBuildForms()
        {
            if (this.Parent == null ||
                this.Parent.Parent == null ||
                this.Parent.Parent.Parent == null)
            {
                throw new InvalidOperationException("親要素がありません。");
            }

            foreach (var xSect in this.Parent.Parent.Parent.GetXSectionsList<XSections>())
            {
                foreach (var xSection in xSect.XSectionList)
                {
                    foreach (var buildForm in xSection.BuildFormList.Where(a => a.Name == this.BuildFormName))
                    {
                        yield return buildForm;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores distance and name and yields every composed point with the same code across all
        /// sections and build forms. Like the other enumerators, it checks the parents only when
        /// enumeration begins.
        /// </summary>
        public IEnumerable<ComposedPnt> GetComposedPnts()
        {
            if (this.Parent == null ||
                this.Parent.Parent == null ||
                this.Parent.Parent.Parent == null)
            {
                throw new InvalidOperationException("親要素がありません。");
            }

            foreach (var xSect in this.Parent.Parent.Parent.GetXSectionsList<XSections>())
            {
                foreach (var xSection in xSect.XSectionList)
                {
                    foreach (var buildForm in xSection.BuildFormList)
                    {
                        foreach (var composedPnt in buildForm.ComposedPntList.Where(a => a.Code == this.Code))
                        {
                            yield return composedPnt;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
