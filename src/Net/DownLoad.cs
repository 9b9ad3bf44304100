/*
 * Saves the body at a URL to a file with WebClient, creating the target folder first because
 * DownloadFile needs that folder to exist.
 */
using System.IO;
using System.Net;

namespace QuariNex.Net
{
    public static class DownLoad
    {
        /// <summary>
        /// 把 url 的内容保存到 path，目录不存在时创建
        /// </summary>
        public static void HttpDownload(string url, string path)
        {
            // GetFullPath runs first because, for a bare name like "a.bin", GetDirectoryName alone
            // returns "", which CreateDirectory rejects.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }
    }
}
