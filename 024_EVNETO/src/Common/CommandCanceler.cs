/*
 * Tries to end the command running in a document by sending it Escape characters and polling until
 * no command is in progress. It returns whether that succeeded and writes a message to the command
 * line when it fails.
 */
using Itjp.Ijcad.ApplicationServices.Core;
using System;
using System.Threading.Tasks;
using EVNETO.Common.EVNETOApp;
using Microsoft.CSharp;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Common
{
    static class CommandCanceler
    {

        /// <summary>
        ///  指定したアクティブドキュメント上で現在実行中のCommand(※@Kの入力で停止しないコマンドが対象)を
        /// 中止しようと試みます。
        /// </summary>
        public static async Task<bool> CancelCommand(string failedMsg = null)
        {
            // Targets whichever document is active at the time of the call.
            return await CancelCommand(Application.DocumentManager.MdiActiveDocument, failedMsg);
        }

        /// <summary>
        ///  指定したアクティブドキュメント上で現在実行中のCommand(※@Kの入力で停止しないコマンドが対象)を
        /// 中止しようと試みます。
        ///   タスクを実行しているウィンドウを取得し、キーイベントを送出するため、C#コマンド限定。
        /// </summary>
        public static async Task<bool> CancelCommand(this Itjp.Ijcad.ApplicationServices.Document doc, string failedMsg = null)
        {
            // With no document there is nothing to cancel, which counts as success.
            if (doc == null)
            {
                return true;
            }

            /* 現在有効なタスクに対してESCキーイベントを送出する */
            try
            {
                // コマンド実行中なら止める
                string command = doc.CommandInProgress;

                // An idle document returns true without any key being sent.
                if (string.IsNullOrEmpty(doc.CommandInProgress))
                {
                    return true;
                }

                // At most 10 rounds of two Escapes each, 100 ms apart, so about one second passes
                // before giving up.
                for (int i = 0; !string.IsNullOrEmpty(command) && i < 10; ++i)
                {
                    doc.SendStringToExecute("\u001b\u001b", true, false, true);

                    // キャンセルが処理しきれない間は少しだけ待ってから行うようにする
                    await Task.Delay(100);

                    // Read again after the delay so the loop stops as soon as the command has
                    // ended.
                    command = doc.CommandInProgress;
                }

                if (string.IsNullOrEmpty(command))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            // Reached when an exception was caught or the command is still running. The caller's message, or the default one,
            // is written and false is returned.
            if (doc != null)
            {
                if (!string.IsNullOrEmpty(failedMsg))
                {
                    doc.Editor.WriteMessage(failedMsg);
                }
                else
                {
                    doc.Editor.WriteMessage("\n実行中のコマンドをキャンセルしてから再試行してください。");
                }
            }
            return false;
        }
    }
}
