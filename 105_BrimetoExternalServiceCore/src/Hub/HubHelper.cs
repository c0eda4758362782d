/*
 * Builds the SignalR message hub URL. It reads a base URL from a JSON config file under the
 * ProgramData folder and falls back to a built-in default when the file or its Url key is missing,
 * then appends the hub path.
 */
using System;

using Newtonsoft.Json.Linq;
using System.IO;

namespace Brimeto.ExternalService.Core.Hub
{
    public class HubHelper
    {
        /// <summary>
        /// 访问/读取 restfulApi配置文件 的绝对路径
        /// </summary>
        public const string CYRAREXRestfulApi_Config_Filename = "%ProgramData%\\Brimeto\\Brimeto.ExternalService.API\\config.json";
        /// <summary>
        /// restfulApi配置文件 默认跨域IP地址
        /// </summary>
        public const string CYRAREXRestfulApi_Config_Url_Default = "http://localhost:10368";
        /// <summary>
        /// 连接客户端中SignalR请求的消息处理服务地址
        /// </summary>
        public const string CYRAREXMessageHubPath = "/messagehub";

        /// <summary>
        /// 获取消息processhub地址
        /// </summary>
        /// <returns></returns>
        public static string GetMessageHubUrl()
        {
            var hubUrl = CYRAREXRestfulApi_Config_Url_Default;
            // Expands %ProgramData% to the machine's actual folder before the existence check.
            var configFile = System.Environment.ExpandEnvironmentVariables(CYRAREXRestfulApi_Config_Filename);
            if (File.Exists(configFile))
            {
                // Invalid JSON in an existing file makes JObject.Parse throw, and nothing here
                // catches it.
                var json = JObject.Parse(File.ReadAllText(configFile));
                if(json!=null)
                {
                    // The key must match "Url" exactly; any other casing leaves the default in
                    // place.
                    if(json.TryGetValue("Url",out var urlToken))
                    {
                        hubUrl = urlToken.Value<string>();
                    }
                }
            }
            else
            {
                // This reassigns the value that is already set, so a missing file and a missing
                // key end the same way.
                hubUrl = CYRAREXRestfulApi_Config_Url_Default;
            }


            // The path is appended with no separator handling, so a base ending in "/" produces
            // "host//messagehub".
            return hubUrl + CYRAREXMessageHubPath;
        }
    }
}
