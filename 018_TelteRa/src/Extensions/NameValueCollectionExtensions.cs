/*
 * Turns a name-value collection into a URL query string.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Web;

namespace TelteRa.Extensions
{
  public static class NameValueCollectionExtensions
  {
    /// <summary>"a=1&amp;b=2&amp;b=3": every value of every key, URL-encoded, in order.</summary>
    public static string ToQueryString(this NameValueCollection collection)
    {
      // GetValues may return null, which the empty array turns into no pairs; keys and values are
      // encoded separately, so '=' or '&' inside them stay data.
      return string.Join("&", collection.AllKeys.SelectMany(key => (collection.GetValues(key) ?? new string[0])
        .Select(value => HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(value))));
    }
  }
}
