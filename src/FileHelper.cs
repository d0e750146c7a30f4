/*
 * Thin wrappers over System.IO.File. Reading uses the default UTF-8 decoding with BOM detection,
 * rewriting uses the caller's encoding, and appending uses UTF-8. A missing file or folder throws
 * to the caller.
 */
using System.IO;
using System.Text;

namespace FenlaFen
{
    /// <summary>
    /// 文件读写
    /// </summary>
    public static class FileHelper
    {
        public static string ReadText(string path)
        {
            return File.ReadAllText(path);
        }

        /// <summary>
        /// 重写文件
        /// </summary>
        public static void UpdateFile(string text, string path, Encoding encoding)
        {
            File.WriteAllText(path, text, encoding);
        }

        /// <summary>
        /// 追加到文件末尾
        /// </summary>
        public static void AppendFile(string text, string path)
        {
            File.AppendAllText(path, text);
        }
    }
}
