/*
 * Models one support or load condition placed along a beam line. It holds the position in
 * millimetres, applied values, reactions, equivalent loads, deflections, and three flags marking
 * which components are free. Initialize derives those flags from the condition type. ToInputData
 * turns a list of conditions into ordered analysis input by adding line ends, splitting
 * overlapping distributed loads into segments and computing segment lengths in metres.
 * GetStructSiji and SetStructSiji copy values to and from a StructSiji, while KeepReaction and
 * SubstEquiv move restrained components into the reaction fields. Check rejects lists with too few
 * restraints, and GetBlockName and GetSijiType map types to and from drawing block names.
 */
using Itjp.Ijcad.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mechcalc.Utility
{
    /// <summary>
    /// 荷重条件クラス
    /// </summary>
    public class Siji
    {
        /// <summary>荷重条件の種類<summary>
        public SijiType Type { get; set; }
        /// <summary>ハンドルとIDの情報<summary>
        public ObjectId ObjId { get; set; }
        /// <summary>ブロック情報<summary>
        public ObjectId BlkId { get; set; }
        /// <summary>荷重条件を作用させる位置 [mm]<summary>
        public double PosX { get; set; }
        /// <summary>分布荷重を終了させる位置 [mm]<summary>
        public double EndPosX { get; set; }
        /// <summary>荷重条件の回転角度 [deg]<summary>
        public double Rotation { get; set; }
        /// <summary>単位長さ[m]<summary>
        public double L { get; set; }
        /// <summary>X方向の作用力[N/m]<summary>
        public double Fx { get; set; }
        /// <summary>Z方向の作用力[N/m]<summary>
        public double Fz { get; set; }
        /// <summary>Y軸回り作用モーメント[(N/m)・m=N]<summary>
        public double M { get; set; }
        /// <summary>集中荷重の作用幅[m]<summary>
        public double Span { get; set; }
        /// <summary>X方向の反力[N/m]<summary>
        public double Rfx { get; set; }
        /// <summary>Z方向の反力[N/m]<summary>
        public double Rfz { get; set; }
        /// <summary>Y軸回りの反モーメント[(N/m)・m=N]<summary>
        public double Rm { get; set; }
        /// <summary>集中荷重の自重相当分[N/m]<summary>
        public double Wz { get; set; }
        /// <summary>せん断力の等価分布荷重[N/m]<summary>
        public double Efz { get; set; }
        /// <summary>曲げモーメントの等価分布荷重[m]<summary>
        public double Em { get; set; }
        /// <summary>X方向のたわみ角<summary>
        public double Dx { get; set; }
        /// <summary>Z方向のたわみ量<summary>
        public double Dz { get; set; }
        /// <summary>Y軸回りのたわみ角<summary>
        public double Dm { get; set; }
        /// <summary>支持情報(X方向)<summary>
        public bool IsValidFx { get; set; }
        /// <summary>支持情報(Z方向)<summary>
        public bool IsValidFz { get; set; }
        /// <summary>支持情報(Y軸回り)<summary>
        public bool IsValidM { get; set; }
        /// <summary>分割の場合のグループ<summary>
        public List<Siji> Group { get; set; }
        /// <summary>分割する場合の長さのリスト<summary>
        public List<double> SplitLenList { get; set; }

        /// <summary>
        /// 指定の荷重条件で生成する
        /// </summary>
        public Siji(SijiType type)
        {
            // Only Type and the three free flags are set here; every numeric property starts at 0,
            // and Group and SplitLenList stay null.
            Initialize(type);
        }

        /// <summary>
        /// ブロック名から荷重条件を生成する
        /// </summary>
        public Siji(string blockName)
        {
            // An unrecognised block name makes GetSijiType throw ArgumentException, so
            // construction fails. A name whose sixth character is Q always yields DStart, never
            // DEnd.
            SijiType type = GetSijiType(blockName);
            Initialize(type);
        }

        /// <summary>
        /// 指定の拘束条件情報を元に初期化
        /// </summary>
        public void Initialize(SijiType type)
        {
            // A true flag means the component is free and a false flag means it is restrained. All
            // three start free, and the switch clears the ones each support holds: Fixed holds Fx,
            // Fz and M, Support holds Fx and Fz, MoveSupport holds Fz, and Guide holds M. Load,
            // Term, DStart and DEnd types stay fully free.
            Type = type;
            IsValidFx = true;
            IsValidFz = true;
            IsValidM = true;

            switch (type)
            {
                case SijiType.Fixed:
                    IsValidFx = false;
                    IsValidFz = false;
                    IsValidM = false;
                    break;
                case SijiType.Support:
                    IsValidFx = false;
                    IsValidFz = false;
                    break;
                case SijiType.MoveSupport:
                    IsValidFz = false;
                    break;
                case SijiType.Guide:
                    IsValidM = false;
                    break;
            }
        }

        /// <summary>
        /// インスタンスの複製を生成する
        /// </summary>
        public Siji Clone()
        {
            // Only the listed fields are copied; EndPosX, Rotation, Wz, reactions, equivalent
            // loads, deflections, Group and SplitLenList take their defaults. ToInputData sets
            // EndPosX and Span on the copy afterwards.
            return new Siji(Type)
            {
                ObjId = this.ObjId,
                BlkId = this.BlkId,
                PosX = this.PosX,
                Span = this.Span,
                L = this.L,
                Fx = this.Fx,
                Fz = this.Fz,
                M = this.M
            };
        }

        /// <summary>
        /// デバッグ用IF
        /// </summary>
        public override string ToString()
        {
            // In this text, "i" marks a free component and "o" a restrained one.
            return string.Format("<{0,-11}> ({1})Fx={2:0.###}, ({3})Fz={4:0.###}, ({5})M={6:0.###}, Rfx={7:0.###}, Rfz={8:0.###}, Rm={9:0.###}, Wz={10:0.###}, Efz={11:0.###}, Em={12:0.###}, dx={13:0.###E0}, dz={14:0.###E0}, dm={15:0.###E0}, L={16:0.###}",
                Type.ToString(),
                IsValidFx ? "i" : "o", Fx,
                IsValidFz ? "i" : "o", Fz,
                IsValidM ? "i" : "o", M,
                Rfx, Rfz, Rm, Wz, Efz, Em, Dx, Dz, Dm, L);
        }

        /// <summary>
        /// 支持情報で反力除いた値を計算結果へ移す
        /// </summary>
        public void KeepReaction()
        {
            // For each restrained component, the computed value is moved into the matching
            // reaction with its sign flipped, and the component is cleared. For example, a Support
            // with Fz = 120 ends with Rfz = -120 and Fz = 0. Free components are left untouched.
            if (!IsValidFx)
            {
                Rfx = -Fx;
                Fx = 0;
            }
            if (!IsValidFz)
            {
                Rfz = -Fz;
                Fz = 0;
            }
            if (!IsValidM)
            {
                Rm = -M;
                M = 0;
            }
        }

        /// <summary>
        /// 計算用値を実反力値へ置き換え
        /// </summary>
        public void SubstEquiv()
        {
            // Efz and Em are subtracted from Fz and M whether or not the component is restrained;
            // restrained components also get them added back into the reaction. Trace: restrained
            // Fz = 0, Rfz = -120, Efz = 30 gives Fz = -30 and Rfz = -90.
            Fz -= Efz;
            if (!IsValidFz)
            {
                Rfz += Efz;
            }
            M -= Em;
            if (!IsValidM)
            {
                Rm += Em;
            }
        }

        /// <summary>
        /// 不足支持のチェック
        /// </summary>
        public static bool Check(List<Siji> sijiList)
        {
            // These count how many conditions restrain each component. The list passes with at
            // least one Fx and one Fz restraint, plus either one moment restraint or a second Fz
            // restraint. A Support with a MoveSupport (1, 2, 0) passes, a single Fixed (1, 1, 1)
            // passes, and a lone Support (1, 1, 0) fails.
            int nofx = sijiList.Count(a => !a.IsValidFx);
            int nofz = sijiList.Count(a => !a.IsValidFz);
            int nom = sijiList.Count(a => !a.IsValidM);
            if ((nofx >= 1 && nofz >= 1) && (nom >= 1 || nofz >= 2)) { return true; }           //静定：成立する制約条件または安定構造

            //不足支持
            Logger.Log.Debug(string.Format("支持が不十分：fxCnt={0}, fzCnt={1}, mCnt={2}", nofx, nofz, nom));
            // On failure, the counts are logged and an error is shown to the user before returning
            // false.
            Message.ShowError("支持が不十分です。");
            return false;
        }

        /// <summary>
        /// リストに端点追加、重なり部分を集約して分割
        /// </summary>
        public static List<Siji> ToInputData(List<Siji> sijiList, double lineLen)
        {
            // The caller's list is modified in place: two Term entries at 0 and lineLen are added,
            // and below, one DEnd is added for each DStart.
            sijiList.Add(new Siji(SijiType.Term) { PosX = 0 });
            sijiList.Add(new Siji(SijiType.Term) { PosX = lineLen });

            // ToList takes a snapshot, so the DEnd entries added in the loop do not change what is
            // enumerated.
            var DSTArt = sijiList.Where(a => a.Type == SijiType.DStart).ToList();
            foreach (Siji item in DSTArt)
            {
                Siji dEnd = new Siji(SijiType.DEnd) {PosX = item.EndPosX};
                sijiList.Add(dEnd);
            }

            // 座標順に並べ、座標 -> ID の辞書を作る
            List<double> posList = sijiList.Select(a => a.PosX).OrderBy(a => a).ToList().Distinct().ToList();
            // Maps each distinct position to its index in the sorted posList. Lookups use exact
            // double keys, which works because PosX and EndPosX of every DStart were themselves
            // added to the list. Example: posList [0, 500, 1200, 3000] gives 500 → 1.
            var posIdict = posList.Select((double d, int i) => new Tuple<double, int>(d, i)).ToDictionary(a => a.Item1);

            // 重なり部分の集約
            SortedList<int, Siji> lines = new SortedList<int, Siji>();

            foreach (Siji sk in DSTArt)
            {
                // Indices from posId to endPosId - 1 name the elementary segments under this load.
                // If EndPosX is not beyond PosX, the loop adds nothing.
                int posId = posIdict[sk.PosX].Item2;
                int endPosId = posIdict[sk.EndPosX].Item2;

                for (int i = posId; i < endPosId; i++)
                {
                    // Trace with load A from 0 to 1200 (Fz 2) and load B from 500 to 3000 (Fz 3):
                    // A creates segments 0 and 1 with Fz 2. B finds segment 1 and raises it to 5,
                    // then creates segment 2 (1200–3000) with Fz 3.
                    if (lines.ContainsKey(i)) { lines[i].Fz += sk.Fz; }      //重なりがある
                    else
                    {
                        Siji done = sk.Clone();
                        done.PosX = posList[i];
                        done.EndPosX = posList[i + 1];
                        // Positions are in millimetres while Span is in metres, hence the division
                        // by 1000.
                        done.Span = (done.EndPosX - done.PosX) / 1000;
                        lines.Add(i,done);
                    }
                }
            }

            // The original DStart and DEnd entries are replaced by the segments. Each segment, a
            // DStart copy, is followed by its own DEnd, so touching segments give a DEnd and a
            // DStart at the same position.
            List<Siji> ret = sijiList.Where(a => a.Type != SijiType.DStart && a.Type != SijiType.DEnd).ToList();
            foreach (var item in lines)
            {
                ret.Add(item.Value);
                ret.Add(new Siji(SijiType.DEnd) { PosX = posList[item.Key+1] });
            }

            // Ties at one position sort Term first, then DEnd, then the other types, then DStart.
            // This way, a load ending there is closed before the next one starts. OrderBy is
            // stable, so entries with equal keys keep their list order.
            ret = ret.OrderBy(a => a.PosX).ThenBy(a => a.Type == SijiType.Term ? -9 : a.Type == SijiType.DEnd ? -1 : a.Type == SijiType.DStart ? 1 : 0).ToList();

            // 長さと集中荷重の作用幅算出
            for (int i = ret.Count - 2; i >= 0; i--)
            {
                // L is the distance in metres to the next entry; the last entry keeps L = 0
                // because the loop starts at Count - 2. Walking backwards lets RemoveAt drop a
                // Term that coincides with the next entry without shifting indices still to be
                // visited.
                ret[i].L = (ret[i + 1].PosX - ret[i].PosX) / 1000;
                if (ret[i].Type == SijiType.Term && MathEx.IsZero(ret[i].L)) { ret.RemoveAt(i); }
            }

            return ret;
        }

        /// <summary>
        /// ブロック名を取得する
        /// </summary>
        public string GetBlockName(double lineLen)
        {
            // Each sign letter is M when the value plus its reaction is negative and P otherwise.
            // The letter after GEFBW matches the table in GetSijiType. Example: Fixed at PosX 2500
            // on a 3000 line, with Fz + Rfz = -10 and the other sums non-negative, gives
            // "GEFBWERMPP". A Term gets only the prefix.
            string szFz = (Fz + Rfz < 0) ? "M" : "P";
            string szFx = (Fx + Rfx < 0) ? "M" : "P";
            string szM = (M + Rm < 0) ? "M" : "P";
            string blkname = "GEFBW";
            if (Type == SijiType.Fixed) 
            { 
                var dir = (PosX > lineLen * 0.5) ? "R" : "L";
                blkname += "E" + dir + szFz + szFx + szM; 
            }
            if (Type == SijiType.Support) { blkname += "F" + szFz + szFx; }
            if (Type == SijiType.MoveSupport) { blkname += "L" + szFz; }
            if (Type == SijiType.Guide) { blkname += "B" + szM; }
            if (Type == SijiType.F) { blkname += "K"; }
            if (Type == SijiType.M) { blkname += "M"; }
            if (Type == SijiType.DStart || Type == SijiType.DEnd) { blkname += "Q"; }

            return blkname;
        }

        /// <summary>
        /// ブロック名から荷重条件を取得する
        /// </summary>
        private SijiType GetSijiType(string name)
        {
            // Matching ignores case. The length check guards the read of the sixth character. A
            // wrong prefix or an unlisted letter falls through to the exception.
            string nameUpper = name.ToUpper();
            if (nameUpper.StartsWith("GEFBW") && nameUpper.Length >= 6)
            {
                switch (nameUpper[5])
                {
                    case 'E':
                        return SijiType.Fixed;
                    case 'F':
                        return SijiType.Support;
                    case 'L':
                        return SijiType.MoveSupport;
                    case 'B':
                        return SijiType.Guide;
                    case 'K':
                        return SijiType.F;
                    case 'M':
                        return SijiType.M;
                    case 'Q':
                        return SijiType.DStart;
                }
            }
            throw new ArgumentException("ブロック名エラー : " + name);
        }

        /// <summary>
        /// 構造計算に渡す為の構造体を返す
        /// </summary>
        public StructSiji GetStructSiji()
        {
            // Booleans are passed as bytes (1 for free, 0 for restrained); PosX, Rotation,
            // reactions and equivalent loads are not passed.
            var a = new StructSiji();

            a.L = L;
            a.Fx = Fx;
            a.Fz = Fz;
            a.M = M;
            a.Dx = Dx;
            a.Dz = Dz;
            a.Dm = Dm;
            a.Wz = Wz;
            a.IsValidFx = (byte)(IsValidFx ? 1 : 0);
            a.IsValidFz = (byte)(IsValidFz ? 1 : 0);
            a.IsValidM = (byte)(IsValidM ? 1 : 0);
            return a;
        }

        /// <summary>
        /// 構造計算した結果を設定
        /// </summary>
        /// <param name="siji"></param>
        public void SetStructSiji(StructSiji siji)
        {
            // Only forces, moment and deflections are read back; L, Wz and the free flags keep
            // their earlier values.
            Fx  = siji.Fx;
            Fz  = siji.Fz;
            M   = siji.M;
            Dx  = siji.Dx;
            Dz  = siji.Dz;
            Dm  = siji.Dm;
        }
    }
}
