// Stand-in for the card reader's library WordCard: helpers the program calls.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WordCard
{
    public class Utils
    {
        /// <summary>
        /// 字符串的ASCII字节,截断或补0到指定长度
        /// </summary>
        public static byte[] GetBytesByString(string text, int length)
        {
            byte[] bytes = new byte[length];
            byte[] textBytes = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(textBytes, bytes, Math.Min(textBytes.Length, length));
            return bytes;
        }

        /// <summary>
        /// Unix时间戳,毫秒
        /// </summary>
        public static long ConvertDataTimeToLong(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        /// <summary>
        /// UTF-8字节的MD5,32位十六进制
        /// </summary>
        public static string ToMD5String(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        /// <summary>
        /// 写日志到程序目录下Log文件夹的当天文件
        /// </summary>
        public static void SaveLog(string msg)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                               $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {msg}{Environment.NewLine}");
        }
    }
}
