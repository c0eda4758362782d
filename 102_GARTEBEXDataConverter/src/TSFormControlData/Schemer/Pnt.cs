/*
 * Serves as the abstract base for point schema nodes and the factory for their concrete class. An
 * instance keeps a Parent link that the three-argument SetXElement fills in before passing the
 * element to the two-argument abstract override. GetSchemer rejects a version whose first
 * dot-separated part is 4. Otherwise, including for a null version, it builds Ver4.Pnt by
 * reflection from the caller's arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public abstract class Pnt : Schemer
    {
        public enum Schemers
        {
            Pnt,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Pnt()
        {
            this.Parent = null;

            return;
        }

        /// <summary>
        /// 親ノードデータ
        /// </summary>
        private TSFormControlData _Parent;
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



        /// <summary>
        /// XElement デシリアライズ
        /// </summary>
        /// <param name="xElement"></param>
        /// <param name="nSpaceList"></param>
        /// <returns></returns>
        public bool SetXElement(XElement xElement, List<XNamespace> nSpaceList, TSFormControlData parent)
        {
            // Assigned first so the override can read Parent while parsing; it is not cleared if
            // parsing returns false.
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
                if (ver.Select(x => Convert.ToInt32(x)).First() == 4)
                {
                    throw new InvalidOperationException(schemers.ToString() + ">スキーマバージョンが間違っております。 Version=" + version + ". " + "(1604)");
                }

            }


            switch (schemers)
            {
                case Schemers.Pnt:
                    // The constructor is chosen by matching the types in args; with no match,
                    // reflection throws rather than returning null.
                    return (Schemer)typeof(Ver4.Pnt).InvokeMember(null,
                                    System.Reflection.BindingFlags.CreateInstance,
                                    null,
                                    null,
                                    args
                                    );

                default:
                    throw new InvalidOperationException(schemers.ToString() + ">スキーマバージョンが間違っております。 Version=" + version + ". " + "(1604)");
            }

        }

    }


}
