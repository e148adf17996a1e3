using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Extensions.SharedComponents
{
    public static class StringExtensions
    {
        /// <summary>
        /// The MD5 hash of the string's UTF-8 bytes, as lower-case hex.
        /// </summary>
        public static string ToMd5Hash(this string s)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }
    }
}
