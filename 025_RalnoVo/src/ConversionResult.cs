/*
 * Collects the outcome of one conversion: a success flag that starts false and a list of messages
 * that Message joins with CRLF, one message per line.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoVo
{
    public class ConversionResult
    {
        /// <summary>
        /// 成功フラグ
        /// </summary>
        public bool Succeeded { get; set; }

        /// <summary>
        /// インタンスを初期化します
        /// </summary>
        public ConversionResult()
        {
            this.Succeeded = false;
            this._messages = new List<string>();
        }

        /// <summary>
        /// メッセージを追加します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void AppendMessage(string message)
        {
            // Null and empty strings are dropped here, so they never add blank lines to Message.
            if (!string.IsNullOrEmpty(message))
            {
                _messages.Add(message);
            }
        }

        /// <summary>
        /// ログに記録されたメッセージを取得します。
        /// </summary>
        public string Message
        {
            get
            {
                // Returns an empty string when no message was ever added.
                return string.Join("\r\n", _messages);
            }
        }

        private List<string> _messages;
    }
}
