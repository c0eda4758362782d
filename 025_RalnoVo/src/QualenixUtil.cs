/*
 * Helper functions for Teigha databases: finding the active viewport or view, and rewriting text
 * entities whose contents hold escaped character codes. ReplaceEncodedTexts walks model space and
 * passes each MText or DBText string first through DecodeCIFString and then through
 * DecodeMIFString. Both of these are thin wrappers over DecodeString. DecodeString looks for a
 * prefix followed by four hex digits and replaces each such code with the character those two
 * bytes give in the chosen encoding.
 */
using System;
using System.Globalization;
using System.Text;
using Teigha.DatabaseServices;
using Teigha.GraphicsSystem;

namespace RalnoVo
{
    /// <summary>
    /// Teigha.netを利用するに際して、一般的に必要となるメソッド群。
    /// </summary>
    /// <remarks>
    /// </remarks>
    public static class QualenixUtil
    {
        /// <summary>
        /// デバイスから想定される View を取得します。
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="db">DB</param>
        /// <returns>カレントビューポートを返します</returns>
        public static View GetActiveView(LayoutHelperDevice device, Database db)
        {
            /*
             * 公式ドキュメントによると、decive.ActiveViewは、「対象のレイアウトの現在のビュー」とのこと。
             * が実態とあわなかったので取得方法を変更。
             */
            View olview = device.ActiveView;
            // The viewport's graphics view is used only in model space and only when one exists;
            // otherwise the device's active view is returned.
            if (db.TileMode)
            {
                using (DBObject pVpObj = GetActiveViewportId(db).GetObject(OpenMode.ForWrite))
                {
                    AbstractViewportData vpe = new AbstractViewportData(pVpObj);
                    if (null != vpe)
                    {
                        View vpeview = vpe.GsView;
                        if (null != vpeview)
                        {
                            olview = vpeview;
                        }
                    }
                }
            }
            return olview;
        }

        /// <summary>
        /// 現在のアクティブ ビューポート ID を取得します。
        /// </summary>
        /// <param name="db">DB</param>
        /// <returns>Viewport Id</returns>
        public static ObjectId GetActiveViewportId(Database db)
        {
            // In model space this is the viewport table record. In paper space it is the layout's
            // current Viewport entity, which is why zoom_extents checks for a Viewport object.
            if (db.TileMode)
            {
                return db.CurrentViewportTableRecordId;
            }
            using (BlockTableRecord pSpace = (BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForRead))
            {
                return ((Layout)pSpace.LayoutId.GetObject(OpenMode.ForRead)).CurrentViewportId;
            }
        }

        /// <summary>
        /// DXF/DWGファイルのエンコードされた文字列をデコードされた文字列に置き換えます。
        /// 参考：https://www.cadforum.cz/ja/encoded-texts-in-dwg-and-dxf-files-tip9300
        /// </summary>
        /// <param name="db">DB</param>
        public static void ReplaceEncodedTexts(Database db)
        {
            if (db == null)
                return;

            // All edits happen in one transaction that is committed after the loop; an exception
            // before Commit leaves the transaction uncommitted when it is disposed.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable table = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //図面のすべてのオブジェクトを走査して、該当の文字列オブジェクトを探します
                foreach (ObjectId id in tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord)
                {
                    // Erased objects are not opened, but objects on locked layers are forced open.
                    DBObject obj = tr.GetObject(id, OpenMode.ForRead, false, true);
                    if (obj == null)
                        continue;

                    //マルチ行の場合（MText）
                    if (obj is MText)
                    {
                        //ここでキャストしないといけない。
                        var spObj = obj as MText;
                        string org = spObj.Contents;

                        string interText, newString = string.Empty;
                        // The single | makes both decoders always run. CIF's output is MIF's
                        // input, and newString ends up holding the result of both stages. For
                        // example, if only CIF changes the text, MIF returns false but passes
                        // interText through as newString, and CIF's true triggers the write.
                        if (QualenixUtil.DecodeCIFString(org, out interText) | 
                            QualenixUtil.DecodeMIFString(interText, out newString))
                        {
                            //置換後の文字はデータベースに書き込みます（図面は編集されたことになる）
                            spObj.UpgradeOpen();
                            spObj.Contents = newString;
                            spObj.DowngradeOpen();
                        }

                    }
                    //シングル行のテキストの場合（DBText）
                    else if(obj is DBText)
                    {
                        var spObj = obj as DBText;
                        string org = spObj.TextString;

                        string interText, newString = string.Empty;
                        if (QualenixUtil.DecodeCIFString(org, out interText) |
                            QualenixUtil.DecodeMIFString(interText, out newString))
                        {
                            //置換後の文字はデータベースに書き込みます（図面は編集されたことになる）
                            spObj.UpgradeOpen();
                            spObj.TextString = newString;
                            spObj.DowngradeOpen();
                        }
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// 図面のCIF（16ビット）フォーマットをデコードします。
        /// </summary>
        /// <param name="orgString">元の文字列</param>
        /// <param name="newString">デコードしたコードが有った場合には、undecodeの文字、無かった時には、元の文字</param>
        /// <returns>
        /// ファイルパスの文字エンコードはUnicode。
        /// </returns>
        public static bool DecodeCIFString(string orgString, out string newString)
        {
            // Example: "\U+0041" gives bytes 0x00 and 0x41, which big-endian UTF-16 decodes to
            // "A".
            return DecodeString(orgString, @"\U+XXXX", @"\U+", "", Encoding.BigEndianUnicode, out newString);
        }

        /// <summary>
        /// 図面のMIF（16ビット、SHIFT-JIS）形式をデコードします。
        /// </summary>
        /// <param name="orgString">デコードされていない文字列</param>
        /// <param name="newString">デコード済みの文字列、デコードしなかった場合には元の文字</param>
        /// <returns>
        /// ファイルパスの文字エンコードはSHIFT-JIS。
        /// </returns>
        public static bool DecodeMIFString(string orgString, out string newString)
        {
            // The "n" only adds one to the prefix length: the character after "\M+" is skipped
            // without being checked, and the four hex digits after it become a double-byte
            // Shift_JIS code.
            return DecodeString(orgString, @"\M+nXXXX", @"\M+", "n", Encoding.GetEncoding("Shift_JIS"), out newString);
        }

        /// <summary>
        /// 図面の文字列をデコードします。
        /// </summary>
        /// <param name="orgString">デコードされていない文字列</param>
        /// <param name="newString">デコード済みの文字列、デコードしなかった場合には元の文字</param>
        /// <param name="codeFormat">図面内の文字コードのフォーマット</param>
        /// <param name="formatPrefix">図面内の文字コードの接頭辞</param>
        /// <param name="formatAdditionalPrefix">図面内の文字コードの接頭辞の続き</param>
        /// <param name="encoding">エンコード</param>
        /// <returns>
        /// 図面の文字列はCIF（16ビット）とMIF（16ビット、SHIFT-JIS）の2種類があります。
        ///  - CIF \U+XXXX
        ///  - MIF \M+1XXXX 
        /// </returns>
        private static bool DecodeString(string orgString, string codeFormat, string formatPrefix, string formatAdditionalPrefix, Encoding encoding, out string newString)
        {
            // Starts from the original string, so a string without the prefix comes back unchanged
            // with false.
            newString = orgString;

            int idx = newString.IndexOf(formatPrefix, 0, StringComparison.OrdinalIgnoreCase);
            if (idx < 0)
            {
                return false;
            }

            // The CIF wrapper gives fl=7, fl0=3 and il=4; the MIF wrapper gives fl=8, fl0=4 and
            // il=4. In both, il is the number of hex digits after the prefix.
            int fl = codeFormat.Length;
            int fl0 = formatPrefix.Length + formatAdditionalPrefix.Length;
            int il = fl - fl0;

            // デコードのために必要な修正フラグ
            bool isChanged = false;

            while (idx >= 0)
            {
                // A match too close to the end to hold a full code is skipped, and the search
                // continues from idx+1.
                if (idx + fl - 1 < newString.Length)
                {
                    string str = newString.Substring(idx, fl);

                    int i;
                    //対象文字列が16進数か調べます
                    for (i = 0; i < il; ++i)
                    {
                        // Uri.IsHexDigit accepts 0-9, a-f and A-F, so codes are matched without
                        // regard to case, like the prefix search.
                        if (!Uri.IsHexDigit(str[i + fl0]))
                            break;
                    }

                    //対象文字列が16進数ではない
                    if (i < il)
                    {
                        idx = newString.IndexOf(formatPrefix, idx + 1, StringComparison.OrdinalIgnoreCase);
                        continue;
                    }

                    //対象文字列が16進数である
                    byte hi = byte.Parse(str.Substring(fl0, 2), NumberStyles.HexNumber);
                    byte low = byte.Parse(str.Substring(fl0 + 2, 2), NumberStyles.HexNumber);
                    byte[] barr = new byte[] { hi, low };

                    try
                    {
                        //対象文字列をデコードします
                        string decodeStr = encoding.GetString(barr);
                        string newBef = (idx > 0) ? newString.Substring(0, idx) : "";
                        string newAft = (idx + fl < newString.Length) ? newString.Substring(idx + fl) : "";
                        newString = newBef + decodeStr + newAft;

                        // The search resumes at idx, where the decoded character now sits, so a
                        // code directly after it is still found.
                        idx = newString.IndexOf(formatPrefix, idx, StringComparison.OrdinalIgnoreCase);
                        isChanged = true;
                    }
                    catch
                    {
                        // If decoding throws, the code is left as it is and the search moves past
                        // it.
                        idx = newString.IndexOf(formatPrefix, idx + 1, StringComparison.OrdinalIgnoreCase);
                    }
                    continue;
                }

                idx = newString.IndexOf(formatPrefix, idx + 1, StringComparison.OrdinalIgnoreCase);
            }
            // True when at least one code was replaced.
            return isChanged;
        }
    }
}
