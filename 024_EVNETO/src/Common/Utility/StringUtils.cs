/*
 * String helpers plus input checks for project, folder and page names entered in the project
 * dialogs. The three Check methods test an empty name, then forbidden characters, then duplicates
 * against the project list, the project tree and existing files. They return false at the first
 * failure, after the Show...Error helpers pick a message based on the calling form and mode. The
 * conversion helpers map full-width digits and Latin letters to ASCII by code offset.
 * NumericStringComparer orders strings by the text before their first number, then by that
 * number's value.
 */
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.GUI;
using static EVNETO.GUI.FormSetting;
using EVNETO.ProjectObject;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVNETO.Common.Utility
{
    public static class StringUtils
    {
        /// <summary>
        /// Character class of punctuation ranges. AlphaNumPuncRegexText adds letters and digits to
        /// the same ranges.
        /// </summary>
        public static readonly string PunctuationRegexText = "[\\x20-\\x2f\\x3a-\\x40\\x5b-\\x60\\x7b-\\x7e]";
        public static readonly string AlphaNumPuncRegexText = "[a-zA-Z0-9\\x20-\\x2f\\x3a-\\x40\\x5b-\\x60\\x7b-\\x7e]";
        /// <summary>
        /// Names may not contain characters that file names reject, nor the single quote used to
        /// delimit SQL string literals.
        /// </summary>
        public static readonly char[] InvalidNodeNameChars = Path.GetInvalidFileNameChars().Union(new []{Convert.ToChar("'")}).ToArray();

        /// <summary>
        /// SQL文字列用にシングルクォートをエスケープする。
        /// </summary>
        /// <param name="val">エスケープする文字列</param>
        /// <returns>エスケープした文字列。nullの場合は空文字</returns>
        public static string EscapeSql(this string? val)
        {
            // Doubles each quote for use inside a single-quoted SQL literal; for example, O'Neil
            // becomes O''Neil.
            return val == null ? string.Empty : val.Replace("'", "''");
        }

        /// <summary>
        /// The default pattern takes the first run of digits, optionally followed by a dot and more
        /// digits. "P-12.5a" gives "12.5", and "A1.b" gives "1" because a digit must follow the
        /// dot. Empty input or no match gives "".
        /// </summary>
        public static string GetNumberFromString(string val, string pattern = "\\d+([.][0-9]+)?")
        {
            if(string.IsNullOrEmpty(val))
            {
                return string.Empty;
            }

            // Pattern が空なら、デフォルト正規表現の実行
            if(string.IsNullOrEmpty(pattern))
            {
                pattern = "\\d+([.][0-9]+)?";
            }

            var reg = new Regex(pattern);
            var res = reg.Match(val);
            if (res.Success)
            {
                return res.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// 全角数字 -> 半角数字
        /// </summary>
        public static string FullToHalfNumber(string s)
        {
            return Regex.Replace(s, @"[０-９]", p =>
            {
                // Full-width digits are contiguous, so subtracting '０' gives 0–9 and adding '0'
                // gives the ASCII digit; for example, '３' becomes '3'.
                return ((char)(p.Value[0] - '０' + '0')).ToString();
            });
        }

        /// <summary>
        /// 全角英字 -> 半角英字
        /// </summary>
        public static string FullToHalfAlphabet(string s)
        {
            // Lower case is converted first, then the result is scanned for upper case, each with
            // the same offset arithmetic as the digits.
            return Regex.Replace(Regex.Replace(s, @"[ａ-ｚ]", p =>
            {
                return ((char)(p.Value[0] - 'ａ' + 'a')).ToString();
            }), @"[Ａ-Ｚ]", p =>
            {
                return ((char)(p.Value[0] - 'Ａ' + 'A')).ToString();
            });
        }

        /// <summary>
        /// 全角英数字 -> 半角英数字
        /// </summary>
        public static string FullToHalfAlNum(string s)
        {
            // The letter and digit sets do not overlap, so the order of the two passes does not
            // change the result.
            return FullToHalfNumber(FullToHalfAlphabet(s));
        }

        /// <summary>
        /// Always returns false so callers can return its result directly. When a form is passed,
        /// its message and focus action win, even if isWizard is also set.
        /// </summary>
        private static bool ShowProjectError(string simpleProjectMessage, string wizardMessage, string defaultMessage, FormEvnetoSimpleProject? formSimpleProject, bool isWizard, Action? focusAction = null)
        {
            if (formSimpleProject != null)
            {
                Message.Error(simpleProjectMessage);
                focusAction?.Invoke();
            }
            else if (isWizard)
            {
                // プロジェクト登録ウィザード
                Message.Error(wizardMessage);
            }
            else
            {
                // その他時
                Message.Error(defaultMessage);
            }

            return false;
        }

        /// <summary>
        /// プロジェクトの入力チェック
        /// </summary>
        /// <param name="projName"></param>
        /// <param name="savePath"></param>
        /// <param name="execMode"></param>
        /// <param name="formSimpleProject"></param>
        /// <param name="isWizard"></param>
        /// <returns></returns>
        public static bool CheckInputProject(string projName, string savePath, ExecMode execMode,
            FormEvnetoSimpleProject? formSimpleProject = null, bool isWizard = false)
        {
            if (string.IsNullOrEmpty(projName))
            {
                return ShowProjectError(
                    "プロジェクト名を指定してください。", 
                    "プロジェクト名を指定してください。", 
                    "設定タブ-名称を記入してください。", 
                    formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectName());
            }

            if (string.IsNullOrEmpty(savePath))
            {
                return ShowProjectError(
                    "プロジェクト保存先を指定してください。",
                    "プロジェクト保存先を指定してください。",
                    "設定タブ-図面保存先を記入してください。",
                    formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectPath());
            }

            // The save folder must already exist only when creating a project; other modes skip
            // this test.
            if (execMode == ExecMode.Create && !Directory.Exists(savePath))
            {
                return ShowProjectError(
                    "指定したプロジェクト保存先が存在しません。正しい保存先を指定してください。",
                    "指定したプロジェクト保存先が存在しません。正しい保存先を指定してください。",
                    "指定したプロジェクト保存先が存在しません。正しい保存先を指定してください。",
                    formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectPath());
            }

            // Control characters are left out of the list shown to the user, so only printable
            // forbidden characters appear in the message.
            if (projName.IndexOfAny(InvalidNodeNameChars) >= 0)
            {
                var validChars = new string(InvalidNodeNameChars.Where(c => !char.IsControl(c)).ToArray());
                return ShowProjectError(
                    "正しいプロジェクト名を指定してください。",
                    "正しいプロジェクト名を指定してください。",
                    "設定タブ-名称に使用禁止文字が使用されています。\n以下の文字は使用しないでください。\n" + validChars,
                    formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectName());
            }
            
            // プロジェクト名の重複チェック
            string projPath;

            // プロジェクトリスト単位で検索
            var userIO = new UserIO();
            // GetValue returns "" for an unregistered name, so a non-empty value means the name is
            // taken.
            projPath = userIO.GetValue(@"ProjectList", projName, "");

            if (execMode == ExecMode.Create)
            {
                // Creation fails if a folder with the project's name already exists under
                // savePath, or if the name is already registered.
                if (Directory.Exists(Path.Combine(savePath, projName)) || 0 < projPath.Length)
                {
                    var errorMessage = "プロジェクト「" + projName + "」はすでに存在します。異なる名称を指定してください。";
                    return ShowProjectError(
                        errorMessage,
                        errorMessage,
                        "同名のプロジェクトが既に存在しています。\n名称を変更して実行してください。",
                        formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectName());
                }
            }

            // デフォルトフォルダー単位で検索
            if (execMode == ExecMode.Create && EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.IsContainProject(projName))
            {
                // This is a separate duplicate test against ProjectTreeManager, so a name it knows
                // is rejected even when the list and folder checks pass.
                var errorMessage = "プロジェクト「" + projName + "」はすでに存在します。異なる名称を指定してください。";
                return ShowProjectError(
                    errorMessage,
                    errorMessage,
                    "設定タブ-名称が重複しています。\n変更してください。",
                    formSimpleProject, isWizard, () => formSimpleProject?.ChangeFocusToProjectName());
            }

            return true;
        }
        
        /// <summary>
        /// With isWithoutErrorDialog set, no message is shown, but the check still fails.
        /// </summary>
        private static bool ShowPageAndFolderError(string simpleProjectMessage, string defaultMessage, FormEvnetoSimpleProject? formSimpleProject, bool isWithoutErrorDialog, Action? focusAction = null)
        {
            // デフォルト名称時にはここをスルー
            if (!isWithoutErrorDialog)
            {
                if (formSimpleProject != null)
                {
                    // プロジェクト登録メニューの時はそちらの表示
                    Message.Error(simpleProjectMessage);
                    focusAction?.Invoke();
                }
                else
                {
                    Message.Error(defaultMessage);
                }
            }
            return false;
        }

        /// <summary>
        /// フォルダー名条件入力チェック
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="execMode"></param>
        /// <param name="formSimpleProject"></param>
        /// <param name="isWithoutErrorDialog"></param>
        /// <param name="isWizard">プロジェクトウィザード時はDB検索をスルー</param>
        /// <returns></returns>
        public static bool CheckInputFolder(string folderName, ExecMode execMode, NodeId? folderNodeId = null, FormEvnetoSimpleProject? formSimpleProject = null, bool isWithoutErrorDialog = false, bool isWizard = false)
        {
            if (string.IsNullOrEmpty(folderName))
            {
                return ShowPageAndFolderError(
                    "フォルダ名を指定してください。",
                    "設定タブ-名称を記入してください。",
                    formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
            }

            if (folderName.IndexOfAny(InvalidNodeNameChars) >= 0)
            {
                var validChars = new string(InvalidNodeNameChars.Where(c => !char.IsControl(c)).ToArray());
                return ShowPageAndFolderError(
                    "正しいフォルダ名を指定してください。",
                    "設定タブ-名称に使用禁止文字が使用されています。\n以下の文字は使用しないでください。\n" + validChars,
                    formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
            }

            // フォルダ名の重複チェック

            // 単純プロジェクト名登録画面で新規プロジェクト追加でない場合には、重複チェックをスルーする
            if (formSimpleProject == null || (formSimpleProject._isAddPage && folderNodeId != null))
            {
                // プロジェクト登録ウィザード時は、DB検索ができず逆に重複していると勘違いされる為、スルーする
                if (isWizard)
                {
                    // The duplicate checks run only when no form is given, or when the form is
                    // adding a page and a folder node is given; otherwise the name passes once the
                    // character test passes. The wizard returns true here before any tree lookup.
                    return true;
                }
                
                // 重複チェック開始
                if (execMode == ExecMode.Create && EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.IsContainChildNode(folderNodeId!, folderName, NodeId.NodeObjectType.Folder))
                {
                    // The focus action also needs a non-null folderNodeId before it moves focus.
                    return ShowPageAndFolderError(
                        "設定タブ-名称が重複しています。\n変更してください。",
                        "設定タブ-名称が重複しています。\n変更してください。",
                        formSimpleProject, isWithoutErrorDialog, () => {if (formSimpleProject != null && folderNodeId != null) { formSimpleProject.ChangeFocusToNodeName();}});
                }
            }

            return true;
        }

        /// <summary>
        /// ページ名条件入力チェック
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="execMode"></param>
        /// <param name="folderNodeId"></param>
        /// <param name="formSimpleProject"></param>
        /// <param name="isWithoutErrorDialog"></param>
        /// <param name="isWizard">プロジェクトウィザード時はDB検索をスルー</param>
        /// <returns></returns>
        public static bool CheckInputPage(string pageName, ExecMode execMode, NodeId folderNodeId, FormEvnetoSimpleProject? formSimpleProject = null, bool isWithoutErrorDialog = false, bool isWizard = false)
        {
            if (string.IsNullOrEmpty(pageName))
            {
                return ShowPageAndFolderError(
                    "ページ番号を指定してください。",
                    "設定タブ-ページ名を記入してください。",
                    formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
            }

            if (pageName.IndexOfAny(InvalidNodeNameChars) >= 0)
            {
                var validChars = new string(InvalidNodeNameChars.Where(c => !char.IsControl(c)).ToArray());
                return ShowPageAndFolderError(
                    "正しいページ名を指定してください。",
                    "設定タブ-ページ名に使用禁止文字が使用されています。\n以下の文字は使用しないでください。\n" + validChars,
                    formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
            }

            // ページ名の重複チェック

            // 単純プロジェクト名登録画面で新規プロジェクト追加でない場合には、重複チェックをスルーする
            if (formSimpleProject == null || (formSimpleProject._isAddPage && folderNodeId != null))
            {
                // プロジェクト登録ウィザード時は、DB検索ができず逆に重複していると勘違いされる為、スルーする
                if (isWizard)
                {
                    return true;
                }

                // 重複チェック開始
                if (execMode == ExecMode.Create && EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.IsContainChildNode(folderNodeId,pageName, NodeId.NodeObjectType.Page))
                {
                    return ShowPageAndFolderError(
                        "ページ番号「" + pageName + "」はすでに存在します。異なる名称を指定してください。",
                        "設定タブ-ページ名が重複しています。\n変更してください。",
                        formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
                }

                // The parent is cast to FolderNode when its Type is Folder and to ProjectNode
                // otherwise; its Folder plus pageName and ".dwg" is the page's file path.
                ProjectObject.BaseNode baseObj = folderNodeId.GetObject();

                // フォルダにDWGファイルの存在確認
                var folderPath = System.IO.Path.Combine(folderNodeId.Type == NodeId.NodeObjectType.Folder ? ((FolderNode)baseObj).Folder : ((ProjectNode)baseObj).Folder, pageName + ".dwg");
                // A DWG already on disk blocks creation even when the tree has no page with that
                // name.
                if (execMode == ExecMode.Create && File.Exists(folderPath))
                {
                    return ShowPageAndFolderError(
                        "ページ番号「" + pageName + "」はすでに存在します。異なる名称を指定してください。",
                        "同名のDWGファイルが既に存在しています。\nページ名を変更して実行してください。",
                        formSimpleProject, isWithoutErrorDialog, () => formSimpleProject?.ChangeFocusToNodeName());
                }
            }

            // Also reached when the form is not adding a page, since the duplicate checks were
            // skipped.
            return true;
        }
    }

    public class NumericStringComparer : IComparer<string>
    {
        /// <summary>
        /// Passed to GetNumberFromString; null or empty means the default pattern is used.
        /// </summary>
        public string Pattern { get; set; } = null!;

        public int Compare(string? x, string? y)
        {
            var s1 = x;
            var s2 = y;

            // 記号、数字、記号 の３パターンに分解し、文字列部分がマッチしていたら、
            // 要素２での数値比較を行う

            var n1 = StringUtils.GetNumberFromString(s1, Pattern);
            var n2 = StringUtils.GetNumberFromString(s2, Pattern);

            // どちらも数値を含んでいない場合は数値比較不可
            if (string.IsNullOrEmpty(n1) || string.IsNullOrEmpty(n2))
            {
                // If either string has no number, both compare as equal; for example, "A" and "B2"
                // give 0.
                return 0;
            }

            // 数字の前までの文字列を比較して、文字列が異なる場合は先に文字列比較
            var str1 = s1!.Substring(0, s1.IndexOf(n1));
            // Each prefix is the text before the first occurrence of the extracted number. For
            // example, "P10" and "Q2" are ordered by "P" versus "Q", whatever their numbers.
            var str2 = s2!.Substring(0, s2.IndexOf(n2));
            if (str1 != str2)
            {
                return str1.CompareTo(str2);
            }

            // 数値比較開始
            double v1 = 0;
            double v2 = 0;

            // 数値に変換できない場合は比較不可
            if (double.TryParse(n1, out v1) == false || double.TryParse(n2, out v2) == false)
            {
                // Text that matches the pattern but does not parse as a double also compares as
                // equal.
                return 0;
            }

            // 数値比較
            var ret = v1.CompareTo(v2);

            // 数値が同じ場合だけ文字列比較を行う
            if (ret == 0)
            {
                // Ties on value are broken by comparing the whole strings. For example, "P2" and
                // "P2.0" both have value 2, so their full text decides.
                ret = s1.CompareTo(y);
            }

            // With equal prefixes, "P2" sorts before "P10" because 2 is less than 10, though plain
            // text order would put "P10" first.
            return ret;
        }
    }
}
