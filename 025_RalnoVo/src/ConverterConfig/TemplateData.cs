/*
 * Carries a template's line type names and a ColorTable. The constructor creates both empty, so
 * neither starts as null, although their setters are public.
 */
using RalnoVo.ConverterConfig;
using System.Collections.Generic;

namespace RalnoVo.ConverterConfig
{
    // テンプレートに設定されている線種、色テーブルのデータ
    public class TemplateData
    {
        /// <summary>
        /// テンプレートに設定されている線種名リスト
        /// DWG→JWW用
        /// </summary>
        public List<string> LineTypes
        {
            get;
            set;
        }
        /// <summary>
        /// テンプレートの色テーブルクラス
        /// DWG→JWW用
        /// </summary>
        public ColorTable Colors
        {
            get;
            set;
        }

        public TemplateData()
        {
            LineTypes = new List<string>();
            Colors = new ColorTable();
        }
    }
}
