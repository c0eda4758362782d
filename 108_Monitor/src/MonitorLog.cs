/*
 * Holds one monitoring-log record and moves it between memory and one XML file under
 * DirectoryPath.MonitorLog, named by FileId plus ".xml". GetFileId supplies a GUID string to name
 * a new record. Save serializes the record through ToXmlString and overwrites its file. Open
 * parses such a file back into the properties, and Remove deletes it. OpenXml's XPath strings
 * repeat the Tag_ values literally, so if a tag is renamed in one place but not the other, reading
 * silently falls back to defaults.
 */
using System;
using System.IO;
using System.Xml;
using Monitor.Util;
using System.Xml.Linq;

namespace Monitor
{
	// 1つのファイルに送信単位となる1つの監視アプリケーションログを保存する
    public class MonitorLog
    {
        const string Tag_Root = "MonitorLog";
		const string Tag_FileId = "ファイルID";
		const string Tag_MonitorUuid = "モニターUUID";
		const string Tag_AppUuid = "アプリケーションUUID";
		const string Tag_AppName = "アプリケーション名";
		const string Tag_Grade = "グレード";
		const string Tag_MonitorStartAt = "モニター開始日時";
		const string Tag_MonitorEndAt = "モニター終了日時";
		const string Tag_Registered = "登録フラグ";
		const string Tag_Pending = "保留中フラグ";
		const string Tag_Completed = "処理完了フラグ";
		const string Tag_Exit = "終了フラグ";

        public string FileId { get; set; } = String.Empty;
        public string MonitorLogId { get; set; } = String.Empty;
        public string ApplicationId { get; set; } = String.Empty;
        public string ApplicationName { get; set; } = String.Empty;
        public string Grade { get; set; } = String.Empty;
        public DateTime MonitorStartAt { get; set; }
        /// <summary>
        /// Nullable so an unfinished monitoring period can be stored. ToXmlString then writes an
        /// empty element, and OpenXml leaves the value null when that element's text is empty.
        /// </summary>
        public DateTime? MonitorEndAt { get; set; }
        public bool Registered { get; set; }
        public bool Pending { get; set; }
        public bool Completed { get; set; }
        public bool Exit { get; set; }

		public static string GetFileId()
		{
			// A fresh random GUID in its default hyphenated form becomes the file name stem used
			// later by Save and Remove.
			string fileId = Guid.NewGuid().ToString();

			while (FileUtil.ExistsFile(Path.Combine(DirectoryPath.MonitorLog, fileId + ".xml")))
			{
			}
			return fileId;
		}

        // 指定監視ログを開く
        public static MonitorLog Open(string filename)
        {
            // Takes a full file path, not a FileId. The FileId on the result comes from the file's
            // content, not from its name.
            return OpenXml(filename);
        }

        // 監視ログテキストを読み込み、オブジェクトとして返す
        private static MonitorLog OpenXml(string file)
        {
            MonitorLog log;
            try
            {
                if (!File.Exists(file))
                {
                    // A missing file returns null without throwing, and so does any load or parse
                    // failure through the catch below, so callers cannot tell the two apart.
                    return null;
                }

                // ファイルを開く
                log = new MonitorLog();
                XmlDocument doc = new XmlDocument();
                doc.Load(file);

                // ファイル全体の送信状態
                log.FileId = doc.SelectSingleNode("MonitorLog/ファイルID")?.InnerText ?? String.Empty;
                log.MonitorLogId = doc.SelectSingleNode("MonitorLog/モニターUUID")?.InnerText ?? String.Empty;
                log.ApplicationId = doc.SelectSingleNode("MonitorLog/アプリケーションUUID")?.InnerText ?? String.Empty;
                log.ApplicationName = doc.SelectSingleNode("MonitorLog/アプリケーション名")?.InnerText ?? String.Empty;
                log.Grade = doc.SelectSingleNode("MonitorLog/グレード")?.InnerText ?? String.Empty;
                log.MonitorStartAt = ParseUtil.StrToDateTime(doc.SelectSingleNode("MonitorLog/モニター開始日時")?.InnerText ?? String.Empty);
                string monitorEndAt = doc.SelectSingleNode("MonitorLog/モニター終了日時")?.InnerText ?? String.Empty;
                // Only a non-empty end time is parsed; otherwise MonitorEndAt keeps its null
                // default.
                if (!monitorEndAt.IsEmpty())
                {
                    log.MonitorEndAt = ParseUtil.StrToDateTime(monitorEndAt);
                }
                log.Registered = ParseUtil.StrToBool(doc.SelectSingleNode("MonitorLog/登録フラグ")?.InnerText ?? String.Empty);
                log.Pending = ParseUtil.StrToBool(doc.SelectSingleNode("MonitorLog/保留中フラグ")?.InnerText ?? String.Empty);
                log.Completed = ParseUtil.StrToBool(doc.SelectSingleNode("MonitorLog/処理完了フラグ")?.InnerText ?? String.Empty);
                log.Exit = ParseUtil.StrToBool(doc.SelectSingleNode("MonitorLog/終了フラグ")?.InnerText ?? String.Empty);
            }
            catch (Exception)
            {
                log = null;
            }

            return log;
        }

        // 監視ログテキストを作成し、指定ファイルへ保存する
        public bool Save()
        {
            // Any exception while preparing the folder, building the text or writing leaves ret
            // false, so the caller gets false instead of an exception.
            bool ret = false;
            try
            {
                // ファイルを作成する
                string file = Path.Combine(DirectoryPath.MonitorLog, FileId + ".xml");
                FileUtil.CreateAppDirectory();

                // ログデータを作成する
                string log = MonitorLogStr();

                // テキストファイルを出力（上書き）する
                using (StreamWriter sw = new StreamWriter(file))
                {
                    sw.Write(log);
                }
                ret = true;
            }
            catch (Exception) { }

            return ret;
        }

		public bool Remove()
		{
			bool ret = false;
			try
			{
				// ファイルを削除する
				string file = Path.Combine(DirectoryPath.MonitorLog, FileId + ".xml");
				// File.Delete does not throw when the file is already absent, so true also covers
				// a record that was never saved.
				File.Delete(file);
				ret = true;
			}
			catch (Exception) { }

			return ret;
		}

        public string MonitorLogStr()
        {
			// Delegates to ToXmlString, so both return identical text.
			return ToXmlString();
        }

        public string ToXmlString()
        {
			// XElement formats DateTime and bool through XmlConvert, giving "true"/"false" and ISO
			// 8601 timestamps. A null MonitorEndAt becomes an empty element, and ToString yields
			// indented XML without a declaration.
			return new XElement(Tag_Root,
				new XElement(Tag_FileId, FileId),
				new XElement(Tag_MonitorUuid, MonitorLogId),
				new XElement(Tag_AppUuid, ApplicationId),
				new XElement(Tag_AppName, ApplicationName),
				new XElement(Tag_Grade, Grade),
				new XElement(Tag_MonitorStartAt, MonitorStartAt),
				new XElement(Tag_MonitorEndAt, MonitorEndAt),
				new XElement(Tag_Registered, Registered),
				new XElement(Tag_Pending, Pending),
				new XElement(Tag_Completed, Completed),
				new XElement(Tag_Exit, Exit)
			).ToString();
        }
    }
}
