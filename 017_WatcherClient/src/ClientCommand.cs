/*
 * Sends commands to a local named-pipe server and turns its JSON replies into typed responses.
 * Each public method serializes its request with Json.NET, passes it to SendCommand with a command
 * name, and deserializes the text that comes back. SendCommand opens a new pipe connection for
 * every call, writes one line, and reads until the server closes the pipe. No state is shared
 * between calls apart from the constant names. A missing server, an empty reply or a parse error
 * gives the caller the response object's defaults, where StatusCode is -1, instead of an
 * exception.
 */
using System;
using System.IO;
using System.IO.Pipes;
using Newtonsoft.Json;

namespace WatcherClient;

public class ClientCommand
{
    /// <summary>
    /// Pipe name on the local machine. It must match the name the server listens on, or Connect
    /// times out.
    /// </summary>
    const string ServerName = "RENMEDORWatcherServer";

    const string SystemShutdownCommand = "PribedexSystemDown";

    const string PingCommand = "Ping";

    /// <summary>
    /// The only command name visible outside this class.
    /// </summary>
    public const string GetClientCommand = "GetClient";

    const string PostUsageLogCommand = "PostUsageLog";

    const string PatchUsageLogCommand = "PatchUsageLog";

    const string PostExtendedUsageLogsCommand = "PostExtendedUsageLogs";

    const string PatchExtendedUsageLogsCommand = "PatchExtendedUsageLogs";

    /// <summary>
    /// Returns the server's whole reply, or an empty string when the pipe cannot be opened within
    /// one second. AutoFlush matters here: without it the line would stay in the writer's buffer
    /// while ReadToEnd waits, and ReadToEnd returns only when the server closes its end. Errors
    /// during the write or read are not caught here, so they reach the calling method's catch.
    /// </summary>
    static string SendCommand(string command, string request)
    {
        // The wire format is the command name, a space, then the JSON, for example Ping
        // {"message":""}. Json.NET's default output has no line breaks, so one WriteLine sends the
        // whole request.
        var line = command + " " + request;

        // サーバーからの返信
        var text = string.Empty;

        // ネームドパイプを使ってデータを書き込む
        using (var pipeClient = new NamedPipeClientStream(
            ".", // IPアドレス（.でローカル）
            ServerName, // パイプ名
            PipeDirection.InOut, // 通信方向
            PipeOptions.None,
            System.Security.Principal.TokenImpersonationLevel.Impersonation))
        {
            // サーバーに接続する
            try
            {
                // The Impersonation level set above lets the server act under this client's
                // identity. Connect throws if no server pipe is available within 1000 ms.
                pipeClient.Connect(1000); // タイムアウト 1000ミリ秒 
            }
            catch (Exception)
            {
                // Any connect failure, including a timeout, ends here with the empty string, which
                // every caller treats as no reply.
                return text;
            }

            // 送信用
            var streamWriter = new StreamWriter(pipeClient);

            // 受信用
            var streamReader = new StreamReader(pipeClient);

            // 自動フラッシュ
            streamWriter.AutoFlush = true;

            // データの送信
            streamWriter.WriteLine(line.Trim());

            // データの受信
            text = streamReader.ReadToEnd();
        }

        // The using block has already disposed the pipe, so the next command opens a fresh
        // connection.
        return text;
    }

    /// <summary>
    /// If the server answers, StatusCode comes from its JSON. An empty reply or an unreachable
    /// server leaves StatusCode at -1, the same value as ResultCode.Failed.
    /// </summary>
    public static PingResponse Ping(string message = "")
    {
        var response = new PingResponse();

        try
        {
            // サーバーに送るリクエストを作成
            var request = new PingRequest();
            request.Message = message;

            // サーバーにリクエストを送る
            var responseStr = SendCommand(PingCommand, JsonConvert.SerializeObject(request));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<PingResponse>(responseStr)!;

            return response;
        }
        catch
        {
            // do nothing
        }

        // Reached only when serialization, the pipe exchange or deserialization threw. The caller
        // then gets the default response.
        return response;
    }

    /// <summary>
    /// Asks the server for user details tied to serverUrl. On failure the user fields stay empty
    /// and StatusCode stays -1.
    /// </summary>
    public static GetClientResponse GetClient(string serverUrl)
    {
        var response = new GetClientResponse();

        try
        {
            // サーバーに送るリクエストを作成
            var request = new GetClientRequest();
            request.ServerUrl = serverUrl;

            // サーバーにリクエストを送る
            var responseStr = SendCommand(GetClientCommand, JsonConvert.SerializeObject(request));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<GetClientResponse>(responseStr)!;

            return response;
        }
        catch
        {
            // do nothing
        }

        return response;
    }

    /// <summary>
    /// The four SendLog overloads differ only in request type, command name and response type, and
    /// the compiler picks one from the argument's type. Here UsageLogid stays empty when no usable
    /// reply arrives.
    /// </summary>
    public static PostUsageLogResponse SendLog(PostUsageLogRequest log)
    {
        var response = new PostUsageLogResponse();

        //サーバーにログを送る
        try
        {
            // サーバーにリクエストを送る
            var responseStr = SendCommand(PostUsageLogCommand, JsonConvert.SerializeObject(log));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<PostUsageLogResponse>(responseStr)!;

            // Usage Logのレスポンスを返す
            return response;
        }
        catch
        {
            // do nothing
        }

        return response;
    }

    /// <summary>
    /// Only StatusCode comes back from PatchUsageLog, and it is -1 on failure.
    /// </summary>
    public static PatchUsageLogResponse SendLog(PatchUsageLogRequest log)
    {
        var response = new PatchUsageLogResponse();

        // サーバーにログを送る
        try
        {
            // サーバーにリクエストを送る
            var responseStr = SendCommand(PatchUsageLogCommand, JsonConvert.SerializeObject(log));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<PatchUsageLogResponse>(responseStr)!;

            return response;
        }
        catch
        {
            // do nothing
        }

        return response;
    }

    /// <summary>
    /// UsageLogid is filled only when the server's reply contains one.
    /// </summary>
    public static PostExtendedUsageLogsResponse SendLog(PostExtendedUsageLogsRequest log)
    {
        var response = new PostExtendedUsageLogsResponse();

        //サーバーにログを送る
        try
        {
            // サーバーにリクエストを送る
            var responseStr = SendCommand(PostExtendedUsageLogsCommand, JsonConvert.SerializeObject(log));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<PostExtendedUsageLogsResponse>(responseStr)!;

            // Usage Logのレスポンスを返す
            return response;
        }
        catch
        {
            // do nothing
        }

        return response;
    }

    /// <summary>
    /// As with the other overloads, an unreachable server or an unparsable reply yields StatusCode
    /// -1.
    /// </summary>
    public static PatchExtendedUsageLogsResponse SendLog(PatchExtendedUsageLogsRequest log)
    {
        var response = new PatchExtendedUsageLogsResponse();

        //サーバーにログを送る
        try
        {
            // サーバーにリクエストを送る
            var responseStr = SendCommand(PatchExtendedUsageLogsCommand, JsonConvert.SerializeObject(log));

            // リクエストが成功しているかを確認
            if (string.IsNullOrEmpty(responseStr))
            {
                return response;
            }

            // レスポンスをデシリアライズ
            response = JsonConvert.DeserializeObject<PatchExtendedUsageLogsResponse>(responseStr)!;

            return response;
        }
        catch
        {
            // do nothing
        }

        return response;
    }

    /// <summary>
    /// Converts to UTC and keeps whole seconds with a literal Z. For example, a local 09:30:15.7 on
    /// a UTC+9 machine becomes ...T00:30:15Z. A value of kind Utc is not shifted, and a value of
    /// kind Unspecified is treated as local.
    /// </summary>
    public static string DateTimeToStr(DateTime date)
    {
        var universal = date.ToUniversalTime();
        var offsetDate = new DateTimeOffset(universal);
        return offsetDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
    }
}
