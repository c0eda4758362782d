using System;
using System.Collections.Generic;
using System.IO;
using StandardContents.Data;
using StandardContents.SQLite;

namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// 形鋼の規格データ: the catalogue rows of each kind, read from the contents database
    /// (StandardContents.db beside the assembly, one table per ShapedSteelType with the columns
    /// Name, Standards, StandardsName and the sizes of its data class).
    /// </summary>
    public class ShapedSteelDataList : StandardContentsDataList
    {
        public ShapedSteelDataList()
        {
            _Type = StandardContentsType.ShapedSteel;
        }

        public static string DatabasePath { get; set; } = Path.Combine(Constants.AssemblyPath, "StandardContents.db");

        public Dictionary<ShapedSteelType, List<StandardContentsData>> DataList { get; } = new Dictionary<ShapedSteelType, List<StandardContentsData>>();

        /// <summary>Reads the rows of one kind; an unreadable database gives an empty list.</summary>
        public void LoadDatabase(ShapedSteelType type)
        {
            var list = new List<StandardContentsData>();
            DataList[type] = list;
            var dataType = DataType(type);
            if (dataType == null) return;

            using (var db = new ConnectionDatabase(DatabasePath))
            {
                // The table name comes from the enum, never from input.
                using (var reader = db.ExecuteReader($"SELECT * FROM {type} ORDER BY rowid"))
                {
                    if (reader == null) return;
                    while (reader.Read())
                    {
                        var item = (StandardContentsData)Activator.CreateInstance(dataType);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var prop = dataType.GetProperty(reader.GetName(i));
                            if (prop == null || !prop.CanWrite || reader.IsDBNull(i)) continue;
                            prop.SetValue(item, prop.PropertyType == typeof(double) ? reader.GetDouble(i) : prop.PropertyType == typeof(bool) ? reader.GetInt64(i) != 0 : (object)reader.GetString(i));
                        }
                        list.Add(item);
                    }
                }
            }
        }

        private static Type DataType(ShapedSteelType type)
        {
            switch (type)
            {
                case ShapedSteelType.EqualAngel: return typeof(EqualAngelData);
                case ShapedSteelType.UnequalAngel: return typeof(UnequalAngelData);
                case ShapedSteelType.UnequalAngelThickness: return typeof(UnequalAngelThicknessData);
                case ShapedSteelType.Channel: return typeof(ChannelsData);
                case ShapedSteelType.HBeams: return typeof(HBeamsData);
                case ShapedSteelType.IBeams: return typeof(IBeamsData);
                case ShapedSteelType.CTSteel: return typeof(CTSteelData);
                case ShapedSteelType.TSteel: return typeof(TSteelData);
                case ShapedSteelType.LightGaugeAngel: return typeof(LightGaugeAngelData);
                case ShapedSteelType.LightGaugeChannel: return typeof(LightGaugeChannelData);
                case ShapedSteelType.LightGaugeCChannel: return typeof(LightGaugeCChannelData);
                case ShapedSteelType.LightGaugeZ: return typeof(LightGaugeZData);
                case ShapedSteelType.LightGaugeZChannel: return typeof(LightGaugeZChannelData);
                case ShapedSteelType.LightGaugeHat: return typeof(LightGaugeHatData);
                case ShapedSteelType.FlatSteel: return typeof(FlatSteelData);
                case ShapedSteelType.RoundBar: return typeof(RoundBarData);
                case ShapedSteelType.SquareBar: return typeof(SquareBarData);
                case ShapedSteelType.SteelTube: return typeof(SteelTubeData);
                case ShapedSteelType.SquareSteelTube: return typeof(SquareSteelTubeData);
                default: return null;
            }
        }
    }
}
