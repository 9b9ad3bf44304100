/*
 * Reads and writes appSettings in the executable's config file and performs plain GET requests.
 * Each setting call reopens the config, and any request failure collapses to an empty string.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace QuariNex.Data
{
    /// <summary>
    /// 程序设置（App.config 的 appSettings）和 HTTP 请求
    /// </summary>
    public static class DataManager
    {
        /// <summary>
        /// 每次从配置文件读取，SetSettingString 保存的值立即可见
        /// </summary>
        public static string GetSettingString(string key)
        {
            // Settings[key] is null for an absent key, so a missing setting yields null rather
            // than throwing.
            var setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }

        public static void SetSettingString(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first leaves a single entry holding the new value; removing an absent key
            // does nothing.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// GET 请求，返回响应内容，失败时返回 ""
        /// </summary>
        public static string SendRequest(Encoding encoding, string url)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                // Timeout is in milliseconds, so 5000 gives up after five seconds through the
                // catch below.
                request.Timeout = 5000;
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Error status codes also throw from GetResponse, so callers cannot tell a failure
                // from an empty body.
                return "";
            }
        }
    }
}
