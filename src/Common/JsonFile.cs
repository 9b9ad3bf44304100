/*
 * Loads and saves JSON files in Program.WorkFolder with Newtonsoft.Json, so callers give only a
 * file name and always get an object back from Load.
 */
using System.IO;
using Newtonsoft.Json;

namespace QuariNex.Common
{
    /// <summary>
    /// 工作目录中的 JSON 数据文件
    /// </summary>
    public static class JsonFile
    {
        /// <summary>
        /// 文件不存在时返回 new T()
        /// </summary>
        public static T Load<T>(string fileName) where T : class, new()
        {
            string path = Program.WorkFolder + "\\" + fileName;
            // A file whose text deserializes to null, such as the literal null, also falls back to
            // new T(), so callers never receive null.
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) ?? new T() : new T();
        }

        public static void Save(string fileName, object value)
        {
            // Overwrites the whole file with indented JSON.
            File.WriteAllText(Program.WorkFolder + "\\" + fileName, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
