/*
 * Holds one recorded CAD command: its start time and optional end, cancel and error times. It
 * moves that data between an XML CommandLog element, read by OpenXml and written by ToXElement,
 * and a CreateCommandLogDto for the API. CommandLogFile calls OpenXml for each CommandLog child it
 * loads and ToXElement when it saves, so the two methods must agree on tag names. A missing or
 * empty optional tag leaves the matching nullable time unset.
 */
using System;
using System.Xml.Linq;
using System.Xml;
using Monitor.Util;
using Newtonsoft.Json;

namespace Monitor.IJCADCommandLog
{
    /// <summary>
    /// CAD操作の実施履歴(コマンドラインに実行記録)クラス
    /// </summary>
    public class CommandLog
    {
        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Root = "CommandLog";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_Command = "コマンドID";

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
        private const string Tag_CancelDate = "キャンセル";

        /// <summary>
        /// ファイル内タグ
        /// </summary>
        private const string Tag_ErrorDate = "エラー終了";

        /// <summary>
        /// ログ記録された操作名
        /// </summary>
        public string Command { get; set; } = string.Empty;

        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// (この行は) キャンセルした
        /// </summary>
        public DateTime? CancelDate { get; set; }

        /// <summary>
        /// (この行は) 処理せず、コマンドフィルタが異常終了されたと見なされる
        /// </summary>
        public DateTime? ErrorDate { get; set; }

        /// <summary>
        /// ノードを読み込み、CommandLogクラスに変換(XML)
        /// </summary>
        /// <param name="node">CommandLogノード</param>
        /// <returns>CommandLogクラス、読み込めない場合はnull</returns>
        public static CommandLog OpenXml(XmlNode node)
        {
            // Any exception while reading the node, including a null node, yields null, and the
            // caller then skips the entry.
            try
            {
                var command = new CommandLog();

                command.Command = node.SelectSingleNode(Tag_Command)?.InnerText ?? string.Empty;
                // A missing or unparsable start time does not fail the read; StrToDateTime turns
                // it into 1900-01-01.
                command.StartDate = ParseUtil.StrToDateTime(node.SelectSingleNode(Tag_StartDate)?.InnerText ?? string.Empty);

                var endDate = node.SelectSingleNode(Tag_EndDate)?.InnerText ?? string.Empty;
                // ToXElement writes a null time as an empty element, so this empty check maps it
                // back to null instead of 1900-01-01.
                if (!endDate.IsEmpty())
                {
                    command.EndDate = ParseUtil.StrToDateTime(endDate);
                }

                var cancelDate = node.SelectSingleNode(Tag_CancelDate)?.InnerText ?? string.Empty;
                if (!cancelDate.IsEmpty())
                {
                    command.CancelDate = ParseUtil.StrToDateTime(cancelDate);
                }

                var errorDate = node.SelectSingleNode(Tag_ErrorDate)?.InnerText ?? string.Empty;
                if (!errorDate.IsEmpty())
                {
                    command.ErrorDate = ParseUtil.StrToDateTime(errorDate);
                }

                return command;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// XElementに変換
        /// </summary>
        /// <returns>XML書式</returns>
        public XElement ToXElement()
        {
            // Element order here does not matter to OpenXml, which looks each child up by name.
            var xElement = new XElement(Tag_Root,
                new XElement(Tag_Command, Command),
                new XElement(Tag_StartDate, StartDate),
                new XElement(Tag_EndDate, EndDate),
                new XElement(Tag_CancelDate, CancelDate),
                new XElement(Tag_ErrorDate, ErrorDate));
            return xElement;
        }

        /// <summary>
        /// モニターログファイル作成APIに渡すコマンド操作情報を作成
        /// </summary>
        /// <returns>モニターログファイル作成に渡すコマンド操作情報</returns>
        public CreateCommandLogDto ToCreateCommandLogDto()
        {
            var dto = new CreateCommandLogDto();
            dto.commandName = Command;
            // 操作開始日時
            dto.startAt = ParseUtil.DateTimeToStr2(StartDate);
            // 操作終了日時
            if (ErrorDate.HasValue)
            {
                // The end time sent is chosen by priority: error, then cancel, then normal end. A
                // command with a cancel time of 10:05 and an end time of 10:06 reports 10:05.
                dto.endAt = ParseUtil.DateTimeToStr2(ErrorDate.Value);
            }
            else if (CancelDate.HasValue)
            {
                dto.endAt = ParseUtil.DateTimeToStr2(CancelDate.Value);
            }
            else if (EndDate.HasValue)
            {
                dto.endAt = ParseUtil.DateTimeToStr2(EndDate.Value);
            }
            else
            {
                // With no end of any kind, the command is sent as zero-length, ending at its own
                // start time.
                dto.endAt = ParseUtil.DateTimeToStr2(StartDate);
            }

            return dto;
        }
    }
}
