/*
 * Saves a CookieCollection to a text file and reads it back, one cookie per line with name, value,
 * expiry in ticks, domain and path joined by "|,|". saveCookies writes exactly the layout that
 * loadCookies parses, so the two must change together.
 */
using System;
using System.Text;

using System.IO;
using System.Net;

namespace GreenhouseManager
{
    class cookie2file
    {
        /// <summary>
        /// 保存cookie到文件
        /// </summary>
        /// <param name="Cookies"></param>
        /// <param name="cookieFile"></param>
        public static void saveCookies(CookieCollection Cookies, string cookieFile)
        {
            StringBuilder strB = new StringBuilder();

            // A null or empty collection returns before any write, leaving an existing file as it
            // was.
            if (Cookies == null || Cookies.Count == 0)
            {
                return;
            }
            //判断文件是否存在
            if (!File.Exists(cookieFile))
            {
                //不存在则创建文件路径
                FileInfo fi = new FileInfo(cookieFile);
                //判断文件目录时候存在
                if (!fi.Directory.Exists)
                {
                    //不存在则创建
                    fi.Directory.Create();
                }
            }
            // For a cookie sid=abc with no expiry (Expires is DateTime.MinValue, ticks 0), domain
            // .example.com and path /, the line is sid|,|abc|,|0|,|.example.com|,|/.
            foreach (Cookie item in Cookies)
            {
                //遍历
                strB.AppendFormat("{0}|,|{1}|,|{2}|,|{3}|,|{4}\r\n", item.Name, item.Value, item.Expires.Ticks, item.Domain, item.Path);
            }
            // Replaces the whole file rather than appending.
            File.WriteAllText(cookieFile, strB.ToString());
        }

        /// <summary>
        /// 加载cookie
        /// </summary>
        /// <param name="cookieFile"></param>
        /// <returns></returns>
        public static CookieCollection loadCookies(string cookieFile)
        {
            CookieCollection Cookies = new CookieCollection();
            // A missing file gives an empty collection, not an error.
            if (!File.Exists(cookieFile))
            {
                return Cookies;
            }
            foreach (string item in File.ReadAllLines(cookieFile))
            {
                string[] items = item.Split(new string[] { "|,|" }, StringSplitOptions.None);
                // Lines with fewer than five fields are skipped (an empty field still counts); extra fields are ignored.
                if (items.Length >= 5)
                {
                    Cookie ck = new Cookie();
                    ck.Name = items[0];
                    ck.Value = items[1];
                    // A non-numeric third field makes Convert.ToInt64 throw, which ends the whole
                    // load.
                    ck.Expires = new DateTime(Convert.ToInt64(items[2]));
                    ck.Domain = items[3];
                    ck.Path = items[4];
                    Cookies.Add(ck);
                }
            }
            return Cookies;
        }
    }
}
