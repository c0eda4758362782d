/*
 * Describes one monitored application and converts it to and from XML. Two layouts are read. The
 * first is a single-application file whose root is MonitoredApplication, as written by Save under
 * DirectoryPath.MonitoredApplication with the ApplicationId as file name. The second is one
 * combined MonitoredApplication.xml under DirectoryPath.Root, whose MonitoredApplications root
 * holds many such elements. Both readers map missing fields to empty strings, and Monitored is
 * neither written nor read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Monitor
{
	// 1つのファイルに1つの監視アプリケーション情報を保存する
    public class MonitoredApplication
    {
        const string Tag_Root = "MonitoredApplications";
        /// <summary>
        /// This tag is both the root of a single-application file and the repeated child of the
        /// combined file, so ToXmlString's output has the same shape as one entry of the list.
        /// </summary>
        const string Tag_MonitordApplication = "MonitoredApplication";
        const string Tag_ApplicationId = "アプリケーションID";
        const string Tag_ApplicationName = "アプリケーション名";
        const string Tag_Grade = "グレード";
        const string Tag_ProcessName = "プロセス名";
        const string Tag_ExecutableFilePath = "実行ファイルパス";
        const string Tag_LocalExecutableFilePath = "ローカル実行ファイルパス";

        public string ApplicationId { get; set; } = String.Empty;
        public string ApplicationName { get; set; }  = String.Empty;
        public string Grade { get; set; }  = String.Empty;
        public string ProcessName { get; set; }  = String.Empty;
        public string ExecutableFilePath { get; set; }  = String.Empty;
        public string LocalExecutableFilePath { get; set; } = String.Empty;
        public bool Monitored { get; set; }

        public string GetFilePath()
        {
            // Same path that Save writes to and Remove deletes.
            return Path.Combine(DirectoryPath.MonitoredApplication, ApplicationId + ".xml");
        }

        // 指定アプリケーションIDの監視対象アプリケーションファイルを開く
        public static MonitoredApplication Open(string filename)
        {
            // Takes a full path and returns null when the file is missing or cannot be parsed.
            return OpenXml(filename);
        }

        // 監視アプリケーションファイルをすべて開く
        public static List<MonitoredApplication> Open()
        {
            return OpenXml();
        }

        // 監視アプリケーション情報テキストを読み込み、オブジェクトとして返す
        private static MonitoredApplication OpenXml(String file)
        {
            MonitoredApplication log;
            try
            {
                if (!File.Exists(file))
                {
                    return null;
                }

                // ファイルを開く
                log = new MonitoredApplication();
                XmlDocument doc = new XmlDocument();
                doc.Load(file);

                // These XPath strings spell out the tag values literally and expect
                // MonitoredApplication as the root, matching ToXmlString.
                log.ApplicationId = doc.SelectSingleNode("MonitoredApplication/アプリケーションID")?.InnerText ?? String.Empty;
                log.ApplicationName = doc.SelectSingleNode("MonitoredApplication/アプリケーション名")?.InnerText ?? String.Empty;
                log.Grade = doc.SelectSingleNode("MonitoredApplication/グレード")?.InnerText ?? String.Empty;
                log.ProcessName = doc.SelectSingleNode("MonitoredApplication/プロセス名")?.InnerText ?? String.Empty;
                log.ExecutableFilePath = doc.SelectSingleNode("MonitoredApplication/実行ファイルパス")?.InnerText ?? String.Empty;
                log.LocalExecutableFilePath = doc.SelectSingleNode("MonitoredApplication/ローカル実行ファイルパス")?.InnerText ?? String.Empty;
            }
            catch (Exception)
            {
                log = null;
            }

            return log;
        }

        // 監視アプリケーション情報テキストを読み込み、オブジェクトとして返す
        private static List<MonitoredApplication> OpenXml()
        {
            List<MonitoredApplication> apps = new List<MonitoredApplication>();
            try
            {
                // ファイルを開く
                string file = Path.Combine(DirectoryPath.Root, "MonitoredApplication.xml");
                if (!File.Exists(file))
                {
                    // A missing combined file returns null rather than an empty list, so callers
                    // must handle null.
                    return null;
                }
                else
                {
                    // ファイルを読み込む
                	XmlDocument doc = new XmlDocument();
                	doc.Load(file);

                	// If the MonitoredApplications root is absent, SelectSingleNode returns null
                	// and the chained call throws, which the catch turns into an empty list.
                	XmlNodeList rootapps = doc.SelectSingleNode(Tag_Root).SelectNodes(Tag_MonitordApplication);

                	for (int i = 0; i < rootapps.Count; i++)
                	{
                    	// アプリケーション情報を取得する
                    	MonitoredApplication app = new MonitoredApplication();
                    	app.ApplicationId = rootapps[i].SelectSingleNode(Tag_ApplicationId)?.InnerText ?? String.Empty;
                    	app.ApplicationName = rootapps[i].SelectSingleNode(Tag_ApplicationName)?.InnerText ?? String.Empty;
                    	app.Grade = rootapps[i].SelectSingleNode(Tag_Grade)?.InnerText ?? String.Empty;
                    	app.ProcessName = rootapps[i].SelectSingleNode(Tag_ProcessName)?.InnerText ?? String.Empty;
                    	app.ExecutableFilePath = rootapps[i].SelectSingleNode(Tag_ExecutableFilePath)?.InnerText ?? String.Empty;
                    	app.LocalExecutableFilePath = rootapps[i].SelectSingleNode(Tag_LocalExecutableFilePath)?.InnerText ?? String.Empty;

                    	// リストに追加する
                    	apps.Add(app);
                	}
                }
            }
            catch (Exception)
            {
                // Any failure discards entries already parsed, so the result is either complete or
                // empty, never partial.
                apps.Clear();
            }

            return apps;
        }

        // 監視アプリケーション情報テキストを作成し、指定ファイルへ保存する
        public bool Save()
        {
            // Any failure leaves ret false. StreamWriter(path) overwrites an existing file.
            bool ret = false;
            try
            {
                // ファイルを作成する
                string file = Path.Combine(DirectoryPath.MonitoredApplication, ApplicationId + ".xml");
                Util.FileUtil.CreateAppDirectory();

                // データを作成する
                string log = MonitoredApplicationStr();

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

        //指定された監視アプリケーションのファイルを削除する
        public bool Remove()
        {
            bool ret = false;

            try
            {
                // ファイルを削除する
                string file = Path.Combine(DirectoryPath.MonitoredApplication, ApplicationId + ".xml");
                // File.Delete does not throw for an absent file, so true is returned even when
                // there was nothing to delete.
                File.Delete(file);
                ret = true;
            }
            catch (Exception) { }

            return ret;
        }
		
        public string MonitoredApplicationStr()
        {
			return ToXmlString();
        }

        public string ToXmlString()
        {
			// Writes only the six string fields; Monitored is left out.
			return new XElement(Tag_MonitordApplication,
				new XElement(Tag_ApplicationId, ApplicationId),
				new XElement(Tag_ApplicationName, ApplicationName),
				new XElement(Tag_Grade, Grade),
				new XElement(Tag_ProcessName, ProcessName),
				new XElement(Tag_ExecutableFilePath, ExecutableFilePath),
				new XElement(Tag_LocalExecutableFilePath, LocalExecutableFilePath)
			).ToString();
        }
    }
}
