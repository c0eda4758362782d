/*
 * Writes and reads the extended data records that tie a placement line to its drawn entities and
 * dialog settings. Each Append method adds an application name (code 1001), followed by strings
 * (1000), brace markers (1002) and handles (1005), to a ResultBuffer. GetGroup, GetForm and
 * GetLineHandle read the same records back by fixed position, so the write and read layouts must
 * change together. Handles gathers handles either from a DrawDefline or from the DEFLINE_GROUP
 * record.
 */
using Itjp.Ijcad.DatabaseServices;
using Mechcalc.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8604

namespace Mechcalc.Utility
{
  /// <summary>
  /// 材料配置ラインXデータ操作クラス
  /// <para>
  /// #DEFLINE_GROUP
  /// ...DWG図形を管理するグループデータ
  /// #DEFLINE_FORM
  /// ...設定画面の値
  /// #DEFLINE_VALUE
  /// ...プログラムバージョン
  /// #DEFLINE_LINE
  /// ...材料配置ラインデータ
  /// </para>
  /// </summary>
  internal class XDataDefline
  {
    /// <summary>
    /// 配置ラインに紐づく図形のハンドルの一覧
    /// </summary>
    public class Handles
    {
      /// <summary>
      /// 管理対象BLOCKのハンドル
      /// </summary>
      public Handle Block { get; set; }

      /// <summary>
      /// 定義ラインのハンドル
      /// </summary>
      public Handle Line { get; set; }

      /// <summary>
      /// 線分オブジェクトのハンドルリスト
      /// </summary>
      public List<Handle> PolylineItems { get; private set; }

      /// <summary>
      /// BLOCKオブジェクトのハンドルリスト
      /// </summary>
      public List<Handle> BlockItems { get; private set; }

      /// <summary>
      /// 曲線オブジェクトのハンドルリスト
      /// </summary>
      public List<Handle> DonutItems { get; private set; }

      /// <summary>
      /// 記録された設定値
      /// </summary>
      public DefLineData FormItems { get; private set; }

      /// <summary>
      /// 初期化
      /// </summary>
      public Handles()
      {
        // The lists start empty so that GetGroup and the DrawDefline constructor can add to them;
        // both append rather than replace, so each needs a fresh instance.
        PolylineItems = new List<Handle>();
        BlockItems = new List<Handle>();
        DonutItems = new List<Handle>();
      }

      /// <summary>
      /// 図形オブジェクトの情報を元に初期化
      /// </summary>
      /// <param name="draw"></param>
      public Handles(DrawDefline draw) : this()
      {
        Line = draw.LineId.Handle;
        Block = draw.BlockId.Handle;

        // A default GraphIds provides the ids whenever one of the six graphs is null, so the chain
        // below needs no null checks.
        DrawDefline.GraphIds identity = new DrawDefline.GraphIds();

        // 複数選択のハンドルを処理、曲線は除外
        var tmpIds = new List<ObjectId>();
        // Non-curve ids of all six graphs are joined in the order Mb, Mb1, Mb2, S, S1, S2 into one
        // flat list; the stored record keeps no boundary between graphs.
        tmpIds.AddRange(draw.GraphMb?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        tmpIds.AddRange(draw.GraphMb1?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        tmpIds.AddRange(draw.GraphMb2?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        tmpIds.AddRange(draw.GraphS?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        tmpIds.AddRange(draw.GraphS1?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        tmpIds.AddRange(draw.GraphS2?.ToIdsExceptKyokuti() ?? identity.ToIdsExceptKyokuti());
        PolylineItems.AddRange(tmpIds.Select(a => a.Handle));

        // 支点のハンドルを全て取得
        BlockItems.AddRange(draw.SijiList.Where(a => a.ObjId.IsValid).Select(a => a.ObjId.Handle));

        // 各曲げモーメント図の曲線のみ取得
        var kList = new List<ObjectId>();

        // Curve ids go into DonutItems, a list kept apart from the polyline handles, in the same
        // graph order.
        if (draw.GraphMb != null)
        {
          kList.AddRange(draw.GraphMb.KyokutiIds);
        }
        if (draw.GraphMb1 != null)
        {
          kList.AddRange(draw.GraphMb1.KyokutiIds);
        }
        if (draw.GraphMb2 != null)
        {
          kList.AddRange(draw.GraphMb2.KyokutiIds);
        }
        if (draw.GraphS != null)
        {
          kList.AddRange(draw.GraphS.KyokutiIds);
        }
        if (draw.GraphS1 != null)
        {
          kList.AddRange(draw.GraphS1.KyokutiIds);
        }
        if (draw.GraphS2 != null)
        {
          kList.AddRange(draw.GraphS2.KyokutiIds);
        }
        DonutItems.AddRange(kList.Select(a => a.Handle));
      }

      /// <summary>
      /// データベースオブジェクトに、紐づくオブジェクトのグループ情報をXデータで付与
      /// </summary>
      /// <param name="rb">拡張データバッファー</param>
      public void AppendGroup(ResultBuffer rb)
      {
        // Layout after the app name: index 1 '{', 2 Block, 3 Line, then the polyline handles, '}',
        // '{', 'BLOCK', '{', the block handles, '}', 'DONUT', '{', the curve handles, '}', '}'.
        // GetGroup reads the record by these positions.
        rb.Add(new TypedValue(1002, "{"));
        rb.Add(new TypedValue(1005, Block));
        rb.Add(new TypedValue(1005, Line));
        PolylineItems.ForEach(a => rb.Add(new TypedValue(1005, a)));
        rb.Add(new TypedValue(1002, "}"));
        rb.Add(new TypedValue(1002, "{"));
        rb.Add(new TypedValue(1000, "BLOCK"));
        rb.Add(new TypedValue(1002, "{"));
        BlockItems.ForEach(a => rb.Add(new TypedValue(1005, a)));
        rb.Add(new TypedValue(1002, "}"));
        rb.Add(new TypedValue(1000, "DONUT"));
        rb.Add(new TypedValue(1002, "{"));
        DonutItems.ForEach(a => rb.Add(new TypedValue(1005, a)));
        rb.Add(new TypedValue(1002, "}"));
        rb.Add(new TypedValue(1002, "}"));
      }

      /// <summary>
      /// 配置ラインのXデータからグループ情報を取得、失敗したらfalseを戻す
      /// </summary>
      /// <param name="line"></param>
      /// <returns></returns>
      public bool GetGroup(DBObject line)
      {
        using (var rb = line.GetXDataForApplication("DEFLINE_GROUP"))
        {
          // Null means the object carries no DEFLINE_GROUP record, and the lists stay unchanged.
          if (rb == null)
          {
            return false;
          }

          // Index 0 is the application name entry, so Block and Line sit at 2 and 3, after the
          // opening brace.
          var tvs = rb.AsArray();

          // Handles come back as hexadecimal strings, parsed in base 16 into the Int64 that a
          // Handle takes.
          Block = new Handle(Convert.ToInt64((string)tvs[2].Value, 16));
          Line = new Handle(Convert.ToInt64((string)tvs[3].Value, 16));

          var i = 4;
          // Each run of handles ends at the first entry whose code is not 1005, so an empty list
          // works: the loop stops at once on the closing brace.
          while (tvs[i].TypeCode == 1005)
          {
            PolylineItems.Add(new Handle(Convert.ToInt64((string)tvs[i++].Value, 16)));
          }

          // }、{、BLOCK、{ を飛ばす
          i += 4;
          // With two polyline handles at 4 and 5, the markers fill 6 to 9 and the block handles
          // start at 10.
          while (tvs[i].TypeCode == 1005)
          {
            BlockItems.Add(new Handle(Convert.ToInt64((string)tvs[i++].Value, 16)));
          }

          // }、DONUT、｛ を飛ばす
          i += 3;
          // In a record written by AppendGroup, the two closing braces keep this last loop from
          // running past the array.
          while (tvs[i].TypeCode == 1005)
          {
            DonutItems.Add(new Handle(Convert.ToInt64((string)tvs[i++].Value, 16)));
          }
        }

        return true;
      }

      /// <summary>
      /// 配置ラインのXデータから設定画面の値を取得、失敗したらfalseを戻す
      /// </summary>
      /// <param name="line"></param>
      /// <returns></returns>
      public bool GetForm(DBObject line)
      {
        // FormItems is replaced before the lookup, so a false result still leaves a default
        // DefLineData rather than the previous values.
        FormItems = new DefLineData();
        using (var rb = line.GetXDataForApplication("DEFLINE_FORM"))
        {
          if (rb == null)
          {
            return false;
          }

          var tvs = rb.AsArray();
          // Index 0 is the application name, 1 '{', 2 'BLOCK' and 3 '{', so the flags begin at 4
          // and Title is at 9.
          var i = 4;

          FormItems.IsDraw1 = Parse<bool>(tvs[i++].Value);
          FormItems.IsDraw2 = Parse<bool>(tvs[i++].Value);
          FormItems.IsDrawS = Parse<bool>(tvs[i++].Value);
          FormItems.IsAutoSplit = Parse<bool>(tvs[i++].Value);
          FormItems.SplitCount = Parse<int>(tvs[i++].Value);
          FormItems.Title = tvs[i].Value.ToString();

          // Skips Title, '}', 'MATERIAL' and '{', moving from 9 to 13, where MaterialName was
          // written.
          i += 4;

          FormItems.Material.MaterialName = tvs[i++].Value.ToString();
          FormItems.Material.E = tvs[i++].Value.ToString();
          // Only the name, E and Re are stored; IsDrawMb, Poisson and Density keep their defaults
          // after reading.
          FormItems.Material.Re = tvs[i].Value.ToString();
        }

        return true;
      }

      /// <summary>
      /// 文字列を指定した型への値に変換
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="value"></param>
      /// <returns></returns>
      private static T Parse<T>(object value)
      {
        // Null, empty or unconvertible values yield default(T), which is false for bool and 0 for
        // int; 'True', as written by bool.ToString, parses back through the type's converter.
        try
        {
          if (value == null)
          {
            return default(T);
          }
          if (string.IsNullOrEmpty(value.ToString()))
          {
            return default(T);
          }
          return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(value.ToString());
        }
        catch
        {
          return default(T);
        }
      }
    }

    /// <summary>
    /// グループデータをXデータで付与
    /// </summary>
    /// <param name="rb">拡張データバッファー</param>
    /// <param name="hds">配置ラインの設定</param>
    public static void AppendDeflineGroup(ResultBuffer rb, Handles hds)
    {
      // The application name must come first, because GetXDataForApplication finds the record by
      // it and the group layout counts it as index 0.
      rb.Add(new TypedValue(1001, "DEFLINE_GROUP"));
      hds.AppendGroup(rb);
    }

    /// <summary>
    /// 設定画面の値をXデータで付与
    /// </summary>
    /// <param name="rb">拡張データバッファー</param>
    /// <param name="data">配置ラインの設定</param>
    public static void AppendDeflineForm(ResultBuffer rb, DefLineData data)
    {
      rb.Add(new TypedValue(1001, "DEFLINE_FORM"));

      // These positions must match the fixed indices used in GetForm.
      rb.Add(new TypedValue(1002, "{"));

      rb.Add(new TypedValue(1000, "BLOCK"));
      rb.Add(new TypedValue(1002, "{"));
      rb.Add(new TypedValue(1000, data.IsDraw1.ToString()));
      rb.Add(new TypedValue(1000, data.IsDraw2.ToString()));
      rb.Add(new TypedValue(1000, data.IsDrawS.ToString()));
      rb.Add(new TypedValue(1000, data.IsAutoSplit.ToString()));
      rb.Add(new TypedValue(1000, data.SplitCount.ToString()));
      rb.Add(new TypedValue(1000, data.Title));
      rb.Add(new TypedValue(1002, "}"));

      rb.Add(new TypedValue(1000, "MATERIAL"));
      rb.Add(new TypedValue(1002, "{"));
      rb.Add(new TypedValue(1000, data.Material.MaterialName));
      rb.Add(new TypedValue(1000, data.Material.E));
      rb.Add(new TypedValue(1000, data.Material.Re));
      rb.Add(new TypedValue(1002, "}"));

      rb.Add(new TypedValue(1002, "}"));
    }

    /// <summary>
    /// 定義ラインデータで使用したバージョン番号をXデータで付与
    /// </summary>
    /// <param name="rb">拡張データバッファー</param>
    public static void AppendDeflineValue(ResultBuffer rb)
    {
      // Writes a fixed marker string inside braces under DEFLINE_VALUE.
      rb.Add(new TypedValue(1001, "DEFLINE_VALUE"));
      rb.Add(new TypedValue(1002, "{"));
      rb.Add(new TypedValue(1000, "2019.12.1.1"));
      rb.Add(new TypedValue(1002, "}"));
    }

    /// <summary>
    /// 定義ラインのハンドルをXデータで付与
    /// </summary>
    /// <param name="rb">拡張データバッファー</param>
    /// <param name="lineId">定義ラインID</param>
    public static void AppendDeflineLine(ResultBuffer rb, ObjectId lineId)
    {
      rb.Add(new TypedValue(1001, "DEFLINE_LINE"));
      // The handle lands at index 1 of the record, where GetLineHandle reads it.
      rb.Add(new TypedValue(1005, lineId.Handle));
    }

    /// <summary>
    /// DBオブジェクトから定義ラインのハンドルを取得する
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static Handle? GetLineHandle(DBObject obj)
    {
      using (var rb = obj.GetXDataForApplication("DEFLINE_LINE"))
      {
        if (rb == null)
        {
          // An object without a DEFLINE_LINE record returns null rather than throwing.
          return null;
        }

        var tvs = rb.AsArray();

        return new Handle(Convert.ToInt64((string)tvs[1].Value, 16));
      }
    }
  }
}
