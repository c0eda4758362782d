/*
 * Forms the abstract base for measurement-point schema nodes and the factory that picks their
 * concrete versioned class. Each instance carries a Parent link plus Classification, RefAlign and
 * Desc strings that start empty. The three-argument SetXElement records the parent and then hands
 * the element to the two-argument abstract override, so parsing code in a subclass can reach the
 * parent. GetSchemer looks only at the first dot-separated part of a version string: a 4 there
 * selects the Ver2 classes, while any other number, or a null version, selects the Ver4 classes.
 * Both sets are built by reflection from the caller's arguments.
 */
using GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public abstract class MeasurePnts : Schemer
    {
        /// <summary>
        /// Names the two node kinds GetSchemer can build; each value has a case in both of its
        /// switches.
        /// </summary>
        public enum Schemers
        {
            MeasurePnts,
            MeasurePnt,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MeasurePnts()
        {
            this.Parent = null;
            this.Classification = string.Empty;
            this.RefAlign = string.Empty;
            this.Desc = string.Empty;

            return;
        }

        /// <summary>
        /// 親ノードデータ
        /// </summary>
        private TSFormControlData _Parent;
        /// <summary>
        /// Starts null; the three-argument SetXElement assigns it before parsing begins.
        /// </summary>
        public TSFormControlData Parent
        {
            get
            {
                return this._Parent;
            }
            set
            {
                this._Parent = value;
                return;
            }
        }

        private string _classification;
        /// <summary>
        /// [xml att]
        /// </summary>
        public string Classification
        {
            get
            {
                return this._classification;
            }
            set
            {
                this._classification = value;
                return;
            }
        }


        private string _refAlign;
        /// <summary>
        /// [xml att]参照用線形名
        /// </summary>
        public string RefAlign
        {
            get
            {
                return this._refAlign;
            }
            set
            {
                this._refAlign = value;
                return;
            }
        }


        private string _desc;
        /// <summary>
        /// [xml att]説明
        /// </summary>
        public string Desc
        {
            get
            {
                return this._desc;
            }
            set
            {
                this._desc = value;
                return;
            }
        }

        /// <summary>
        /// XElement デシリアライズ
        /// </summary>
        /// <param name="xElement"></param>
        /// <param name="nSpaceList"></param>
        /// <returns></returns>
        public bool SetXElement(XElement xElement, List<XNamespace> nSpaceList, TSFormControlData parent)
        {
            // Parent is set before delegating so that it is already in place while the override
            // runs, and it stays set even when that override returns false.
            this.Parent = parent;

            return this.SetXElement(xElement, nSpaceList);
        }


        /// <summary>
        /// バージョン情報に沿ったスキーマを取得する
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static Schemer GetSchemer(Schemers schemers, string version, params object[] args)
        {
            // version 指定から スキーマクラスを取得する

            /// version=null の場合は 最新版を返す
            if (version != null) 
            {
                // バージョン
                /// (例)  
                /// (古) major.minor.build.revision
                /// (新) major.minor.build.sxf_layer
                /// 

                string[] ver = version.Split(new char[] { '.' });
                // Select is lazy and First stops after one element, so only the leading part must
                // be numeric: "4.0.abc" selects Ver2, whereas "x.1" or an empty leading part makes
                // Convert.ToInt32 throw a FormatException before any class is chosen.
                if (ver.Select(x => Convert.ToInt32(x)).First() == 4)
                {
                    switch (schemers)
                    {
                        case Schemers.MeasurePnts:
                            // InvokeMember with CreateInstance picks the Ver2.MeasurePnts
                            // constructor that matches the types in args; if none matches,
                            // reflection throws instead of returning null.
                            return (Schemer)typeof(Ver2.MeasurePnts).InvokeMember(null,
                                            System.Reflection.BindingFlags.CreateInstance,
                                            null,
                                            null,
                                            args
                                            );

                        case Schemers.MeasurePnt:
                            return (Schemer)typeof(Ver2.MeasurePnt).InvokeMember(null,
                                            System.Reflection.BindingFlags.CreateInstance,
                                            null,
                                            null,
                                            args
                                            );

                        // Reached only for a value cast into Schemers that lies outside its
                        // declared members.
                        default:
                            throw new InvalidOperationException(schemers.ToString() + ">スキーマバージョンが間違っております。 Version=" + version + " " + "(1613)");
                    }
                }

            }


            switch (schemers)
            {
                case Schemers.MeasurePnts:
                    return (Schemer)typeof(Ver4.MeasurePnts).InvokeMember(null,
                                    System.Reflection.BindingFlags.CreateInstance,
                                    null,
                                    null,
                                    args
                                    );

                case Schemers.MeasurePnt:
                    return (Schemer)typeof(Ver4.MeasurePnt).InvokeMember(null,
                                    System.Reflection.BindingFlags.CreateInstance,
                                    null,
                                    null,
                                    args
                                    );

                default:
                    throw new InvalidOperationException(schemers.ToString() + ">スキーマバージョンが間違っております。 Version=" + version + " " + "(1613)");
            }

        }

    }
}
