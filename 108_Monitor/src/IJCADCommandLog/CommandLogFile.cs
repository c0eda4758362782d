/*
 * Models one monitor log file on disk as an XML document with an IJCADLog root: per-drawing
 * metadata, a start and end time, status flags and a list of CommandLog entries. Open reads a file
 * into an instance, or gives null if the file is missing or unreadable. Callers change the
 * properties, Save rewrites the whole file from ToXmlString, and Remove deletes it.
 * ToCreateDrawingLogDto and ToUpdateDrawingLogDto turn the same data into the request bodies for
 * creating the log on the server and then updating it, and the update carries every command entry.
 * Error is held in memory only; neither the reader nor the writer touches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Monitor.Util;
using Newtonsoft.Json;

namespace Monitor.IJCADCommandLog
{
    /// <summary>
    /// CAD操作履歴クラス
    /// </summary>
    public class CommandLogFile
    {
        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Root = "IJCADLog";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_ProcessId = "プロセスID";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_FileId = "ファイルID";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_FileName = "ファイル名";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_DrawingLogId = "モニターログID";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_StartDate = "開始日時";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_EndDate = "終了日時";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_CommandLog = "CommandLog";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Registered = "登録フラグ";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Pending = "保留中フラグ";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Completed = "処理完了フラグ";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Exit = "終了フラグ";

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath { get; set; } = string.Empty;

        /// <summary>
        /// ファイルID
        /// </summary>
        public string FileId { get; set; } = string.Empty;

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// プロセスID
        /// </summary>
        public string ProcessId { get; set; } = string.Empty;

        /// <summary>
        /// モニターログID
        /// </summary>
        public string DrawingLogId { get; set; } = string.Empty;

        /// <summary>
        /// Application の処理ログのリスト
        /// </summary>
        public List<CommandLog> CommandLogs { get; set; } = new List<CommandLog>();

        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 登録フラグ
        /// </summary>
        public bool Registered { get; set; }

        /// <summary>
        /// 保留中フラグ
        /// </summary>
        public bool Pending { get; set; }

        /// <summary>
        /// 処理完了フラグ
        /// </summary>
        public bool Completed { get; set; }

        /// <summary>
        /// 終了フラグ
        /// </summary>
        public bool Exit { get; set; }

        /// <summary>
        /// 異常終了フラグ
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// ファイルを開き、CAD操作履歴に変換
        /// </summary>
        /// <param name="filename">ファイルのフルパス</param>
        /// <returns>CAD操作履歴クラス</returns>
        public static CommandLogFile Open(string filename)
        {
            // Returns OpenXml's result unchanged, so callers must handle null for a missing or
            // unreadable file.
            return OpenXml(filename);
        }

        /// <summary>
        /// ファイルを開き、CAD操作履歴に変換(XML)
        /// </summary>
        /// <param name="file">ファイルのフルパス</param>
        /// <returns>CAD操作履歴クラス</returns>
        private static CommandLogFile OpenXml(string file)
        {
            try
            {
                // A missing file returns null without an exception. A file that exists but is
                // malformed fails in Load, which is caught below and also gives null.
                if (!File.Exists(file))
                {
                    return null;
                }

                var log = new CommandLogFile();

                var xmlData = new XmlDocument();
                xmlData.Load(file);

                log.FilePath = file;
                // Each text field defaults to an empty string when its tag is absent, so partial
                // files still load.
                log.FileId = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_FileId}")?.InnerText ?? string.Empty;
                log.FileName = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_FileName}")?.InnerText ?? string.Empty;
                log.ProcessId = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_ProcessId}")?.InnerText ?? string.Empty;
                log.DrawingLogId = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_DrawingLogId}")?.InnerText ?? string.Empty;
                // Flags follow bool.TryParse rules, so the true/false text that ToXmlString writes
                // reads back correctly; any other text, or an absent tag, becomes false.
                log.Registered =
                    ParseUtil.StrToBool(xmlData.SelectSingleNode($"{Tag_Root}/{Tag_Registered}")?.InnerText ?? string.Empty);
                log.Pending = ParseUtil.StrToBool(xmlData.SelectSingleNode($"{Tag_Root}/{Tag_Pending}")?.InnerText ?? string.Empty);
                log.Completed =
                    ParseUtil.StrToBool(xmlData.SelectSingleNode($"{Tag_Root}/{Tag_Completed}")?.InnerText ?? string.Empty);
                log.Exit = ParseUtil.StrToBool(xmlData.SelectSingleNode($"{Tag_Root}/{Tag_Exit}")?.InnerText ?? string.Empty);
                var startDate = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_StartDate}")?.InnerText ?? string.Empty;
                // An empty start tag, which ToXmlString writes for a null StartDate, leaves
                // StartDate null rather than 1900-01-01.
                if (!startDate.IsEmpty())
                {
                    // ファイル中の時刻情報を逆シリアライズ
                    log.StartDate = ParseUtil.StrToDateTime(startDate);
                }

                var endDate = xmlData.SelectSingleNode($"{Tag_Root}/{Tag_EndDate}")?.InnerText ?? string.Empty;
                if (!endDate.IsEmpty())
                {
                    // ファイル中の時刻情報を逆シリアライズ
                    log.EndDate = ParseUtil.StrToDateTime(endDate);
                }

                // 子ノード(CommandLogのリスト)の読み込み
                var childNodeList = xmlData.SelectSingleNode(Tag_Root).SelectNodes(Tag_CommandLog);
                // SelectSingleNode(Tag_Root) is null when the root element has another name; the
                // exception that follows is caught, and the whole file yields null. Entries that
                // CommandLog.OpenXml cannot read are skipped, so the list can be shorter than the
                // number of CommandLog elements.
                foreach (XmlNode node in childNodeList)
                {
                    var usageLogFile = CommandLog.OpenXml(node);
                    if (usageLogFile != null)
                    {
                        log.CommandLogs.Add(usageLogFile);
                    }
                }

                return log;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 処理ログファイルを書き込み
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Save()
        {
            var ret = false;

            try
            {
                var strDrawingLog = MonitorLogStr();

                // StreamWriter given only a path overwrites any existing file, so the saved text
                // fully replaces the old contents. An empty or invalid FilePath throws, and Save
                // then returns false.
                using (var sw = new StreamWriter(this.FilePath))
                {
                    sw.Write(strDrawingLog);
                }

                ret = true;
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// 記録済みデータの削除
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        public bool Remove()
        {
            var ret = false;

            try
            {
                // File.Delete does not throw for a file that is already gone, so that case still
                // returns true; a locked file or an invalid path is caught and gives false.
                File.Delete(this.FilePath);

                ret = true;
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// モニターログファイルの文字列に変換
        /// </summary>
        /// <returns>XMLファイルの文字列</returns>
        public string MonitorLogStr()
        {
            // Both names produce the same text; Save goes through this one.
            return ToXmlString();
        }

        /// <summary>
        /// モニターログファイルの文字列に変換
        /// </summary>
        /// <returns>XMLファイルの文字列</returns>
        public string ToXmlString()
        {
            // Each CommandLog entry becomes a child element placed between EndDate and the flags.
            // Its element name must equal Tag_CommandLog for OpenXml to find it. Null dates become
            // empty elements, and the output has no XML declaration.
            var xElement = new XElement(Tag_Root,
                // ファイルID
                new XElement(Tag_FileId, FileId),
                // ファイル名
                new XElement(Tag_FileName, FileName),
                // プロセスID
                new XElement(Tag_ProcessId, ProcessId),
                // モニターログID
                new XElement(Tag_DrawingLogId, DrawingLogId),
                // 開始日時
                new XElement(Tag_StartDate, StartDate),
                // 終了日時
                new XElement(Tag_EndDate, EndDate),
                // log
                Enumerable.Range(0, CommandLogs.Count).Select(x => CommandLogs[x].ToXElement()),
                // 登録フラグ
                new XElement(Tag_Registered, Registered),
                // 保留中フラグ
                new XElement(Tag_Pending, Pending),
                // 処理完了フラグ
                new XElement(Tag_Completed, Completed),
                // 終了フラグ
                new XElement(Tag_Exit, Exit));

            return xElement.ToString();
        }

        /// <summary>
        /// モニターログ作成APIのリクエストボディを作成
        /// </summary>
        /// <returns>モニターログ作成APIのリクエストボディ</returns>
        public CreateDrawingLogDto ToCreateDrawingLogDto()
        {
            // A fixed watcherId is sent, and a missing StartDate is replaced by the current time
            // at the moment of the call.
            var dto = new CreateDrawingLogDto
            {
                watcherId = "00000000-0000-0000-0000-000000000000",
                startAt = ParseUtil.DateTimeToStr2(StartDate ?? DateTime.Now)
            };

            return dto;
        }

        /// <summary>
        /// モニターログ更新APIのリクエストボディを作成
        /// </summary>
        /// <returns>モニターログ更新APIのリクエストボディ</returns>
        public UpdateDrawingLogDto ToUpdateDrawingLogDto()
        {
            // clientId and clientName stay empty. A missing StartDate or EndDate is filled with
            // the current time, so two calls on a log that is still open report different end
            // times.
            var dto = new UpdateDrawingLogDto
            {
                watcherId = "00000000-0000-0000-0000-000000000000",
                name = FileName,
                startAt = ParseUtil.DateTimeToStr2(StartDate ?? DateTime.Now),
                endAt = ParseUtil.DateTimeToStr2(EndDate ?? DateTime.Now)
            };
            // Commands are sent in list order, and CommandLog.ToCreateCommandLogDto resolves each
            // one's end time.
            foreach (var drawingCommandLog in CommandLogs)
            {
                dto.commandLogs.Add(drawingCommandLog.ToCreateCommandLogDto());
            }

            return dto;
        }
    }
}
