using System;

#pragma warning disable CS8618

namespace Mechcalc.Model
{
  /// <summary>
  /// 材料配置ラインの配置設定
  /// </summary>
  internal class DefLineData
  {
    /// <summary>
    /// 内力図1を生成するか
    /// </summary>
    public bool IsDraw1 { get; set; }

    /// <summary>
    /// 内力図2を生成するか
    /// </summary>
    public bool IsDraw2 { get; set; }

    /// <summary>
    /// 曲げモーメント図を生成するか
    /// </summary>
    public bool IsDrawMb { get; set; }

    /// <summary>
    /// 任意せん断応力度図を生成するか
    /// </summary>
    public bool IsDrawS { get; set; }

    /// <summary>
    /// 自動分割する
    /// </summary>
    public bool IsAutoSplit { get; set; }

    /// <summary>
    /// 分割数
    /// </summary>
    public int SplitCount { get; set; }

    /// <summary>
    /// 図番
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// 材料情報
    /// </summary>
    public MaterialData Material { get; set; }

    /// <summary>
    /// 配置設定の初期化
    /// </summary>
    public DefLineData()
    {
      // Material is created up front so GetForm can set its fields without a null check.
      Material = new MaterialData();
    }
  }

  /// <summary>
  /// 材料配置ラインの材料情報
  /// </summary>
  internal class MaterialData
  {
    /// <summary>
    /// 種類
    /// </summary>
    public string MaterialName { get; set; }

    /// <summary>
    /// 縦弾性係数
    /// </summary>
    public string E { get; set; }

    /// <summary>
    /// 基準強度
    /// </summary>
    public string Re { get; set; }

    /// <summary>
    /// ポアソン比
    /// </summary>
    public string Poisson { get; set; }

    /// <summary>
    /// 単位体積重量
    /// </summary>
    public string Density { get; set; }

    /// <summary>
    /// 未入力でない項目が数値で表現できる値か確認
    /// </summary>
    /// <returns></returns>
    public bool IsValidate()
    {
      // A value passes only if it parses as a double and is strictly positive, so "0", "-1", empty
      // and null all fail.
      Func<string, bool> test = value =>
      {
        if (!double.TryParse(value, out var val))
        {
          return false;
        }
        if (val <= 0)
        {
          return false;
        }

        return true;
      };

      // Name, E and Re are required. Poisson and Density are not checked, so empty or non-numeric
      // values there still pass.
      if (string.IsNullOrEmpty(MaterialName))
      {
        return false;
      }
      if (!test(E))
      {
        return false;
      }
      if (!test(Re))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// 全部未入力かを判定
    /// </summary>
    /// <returns></returns>
    public bool IsAllNull()
    {
      // Only null or empty counts as not entered; a whitespace-only field makes this false.
      if (!string.IsNullOrEmpty(MaterialName))
      {
        return false;
      }
      if (!string.IsNullOrEmpty(E))
      {
        return false;
      }
      if (!string.IsNullOrEmpty(Re))
      {
        return false;
      }
      if (!string.IsNullOrEmpty(Poisson))
      {
        return false;
      }
      if (!string.IsNullOrEmpty(Density))
      {
        return false;
      }

      return true;
    }
  }

  /// <summary>
  /// 曲線上のX,Z値を表す補助クラス
  /// </summary>
  internal class MinMaxPoint
  {
    public MinMaxPoint(double x, double z, bool isKyokuti = false)
    {
      X = x;
      Z = z;
      IsKyokuti = isKyokuti;
    }

    public double X { get; set; }

    public double Z { get; set; }

    public bool IsKyokuti { get; set; }
  }
}
