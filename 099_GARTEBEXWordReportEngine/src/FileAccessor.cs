/*
 * Static helpers for report layout .docx files, in two groups. Read-only checks open the file with
 * the Open XML SDK and turn any failure into false or an empty result: validity, content controls,
 * report source IDs, image size and placed fields. The other operations drive Word through
 * late-bound COM (editing with the add-in, viewing, PDF export) or copy the file through a save
 * dialog. SetAddinPath registers the add-in manifest in the VSTO inclusion list and under HKCU,
 * using the same name OpenDocxFileForEdit later looks up in Word's COMAddIns. Failures are
 * recorded in one static error code that callers read back with GetLastErrorCode after a false
 * return.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Microsoft.Win32;
using SkiaSharp;
using Microsoft.VisualStudio.Tools.Office.Runtime.Security;

namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// All members are static, so the recorded error code is one value shared by every caller in
    /// the process.
    /// </summary>
    public class FileAccessor
    {
        /// <summary>
        /// Negative values are failures grouped by hundreds: -1xx the .docx, -2xx definition and
        /// add-in files, -3xx the Word installation, -4xx steps while driving Word. Canceled is the
        /// only positive code.
        /// </summary>
        public enum ErrorCodes : int
        {
            NoError = 0,
            Canceled = 1,
            DocxFileIsNotFound = -100,
            DefinitionFileIsNotFound = -200,
            AddInPathIsNotFound = -201,
            AddInVstoFileIsNotFound = -202,
            WordAppIsNotInstalled = -300,
            EditableWordVerIsNotInstalled = -301,
            UneditableWordVerIsInstalled = -302,
            FailedInWakingWordApp = -400,
            FailedInCreateingAddInRegistry = -401,
            FailedInSettingAddInPath = -402,
            FailedInOpeningDocxFile = -403,
            FailedInLoadingAddIn = -404,
        }

        /// <summary>
        /// Starts as NoError. ResetLastErrorCode clears it at the start of the edit, view and save
        /// operations; SetAddinPath only ever sets it.
        /// </summary>
        private static ErrorCodes m_LastErrorCode;


        /// <summary>
        /// Returns true only when the file exists and the SDK can open it as a Word package
        /// read-only. A missing file or any exception, such as a locked or non-OOXML file, gives
        /// false.
        /// </summary>
        public static bool IsValidLayoutDocxFile(string docxFilePath)
        {
            // このチェックはサムネイル生成で頻繁にエラー例外が生じるのでこれを防ぐ目的.

            // ファイルアクセスのエラー例外は生じ得るのでそれを回避.
            try
            {
                if (File.Exists(docxFilePath))
                {
                    using (var wordDoc = WordprocessingDocument.Open(docxFilePath, false))
                    {
                        // ここまで通ったからには、
                        // Word形式のファイルは正当.
                        return true;
                    }
                }
            }
            catch
            {
                // 何もしない.
            }

            // Wordファイルではない.
            return false;
        }

        /// <summary>
        /// True only when the main document body holds at least one block-level content control
        /// (SdtBlock). A missing main part throws inside the try and so also gives false.
        /// </summary>
        public static bool IsCustomizedLayoutDocxFile(string docxFilePath, string definitionFilePath)
        {
            // ファイルアクセスのエラー例外は生じ得るのでそれを回避.
            try
            {
                if (File.Exists(docxFilePath))
                {
                    using (var wordDoc = WordprocessingDocument.Open(docxFilePath, false))
                    {
                        // SDTブロック.
                        if (wordDoc.MainDocumentPart.Document.Body.Descendants<SdtBlock>().Count() > 0)
                        {
                            // ここにくれば、レイアウト用Wordのようだ.
                            return true;
                        }
                    }
                }
            }
            catch
            {
                // 何もしない.
            }

            // Wordファイルではないか、テンプレートWordだ.
            return false;

        }

        // Win32APIで Word のウインドウハンドルを丸々取ることにした.
        private static IntPtr GetWordWindowHandle(dynamic wordApp)
        {
            // Uses the window handle Word reports itself and returns it as is, even when it is
            // zero.
            try
            {
                // ウインドウハンドルを取ってみる.
                return wordApp.Hwnd;
            }
            catch
            {
                // noop.
            }

            // Only reached when reading Hwnd threw. It looks up the first top-level window with
            // the class name "OpusApp"; IntPtr.Zero is returned if that call throws too.
            try
            {
                // フォールバック.
                return NativeMethods.FindWindow("OpusApp", null);
            }
            catch
            {
                // ここに来た時点で諦める.
            }

            // Word が見つからなかった.
            return IntPtr.Zero;
        }

        // Word を Foreground に持ってくる.
        private static void BringWordToFront(dynamic wordApp, dynamic wordDoc)
        {
            // ネイティブハンドル方式に変えた.
            // 実はこれで解決する問題ではなかったかもしれない.
            try
            {
                // A zero handle skips SetForegroundWindow, but Activate on the application and
                // document is still attempted; every exception here is swallowed.
                IntPtr wordHWnd = GetWordWindowHandle(wordApp);

                if (wordHWnd != IntPtr.Zero)
                {
                    // ウインドウハンドルを字取得した時点で OK.
                    NativeMethods.SetForegroundWindow(wordHWnd);
                }

                // SetForegroundWindow のみでも、
                // かなり使えるように見えるが、
                // 厳密な意味で、 Word を最大化して Foreground に置くことはできない.
                // Word ウインドウの Activate も組み合わせて使うことにする.
                wordApp.Activate();
                // Activating the document after the application selects this document's window
                // when Word has several open.
                wordDoc.Activate();
            }
            catch
            {
                // 何もしない.
            }
        }

        /// <summary>
        /// Called first by the public operations that report errors, so GetLastErrorCode reflects
        /// only the latest call.
        /// </summary>
        private static void ResetLastErrorCode()
        {
            m_LastErrorCode = ErrorCodes.NoError;
        }

        private static void SetLastErrorCode(ErrorCodes error)
        {
            m_LastErrorCode = error;
        }

        /// <summary>
        /// Returns the enum as its int value, e.g. -404 for FailedInLoadingAddIn.
        /// </summary>
        public static int GetLastErrorCode()
        {
            return (int)m_LastErrorCode;
        }

        /// <summary>
        /// アドインの.vsto的場所を登録。オフライン配置用.
        /// </summary>
        /// <param name="addinPath"></param>
        /// <returns></returns>
        public static bool SetAddinPath(string addinPath)
        {
            // .vstoのパスを調べる.
            if (!Directory.Exists(addinPath))
            {
                // The directory check comes before the manifest check, so a missing folder reports
                // -201 rather than -202.
                SetLastErrorCode(ErrorCodes.AddInPathIsNotFound);
                return false;
            }

            // The manifest file name is fixed; the folder must hold it directly.
            var vstoFilePath = Path.Combine(addinPath, @"GARTEBEX.WordReportAddIn.vsto");
            if (!File.Exists(vstoFilePath))
            {
                SetLastErrorCode(ErrorCodes.AddInVstoFileIsNotFound);
                return false;
            }

            // Any exception from reading the manifest, updating the inclusion list or writing the
            // registry is logged and reported as FailedInSettingAddInPath.
            try
            {
                // RSAKeyValueを取る.
                var settings = new XmlReaderSettings();
                // Default reader settings; only the first RSAKeyValue element in the manifest is
                // used.
                using (XmlReader xmlReader = XmlReader.Create(vstoFilePath, settings))
                {
                    // When the manifest has no RSAKeyValue, the inclusion-list step is skipped but
                    // the registry entry is still written.
                    if (xmlReader.ReadToDescendant(@"RSAKeyValue"))
                    {
                        // ReadOuterXml keeps the element's own tags, so the full <RSAKeyValue> XML
                        // is what gets stored with the URI.
                        var rsaKeyValue = xmlReader.ReadOuterXml();

                        var uri = new Uri("file:///" + vstoFilePath);
                        // The Contains check keeps repeated calls from adding the same URI and key
                        // pair twice.
                        if (UserInclusionList.Contains(new AddInSecurityEntry(uri, rsaKeyValue)) == false)
                        {
                            UserInclusionList.Add(new AddInSecurityEntry(uri, rsaKeyValue));
                        }
                    }
                }

                // ローカルにワードフォルダの.vstoを登録する場合.
                var registoryKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Word\Addins\GARTEBEX.WordReportAddIn");
                // CreateSubKey opens the key if it already exists, so repeated calls overwrite the
                // same values.
                if (registoryKey == null)
                {
                    SetLastErrorCode(ErrorCodes.FailedInCreateingAddInRegistry);

                    Trace.WriteLine(string.Format(@"WordReportEngine:SetAddinPath Failed in creating registry."));
                    return false;
                }
                registoryKey.SetValue("Description", @"GARTEBEX.WordReportAddIn");
                registoryKey.SetValue("FriendlyName", @"CYRAREX Custom Reporting Addin");
                // Values are written as strings except LoadBehavior, which is stored as the
                // integer 0.
                registoryKey.SetValue("LoadBehavior", 0x0);
                // The |vstolocal suffix tells VSTO to run the add-in from the manifest's own
                // folder instead of the ClickOnce cache.
                var manifest = string.Format(@"file:///{0}|vstolocal", vstoFilePath);
                registoryKey.SetValue("Manifest", manifest);
            }
            catch (Exception ex)
            {
                SetLastErrorCode(ErrorCodes.FailedInSettingAddInPath);

                Trace.WriteLine(string.Format("WordReportEngine:SetAddinPath {0}", ex.GetType().ToString()));
                Trace.WriteLine(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks run in order: the .docx, the definition file, then the Word version, each
        /// stopping at its own error code before Word is started. On success Word stays running
        /// with the document shown and the add-in in layout mode; only this method's COM references
        /// are released. Exceptions other than COM errors during cleanup propagate to the caller
        /// after the finally block runs.
        /// </summary>
        public static bool OpenDocxFileForEdit(string docxFilePath, 
                                               string definitionFilePath, string[] subDefFilePaths,
                                               long notificationHwnd)
        {
            ResetLastErrorCode();

            // ファイル存在確認.
            if (File.Exists(docxFilePath) == false)
            {
                SetLastErrorCode(ErrorCodes.DocxFileIsNotFound);
                return false; 
            }

            if (File.Exists(definitionFilePath) == false)
            {
                SetLastErrorCode(ErrorCodes.DefinitionFileIsNotFound);
                return false;
            }

            if (WordAccessor.IsEditableLayoutVersionInstalled() == false)
            {
                SetLastErrorCode(ErrorCodes.EditableWordVerIsNotInstalled);
                return false;
            }

            // ここでWordを起動したかどうか.
            var haveWordApp = false;
            // Each COM object taken is kept in its own variable so the finally block can release
            // it.
            dynamic wordApp = null;
            dynamic wordDocs = null;
            dynamic wordDoc = null;
            dynamic wordAppWindows = null;
            dynamic addins = null;
            dynamic addin = null;
            var isSucceeded = false;

            try
            {
                // This condition always holds here since wordApp was just set to null.
                if (wordApp == null)
                {
                    try
                    {
                        // Word起動
                        wordApp = Activator.CreateInstance(Type.GetTypeFromProgID(@"Word.Application"));
                        // haveWordApp becomes true whenever CreateInstance returns an object, and
                        // cleanup later decides from it whether Word should be quit.
                        if (wordApp != null)
                        {
                            // Wordを起動した.
                            haveWordApp = true;
                        }
                    }
                    catch
                    {
                        // 何もしない.
                    }
                }

                if (wordApp != null)
                {
                    // Word's Version property arrives as a dynamic value and is cast to string for
                    // WordAccessor.
                    if (WordAccessor.IsTargetWordVersion((string)wordApp.Version))
                    {
                        // アドインを探す処理
                        wordAppWindows = wordApp.COMAddIns;
                        // The COMAddIns indexer throws when no add-in has that name; this is
                        // turned into null so the lookup failure ends as FailedInLoadingAddIn.
                        try
                        {
                            addins = wordAppWindows[@"GARTEBEX.WordReportAddIn"];
                        }
                        catch
                        {
                            addins = null;
                        }

                        // アドインが見つかったら接続する.
                        if (addins != null)
                        {
                            // TrueをセットするとアドインのConnectedプロパティがTrueになる
                            addins.Connect = true;

                            // Object is the add-in's automation object; every later add-in call is
                            // resolved at run time on it.
                            addin = addins.Object;
                        }

                        // アドイン自体が見つからなかった。これは起こり得ないと思う.
                        if (addin != null)
                        {
                            // アドインが初期化されているはずなので.
                            // すでに開かれているドキュメントを探す.
                            wordDocs = wordApp.Documents;
                            // An already open copy of the file is reused instead of opening it
                            // twice. FullName is compared to the given path ignoring case, so the
                            // path must be spelled as Word reports it.
                            foreach (var openedDoc in wordDocs)
                            {
                                if (string.Compare(openedDoc.FullName, docxFilePath, true) == 0)
                                {
                                    wordDoc = openedDoc;
                                    break;
                                }
                                // Every non-matching document is released at once; the matching
                                // one is kept in wordDoc and released in finally.
                                Marshal.ReleaseComObject(openedDoc);
                            }

                            // 開かれていなければドキュメントを開く.
                            if (wordDoc == null)
                            {
                                // Positional Word arguments: FileName, ConfirmConversions true,
                                // ReadOnly false, AddToRecentFiles true, so the file is opened for
                                // editing.
                                wordDoc = wordDocs.Open(docxFilePath, true, false, true);
                            }

                            // The definition files and the notification handle are passed to the
                            // add-in before StartLayout, so layout starts with them in place.
                            if (wordDoc != null)
                            {
                                // アドインの表示設定.
                                addin.SetVisible(!string.IsNullOrEmpty(definitionFilePath));
                                // 定義ファイルを連絡.
                                addin.SetLayoutDefinitionFile(definitionFilePath);
                                // サブ定義ファイルを連絡.
                                if (subDefFilePaths != null)
                                {
                                    // Each sub-definition path is sent in array order with a
                                    // separate call; a null array sends none.
                                    foreach (var subDef in subDefFilePaths)
                                    {
                                        addin.SetSubLayoutDefinitionFile(subDef);
                                    }
                                }
                                // 通知先を送る.
                                addin.SetNotificationWindow(notificationHwnd);

                                // レポートを起動する.
                                addin.StartLayout();

                                // Visibility is only forced on, never off, so a Word the user
                                // already had on screen is left as it was.
                                if (wordApp.Visible == false)
                                {
                                    // 非表示のままでは使い勝手が悪いので、表に出す.
                                    // もともと表示されていたのならば触らない.
                                    wordApp.Visible = true;
                                }

                                // ワードファイルを画面最前面に持ってくる.
                                BringWordToFront(wordApp, wordDoc);

                                // 成功したと思う.
                                isSucceeded = true;
                            }
                            else
                            {
                                // The codes set in this chain of branches are mutually exclusive,
                                // so at most one of them is recorded per call.
                                SetLastErrorCode(ErrorCodes.FailedInOpeningDocxFile);
                            }
                        }
                        else
                        {
                            SetLastErrorCode(ErrorCodes.FailedInLoadingAddIn);
                        }
                    }
                    else
                    {
                        SetLastErrorCode(ErrorCodes.UneditableWordVerIsInstalled);
                    }
                }
                else
                {
                    SetLastErrorCode(ErrorCodes.FailedInWakingWordApp);
                }
            }
            finally
            {
                // References are released from the add-in objects inward to the application last.
                // A COMException stops the remaining releases and is only logged.
                try
                {
                    if (addin != null)
                    {
                        Marshal.ReleaseComObject(addin);
                    }
                    if (addins != null)
                    {
                        Marshal.ReleaseComObject(addins);
                    }
                    if (wordAppWindows != null)
                    {
                        Marshal.ReleaseComObject(wordAppWindows);
                    }
                    if (wordDoc != null)
                    {
                        Marshal.ReleaseComObject(wordDoc);
                    }
                    if (wordDocs != null)
                    {
                        Marshal.ReleaseComObject(wordDocs);
                    }
                    if (wordApp != null)
                    {
                        // Word started by this call is quit on any failure so no hidden instance
                        // is left. After success its reference is only released, so the edited
                        // document stays open.
                        if (haveWordApp && !isSucceeded)
                        {
                            // 起動したが失敗したので終了させる.
                            wordApp.Quit();
                        }
                        else
                        {
                            Marshal.ReleaseComObject(wordApp);
                        }
                    }
                }
                catch (COMException ex)
                {
                    // この場合はログを取るだけ.
                    Trace.WriteLine(string.Format("FileAccessor:OpenDocxFileForEdit {0}", ex.GetType().ToString()));
                    Trace.WriteLine(ex.ToString());
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// Returns true once a start has been attempted without throwing. Whether Word really
        /// opened the file is not checked.
        /// </summary>
        public static bool OpenDocxFileForView(string docxFilePath)
        {
            ResetLastErrorCode();

            // ファイル存在確認.
            if (File.Exists(docxFilePath) == false)
            {
                SetLastErrorCode(ErrorCodes.DocxFileIsNotFound);
                return false;
            }

            // ドキュメントを起動
            if (WordAccessor.IsInstalled() == false)
            {
                SetLastErrorCode(ErrorCodes.WordAppIsNotInstalled);
                return false;
            }

            // ファイルをWord に引き渡す方法を変更.
            try
            {
                // Starts WINWORD.exe with the /t switch and the path in double quotes, so paths
                // with spaces stay one argument.
                Process.Start(@"WINWORD.exe", @"/t""" + docxFilePath + @"""");
            }
            catch (Exception)
            {
                // Fallback: the path itself is handed to Process.Start. A null result rethrows the
                // exception from the first attempt; an exception from this call propagates
                // instead.
                var process = Process.Start(docxFilePath);
                if (process == null)
                {
                    throw;
                }
            }

            return true;
        }

        // SaveAs ダイアログをだして、 Word をファイルとして保存する.
        public static bool SaveAsDocxFile(string sourceFilePath, out string savedFilePath)
        {
            ResetLastErrorCode();

            savedFilePath = string.Empty;

            // ファイル存在確認.
            if (File.Exists(sourceFilePath) == false)
            {
                SetLastErrorCode(ErrorCodes.DocxFileIsNotFound);
                return false;
            }

            // The dialog needs an STA UI thread, as any Windows Forms dialog does.
            var sfd = new SaveFileDialog();
            // CheckFileExists is off so a new file name can be typed; AddExtension with DefaultExt
            // appends .docx when the name has none.
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;
            sfd.AddExtension = true;
            sfd.DefaultExt = "docx";
            sfd.Filter = "Word file (*.docx)|*.docx";
            sfd.RestoreDirectory = true;

            // 保存場所はダイアログで決めてもらう.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                // A cancel is recorded as Canceled (1), so callers can tell it apart from the
                // negative failure codes.
                SetLastErrorCode(ErrorCodes.Canceled);
                return false;
            }

            savedFilePath = sfd.FileName;

            // The source is copied byte for byte with overwrite allowed; copy exceptions are not
            // caught and reach the caller.
            File.Copy(sourceFilePath, savedFilePath, true);

            return true;
        }

        // Word文書に含まれる、対象レポートソースのリストを返す.
        public static Guid[] GetTargetReportSources(string docxFilePath)
        {
            // ファイル存在確認.
            if (File.Exists(docxFilePath) == false)
            {
                // A missing file or any read failure returns an empty array rather than null, so
                // callers can iterate without a null check.
                return new Guid[0];
            }

            // ファイルアクセスのエラー例外は生じ得るのでそれを回避.
            try
            {
                using (var wordDoc = WordprocessingDocument.Open(docxFilePath, false))
                {
                    // 指定のWord帳票Docxファイルに配置されている内蔵のレポートソースIDの抽出。
                    return FieldMappingManager.GetTargetReportSourceIDs(wordDoc);
                }
            }
            catch
            {
                // 何もしない.
            }

            return new Guid[0];
        }

        // 画像のサイズを返す.
        public static bool GetTargetImageSize(string docxFilePath, out double sizeX, out double sizeY, string targetImageName = null)
        {
            // NaN marks a dimension that could not be read; the out values keep NaN on every false
            // return.
            sizeX = sizeY = Double.NaN;

            // ファイル存在確認.
            if (File.Exists(docxFilePath) == false)
            {
                return false;
            }

            // ファイルアクセスのエラー例外は生じ得るのでそれを回避.
            try
            {
                using (var wordDoc = WordprocessingDocument.Open(docxFilePath, false))
                {
                    IEnumerable<Extent> extents = null;

                    // Without a name, it takes every drawing Extent found anywhere inside a
                    // content control's sdtContent in the body.
                    if (string.IsNullOrEmpty(targetImageName))
                    {
                        // 名前付き画像ではない画像.
                        extents = wordDoc.MainDocumentPart.Document.Body.Descendants().Where(x => x is DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent 
                                                                                                         && x.Ancestors().Any(y
                                                                                                                              => y.LocalName == @"sdtContent")
                                           ).Cast<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>();
                    }
                    else
                    {
                        // Body.Descendants also yields nested content controls, so an inner
                        // control can match after its outer one.
                        foreach (var sdtElement in wordDoc.MainDocumentPart.Document.Body.Descendants().Where(x => x is SdtElement))
                        {
                            // Matching is a case-insensitive substring test on the control's
                            // alias: the name "logo" matches an alias "Company Logo".
                            if (sdtElement.Descendants().Where(x => x is SdtAlias).Cast<SdtAlias>().Any(x => x.Val.Value.ToLower().IndexOf(targetImageName.ToLower()) >= 0))
                            {
                                // 名前付き画像.
                                extents = sdtElement.Descendants().Where(x => x is DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent
                                                                                        && x.Ancestors().Any(y
                                                                                                             => y.LocalName == @"sdtContent")
                                   ).Cast<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>();
                                // A matching control with no extents is skipped and the search
                                // goes on to the next control; the first one with extents wins.
                                if (extents.Any())
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // No matching control leaves extents null and gives false. A match whose list
                    // holds no usable extent still returns true with both sizes NaN.
                    if (extents != null)
                    {
                        // Only the first extent with both Cx and Cy set is used, and both values
                        // come from that same extent.
                        double sx = 0;
                        double sy = 0;
                        foreach (var extent in extents)
                        {
                            if (extent.Cx != null && extent.Cy != null)
                            {
                                sx = extent.Cx.Value;
                                sy = extent.Cy.Value;
                                break;
                            }
                        }

                        // 知りたいのはMMなので、EMUという単位をMMに直してから返却する.
                        if (sx != 0)
                        {
                            // EMU to millimetres: 12700 EMU per point, 72 points per inch, 25.4 mm
                            // per inch. So 914400 EMU is 72 pt, 1 inch, or 25.4 mm.
                            sizeX = sx / 12700d / 72d * 25.4;
                        }

                        // A zero dimension leaves NaN in that out value instead of 0.
                        if (sy != 0)
                        {
                            sizeY = sy / 12700d / 72d * 25.4;
                        }

                        return true;
                    }
                }
            }
            catch
            {
                // 何もしない.
            }

            return false;
        }

        
        /// <summary>
        /// True as soon as any content control's alias starts with one of the field IDs followed by
        /// '!'. FieldMappingManager maps the given field names to those IDs.
        /// </summary>
        public static bool AreAnyFieldsPlaced(string docxFilePath, 
                                              string[] targetFieldNames)
        {
            // ファイル存在確認.
            if (File.Exists(docxFilePath) == false)
            {
                return false;
            }

            // ファイルアクセスのエラー例外は生じ得るのでそれを回避.
            try
            {
                using (var wordDoc = WordprocessingDocument.Open(docxFilePath, false))
                {
                    var ids = FieldMappingManager.GetFieldIDsFrom(wordDoc, targetFieldNames);

                    foreach (var sdtElement in wordDoc.MainDocumentPart.Document.Body.Descendants().Where(x => x is SdtElement))
                    {
                        // The aliases are collected once per control so each ID is tested against
                        // the same list.
                        List<SdtAlias> sdtAliases = sdtElement.Descendants().Where(x => x is SdtAlias).Cast<SdtAlias>().ToList();

                        foreach (var id in ids)
                        {
                            // e.g. an ID whose text is "abc" gives the prefix "abc!". The alias is
                            // lower-cased before the StartsWith test; the prefix is not.
                            var prefix = string.Format("{0}!", id);

                            if (sdtAliases.Any(x => x.Val.Value.ToLower().StartsWith(prefix)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // 何もしない.
            }

            // A missing file, any exception, or no match gives false.
            return false;
        }



        /// <summary>
        /// 明示的にWord.Applicationは終了させる。Windowsガベージコレクションがいるのかこれでも解放しない端末もある。これは端末側で対応する必要がありそう。
        /// </summary>
        /// <param name="docxFilePath"></param>
        /// <param name="pdfFilePath"></param>
        public static void ConvertWordToPdf(string docxFilePath, string pdfFilePath)
        {
            // No error code is recorded here: failures to start Word, open the file or export
            // propagate as exceptions after cleanup.
            dynamic wordApp = null;
            dynamic wordAppDoc = null;
            dynamic wordDocument = null;

            try
            {

                // Word起動.
                wordApp = Activator.CreateInstance(Type.GetTypeFromProgID(@"Word.Application"));
                // Word stays hidden with alerts off so the export runs without any dialogs on
                // screen.
                wordApp.Visible = false;
                wordApp.DisplayAlerts = false;

                // ファイルを開く.
                wordAppDoc = wordApp.Documents;
                // Positional Word arguments: ConfirmConversions false, ReadOnly true,
                // AddToRecentFiles false, so the source is not changed and not added to the recent
                // list.
                wordDocument = wordAppDoc.Open(docxFilePath, false, true, false);

                // .pdfに変換.
                object wdExportFormatPDF = 17;
                object wdExportOptimizeForPrint = 0;
                object wdExportAllDocument = 0;
                object wdExportDocumentContent = 0;
                object wdExportCreateNoBookmarks = 0;
                // Positional arguments after the path and format: no open after export, optimized
                // for print, whole document, From and To 0, document content, include document
                // properties, no IRM, no bookmarks, no structure tags.
                wordDocument.ExportAsFixedFormat(
                    pdfFilePath, wdExportFormatPDF, false, wdExportOptimizeForPrint,
                    wdExportAllDocument, 0, 0, wdExportDocumentContent, true,
                    false, wdExportCreateNoBookmarks, false);
            }
            finally
            {
                // Close runs before Quit, and both run on failure too, so the Word instance
                // started here is shut down even when the export throws.
                if (wordDocument != null)
                {
                    // ドキュメントは閉める.
                    wordDocument.Close();
                }

                if (wordApp != null)
                {
                    // Word本体終了.
                    wordApp.Quit();
                }

                // 参照を停止させる.
                // 明示的にWord.Applicationは終了させる。Windowsガベージコレクションがいるのかこれでも解放しない端末もある。これは端末側で対応する必要がありそう。
                GC.Collect();
            }
        }
    }
}
