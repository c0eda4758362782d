using Brimeto.Vce.Alignment;
using Convert = System.Convert;
using Brimeto.Vce.Data.Interfaces;
using System;
using System.Collections.Generic;

namespace GARTEBEX.Data.Converter.Sima
{
    //整数型変数バッファ
    public class IntBuffer
    {
        public bool Got;		//読み込むデータがあるか (除去しない)
        public int Value;	//読み込んだデータ

        public IntBuffer()
        {
            Initialize();
        }
        /// <summary>
        /// Got and Value are overwritten right after Initialize, so the reset only matters for the
        /// parameterless form.
        /// </summary>
        public IntBuffer(bool got, int val)
        {
            Initialize();
            {
                Got = got;
                Value = val;
            }
        }
        /// <summary>
        /// Resets the buffer to "not read" with value 0; call this before reusing one buffer for
        /// the next field.
        /// </summary>
        public void Initialize()
        {
            Got = false;

            Value = 0;
        }
        /// <summary>
        /// Copies both fields, so this buffer stays independent of src afterwards; a null src
        /// throws NullReferenceException.
        /// </summary>
        public void CopyFrom(IntBuffer src)
        {
            Got = src.Got;
            Value = src.Value;
        }
    }

    //実数型変数バッファ
    public class RealBuffer
    {
        public bool Got;		//読み込むデータがあるか (除去しない)
        public double Value;	//読み込んだデータ

        public RealBuffer()
        {
            Initialize();
        }

        public RealBuffer(bool got, double val)
        {
            Initialize();
            {
                Got = got;
                Value = val;
            }
        }

        /// <summary>
        /// Same reset rule as IntBuffer: Got false and Value 0.
        /// </summary>
        public void Initialize()
        {
            Got = false;

            Value = 0;
        }

        public void CopyFrom(RealBuffer src)
        {
            Got = src.Got;
            Value = src.Value;
        }
    }

    //文字型変数バッファ
    public class StrBuffer
    {
        public bool Got;		//読み込むデータがあるか (除去しない)
        public string String;	//読み込んだデータ

        public StrBuffer()
        {
            Initialize();
        }

        public StrBuffer(bool got, string str)
        {
            Initialize();
            {
                Got = got;
                String = str;
            }
        }

        /// <summary>
        /// Resets to an empty string rather than null, so String is non-null after a reset.
        /// </summary>
        public void Initialize()
        {
            Got = false;

            String = "";
        }
        public void CopyFrom(StrBuffer src)
        {
            Got = src.Got;
            String = src.String;
        }
    }
    //Aセクション　Point (座標ポイント)

    public class AData
    {
        public int PointNo;
        public string PointName = "";
        public RealBuffer X = new RealBuffer();
        public RealBuffer Y = new RealBuffer();
        public RealBuffer H = new RealBuffer();

        //コンストラクター
        public AData(int no, string name,
                     RealBuffer x, RealBuffer y, RealBuffer h)
        {
            PointNo = no;
            PointName = name;
            // Contents are copied, not the buffer objects, so the caller may go on reusing x, y
            // and h.
            X.CopyFrom(x);
            Y.CopyFrom(y);
            H.CopyFrom(h);
        }
    }

    //Cセクション 曲線要素
    public class CData01
    {
        public IntBuffer SmallOrBig = new IntBuffer();
        public RealBuffer Radius = new RealBuffer();

        public CData01(IntBuffer sorb, RealBuffer r)
        {
            // Copies values, so the record is unaffected when the caller reinitialises its
            // buffers.
            SmallOrBig.CopyFrom(sorb);
            Radius.CopyFrom(r);
        }
    }

    //クロソイド・逆クロソイド
    public class CData02
    {
        public RealBuffer Parameter = new RealBuffer();
        public RealBuffer StartRadius = new RealBuffer();
        public RealBuffer EndRadius = new RealBuffer();

        public CData02(RealBuffer param, RealBuffer sr, RealBuffer er)
        {
            Parameter.CopyFrom(param);
            StartRadius.CopyFrom(sr);
            EndRadius.CopyFrom(er);
        }
    }

    //Bセクション
    public class BData01
    {
        /// <summary>
        /// PointNo is held as text here, unlike the int PointNo in AData.
        /// </summary>
        public string PointNo = "";
        public string PointName = "";

        public BData01(string no, string name)
        {
            PointNo = no;
            PointName = name;
        }
    }

    //Bセクション 線形関係数値
    public class BData03
    {
        public RealBuffer CumulativeDist = new RealBuffer();

        public BData03(RealBuffer cumulativeDist)
        {
            CumulativeDist.CopyFrom(cumulativeDist);
        }
    }

    //Fセクション ルートヘッダ情報
    public class FData00
    {
        public string RouteNo = "";
        public string RouteName = "";
        public string GroupNo = "";
        public IntBuffer RouteKind = new IntBuffer();

        public FData00(string no, string name, string grpno, IntBuffer kind)
        {
            RouteNo = no;
            RouteName = name;
            GroupNo = grpno;
            // Only RouteKind is a buffer; the three strings are stored as given.
            RouteKind.CopyFrom(kind);
        }
    }

    //Fセクション
    public class FData03
    {
        public RealBuffer StartCumulativeDist = new RealBuffer();
        public RealBuffer MainInterval = new RealBuffer();
        public RealBuffer SubInterval = new RealBuffer();

        public FData03(RealBuffer startCumulativeDist,
                   RealBuffer mainInterval, RealBuffer subInterval)
        {
            StartCumulativeDist.CopyFrom(startCumulativeDist);
            MainInterval.CopyFrom(mainInterval);
            SubInterval.CopyFrom(subInterval);
        }
    }

    public class FDataM
    {
        /// <summary>
        /// Fields that were never assigned stay null, so readers must check each one before use.
        /// </summary>
        public BData01 m_BData01;
        public BData03 m_BData03;
        public CData01 m_CData01;
        public CData02 m_CData02;
        public bool m_CData00;
        public bool m_CData99;
        public bool m_IsElement;
    }

    //Fセクション
    public class FData
    {
        public FData00 m_FData00;
        public FData03 m_FData03;
        /// <summary>
        /// This list has no initializer and stays null until assigned.
        /// </summary>
        public List<FDataM> m_FDataM;
    }

    public class FDataResult
    {
        /// <summary>
        /// Route and group numbers are ints here while FData00 holds them as strings, so whoever
        /// builds this record has to convert them.
        /// </summary>
        public int RouteNo;
        public int GroupNo;
        public Brimeto.Vce.Alignment.ProfileView m_Alignment;
        public string RouteName = "";
        public IntBuffer RouteKind = new IntBuffer();
        public FDataResult(int no, string name, int grpno, IntBuffer kind, Brimeto.Vce.Alignment.ProfileView pv)
        {
            RouteNo = no;
            RouteName = name;
            GroupNo = grpno;
            // The kind is copied, but pv is stored by reference.
            RouteKind.CopyFrom(kind);
            m_Alignment = pv;
        }
    }

    //Hセクション ルート情報
    public class HData01
    {
        public int ObsPointType;
        public string PointName = "";
        public RealBuffer AddDistance = new RealBuffer();
        public RealBuffer H = new RealBuffer();

        public HData01(string name, RealBuffer addDistance,
                       RealBuffer h, int obsPointType)
        {
            PointName = name;
            // Stores the caller's buffer objects themselves, not copies, so later changes to those
            // buffers show up in this record.
            AddDistance = addDistance;
            H = h;
            ObsPointType = obsPointType;
        }
    }

    //Hセクション
    public class HData
    {
        public string RouteName = "";
        public List<HData01> m_HData01 = new List<HData01>();

        //コンストラクター
        public HData(string name)
        {
            RouteName = name;
            // Replaces the list made by the field initializer; each HData starts with an empty
            // list.
            m_HData01 = new List<HData01>();
        }

        public void Add(HData01 hData01)
        {
            // Appends in call order and keeps duplicates.
            m_HData01.Add(hData01);
        }
    }

    //Iセクション エレメント情報
    public class IData02
    {
        public string PointName = "";
        public RealBuffer AddDistance = new RealBuffer();
        public RealBuffer H = new RealBuffer();

        public IData02(string name,
                       RealBuffer addDistance, RealBuffer h)
        {
            PointName = name;
            // As in HData01, these are shared references to the caller's buffers.
            AddDistance = addDistance;
            H = h;
        }
    }

    //Iセクション
    public class IData01
    {
        public string PointName = "";
        public RealBuffer AddDistance = new RealBuffer();
        public RealBuffer H = new RealBuffer();
        public List<IData02> m_IData02 = new List<IData02>();

        //コンストラクター
        public IData01()
        {
            // The parameterless form leaves PointName empty and AddDistance and H as fresh unread
            // buffers.
            m_IData02 = new List<IData02>();
        }
        public IData01(string name,
                       RealBuffer addDistance, RealBuffer h)
        {
            PointName = name;
            m_IData02 = new List<IData02>();
            // Shares the caller's buffer objects rather than copying them.
            AddDistance = addDistance;
            H = h;
        }

        //Iセクション
        public void Add_I02(IData02 iData02)
        {
            // Child records keep the order in which they were added.
            m_IData02.Add(iData02);
        }
    }

    //Iセクション
    public class IData
    {
        public string RouteName = "";
        public List<IData01> m_IData01 = new List<IData01>();

        public IData(string name)
        {
            RouteName = name;
            m_IData01 = new List<IData01>();
        }

        public void Add_I01(IData01 iData01)
        {
            // Appends in call order; a null or repeated entry is stored as given.
            m_IData01.Add(iData01);
        }
    }
}
