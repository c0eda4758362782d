using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using IxriTro;
using Monitor.Util;
using Newtonsoft.Json;

namespace DAREWatcherServer.Component
{
	/// <summary>
	/// ウォッチャーのコマンドサーバー。WatcherClient.ClientCommand の要求（1行：コマンド名、空白、JSON）を
	/// 名前付きパイプで受け、WebApi に渡して、その返答のJSONを書いてから接続を閉じる。
	/// </summary>
	public static class ServerManeger
	{
		/// <summary>
		/// WatcherClient.ClientCommand のパイプ名と同じ名前
		/// </summary>
		public const string ServerName = "RENMEDORWatcherServer";

		private static Thread _thread;

		private static volatile bool _isQuit;

		/// <summary>
		/// サーバー起動：受付スレッドを開始する。
		/// </summary>
		public static void StartCommandServer()
		{
			if (_thread != null)
			{
				return;
			}

			_isQuit = false;
			_thread = new Thread(Listen) { IsBackground = true, Name = "WatcherCommandServer" };
			_thread.Start();
		}

		/// <summary>
		/// サーバー終了：受付を止める。待ち受け中の受付は自分で1回接続して解く。
		/// </summary>
		public static void QuitServer()
		{
			if (_thread == null)
			{
				return;
			}

			_isQuit = true;
			try
			{
				using (var client = new NamedPipeClientStream(".", ServerName, PipeDirection.InOut))
				{
					client.Connect(500);
				}
			}
			catch (Exception)
			{
			}

			_thread.Join(2000);
			_thread = null;
		}

		private static void Listen()
		{
			while (!_isQuit)
			{
				NamedPipeServerStream pipe = null;
				try
				{
					pipe = new NamedPipeServerStream(ServerName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
					pipe.WaitForConnection();
					if (_isQuit)
					{
						pipe.Dispose();
						break;
					}

					var connected = pipe;
					pipe = null;
					Task.Factory.StartNew(() => Serve(connected));
				}
				catch (Exception ex)
				{
					pipe?.Dispose();
					SystemLog.WriteError("ServerManeger Listen() Exception:" + ex.Message);
					Thread.Sleep(100);
				}
			}
		}

		private static void Serve(NamedPipeServerStream pipe)
		{
			try
			{
				using (pipe)
				{
					var reader = new StreamReader(pipe);
					var line = reader.ReadLine() ?? string.Empty;

					var reply = Answer(line);

					var writer = new StreamWriter(pipe);
					writer.Write(reply);
					writer.Flush();
				}
			}
			catch (Exception ex)
			{
				SystemLog.WriteError("ServerManeger Serve() Exception:" + ex.Message);
			}
		}

		/// <summary>
		/// 1行の要求を処理して返答のJSONを返す。知らないコマンドには空文字を返す（クライアントは返答なしとみなす）。
		/// </summary>
		public static string Answer(string line)
		{
			var space = line.IndexOf(' ');
			var command = space < 0 ? line : line.Substring(0, space);
			var json = space < 0 ? "{}" : line.Substring(space + 1);

			switch (command)
			{
				case "Ping":
					return JsonConvert.SerializeObject(new WatcherClient.PingResponse { StatusCode = WatcherClient.ResultCode.Succeed });
				case WatcherClient.ClientCommand.GetClientCommand:
					return JsonConvert.SerializeObject(WebApi.GetClient(JsonConvert.DeserializeObject<WatcherClient.GetClientRequest>(json)));
				case "PostUsageLog":
					return JsonConvert.SerializeObject(WebApi.PostUsageLog(JsonConvert.DeserializeObject<WatcherClient.PostUsageLogRequest>(json)));
				case "PatchUsageLog":
					return JsonConvert.SerializeObject(WebApi.PatchUsageLog(JsonConvert.DeserializeObject<WatcherClient.PatchUsageLogRequest>(json)));
				case "PostExtendedUsageLogs":
					return JsonConvert.SerializeObject(WebApi.PostExtendedUsageLogs(JsonConvert.DeserializeObject<WatcherClient.PostExtendedUsageLogsRequest>(json)));
				case "PatchExtendedUsageLogs":
					return JsonConvert.SerializeObject(WebApi.PatchExtendedUsageLogs(JsonConvert.DeserializeObject<WatcherClient.PatchExtendedUsageLogsRequest>(json)));
				default:
					return string.Empty;
			}
		}
	}
}
