/*
 * Builds URLs with query strings. BuildQuery encodes a dictionary as name=value pairs joined by
 * "&". The dictionary overload of BuildRequestUrl passes that text to the params overload, which
 * appends each query to the URL with the right separator.
 */
using System.Collections.Generic;
using System.Web;
using System.Text;
using System;

namespace CommonExtend
{
    public class WebUtils
    {
        /// <summary>
        /// 构造带参数的URL
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string BuildRequestUrl(string url, IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                // BuildQuery returns an empty string when every pair is skipped, and the params
                // overload ignores empty queries, so in that case the URL comes back unchanged.
                return BuildRequestUrl(url, BuildQuery(parameters));
            }
            return url;
        }

        /// <summary>
        /// 构造带参数的URL
        /// </summary>    
        /// <param name="url"></param>
        /// <param name="queries"></param>
        /// <returns></returns>
        public static string BuildRequestUrl(string url, params string[] queries)
        {
            if (queries == null || queries.Length == 0)
            {
                return url;
            }

            StringBuilder newUrl = new StringBuilder(url);
            bool hasQuery = url.Contains("?");
            // hasPrepend marks a URL that already ends in a separator, so the first query is
            // appended without adding another. For example, "a?" plus "x=1" gives "a?x=1", "a"
            // plus "x=1" and "y=2" gives "a?x=1&y=2", and "a?k=v" plus "x=1" gives "a?k=v&x=1".
            bool hasPrepend = url.EndsWith("?") || url.EndsWith("&");

            foreach (string query in queries)
            {
                if (!string.IsNullOrEmpty(query))
                {
                    if (!hasPrepend)
                    {
                        if (hasQuery)
                        {
                            newUrl.Append("&");
                        }
                        else
                        {
                            newUrl.Append("?");
                            hasQuery = true;
                        }
                    }
                    newUrl.Append(query);
                    hasPrepend = false;
                }
            }
            return newUrl.ToString();
        }

        /// <summary>
        /// 编码参数
        /// </summary>
        /// <returns>The build query.</returns>
        /// <param name="parameters">Parameters.</param>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                // Returns null, not an empty string, for a null or empty dictionary.
                return null;
            }

            StringBuilder query = new StringBuilder();
            bool hasParam = false;

            foreach (KeyValuePair<string, string> kv in parameters)
            {
                string name = kv.Key;
                string value = kv.Value;
                //忽略参数名或参数值为空的参数
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }

                    // Pairs follow the dictionary's enumeration order. Only the value is
                    // URL-encoded as UTF-8, so a name containing reserved characters goes in as
                    // is.
                    query.Append(name);
                    query.Append("=");
                    query.Append(HttpUtility.UrlEncode(value, Encoding.UTF8));
                    hasParam = true;
                }
            }

            return query.ToString();
        }

    }
}
