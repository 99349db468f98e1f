/*
 * Keeps locator data in the ASP.NET cache of the current request's application: one list of token
 * and IP pairs under a fixed key, and token and JSON pairs each cached under its own token. Both
 * need HttpContext.Current, so they fail outside a request.
 */
using System.Collections.Generic;
using System.Web;
namespace Milerel.Modules.UserLocator
{
    public static class UserLocatorHelper
    {
        private static string USER_LOCATOR_IP_CACHE = "USER_LOCATOR_IP_CACHE";

        #region IP Methods

        public static List<UserLocatorIpInfo> GetIpData()
        {
            // Returns null when the list is absent or has been evicted.
            return (List<UserLocatorIpInfo>)HttpContext.Current.Cache.Get(USER_LOCATOR_IP_CACHE);
        }

        public static void SetIpData(List<UserLocatorIpInfo> items)
        {
            HttpContext.Current.Cache.Insert(USER_LOCATOR_IP_CACHE, items);
        }

        #endregion

        #region Json Methods

        public static UserLocatorJsonInfo GetJsonData(string key)
        {
            object cached = HttpContext.Current.Cache.Get(key);
            // A missing entry yields a struct whose Token and JSON are null.
            return cached == null ? 
                   default(UserLocatorJsonInfo) : 
                   (UserLocatorJsonInfo)cached;
        }

        public static void SetJsonData(UserLocatorJsonInfo data)
        {
            // Replaces any entry with the same token; a null token makes Insert throw.
            HttpContext.Current.Cache.Insert(data.Token, data);
        }
        #endregion
    }

    public struct UserLocatorIpInfo
    {
        public string Token { get; set; }
        public string IP { get; set; }
    }

    public struct UserLocatorJsonInfo
    {
        public string Token { get; set; }
        public string JSON { get; set; }
    }
}
