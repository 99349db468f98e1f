/*
 * Checks that the user-locator helper stores an IP list and token-keyed JSON entries and reads
 * them back, with xUnit building a fake HTTP context before each test.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Milerel.Modules.UserLocator;
using Xunit;

public class UserLocatorHelperTests
{
    public UserLocatorHelperTests()
    {
        // A root virtual path and a fake request give HttpContext.Current a value outside a web
        // host.
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(null));
    }

    [Fact]
    public void IpListIsCachedAndReadBack()
    {
        var items = new List<UserLocatorIpInfo> { new UserLocatorIpInfo { Token = "a", IP = "ip1" }, new UserLocatorIpInfo { Token = "b", IP = "ip2" } };
        UserLocatorHelper.SetIpData(items);
        Assert.Equal(items, UserLocatorHelper.GetIpData());
    }

    [Fact]
    public void JsonIsCachedByTokenAndReplaced()
    {
        UserLocatorHelper.SetJsonData(new UserLocatorJsonInfo { Token = "t", JSON = "{}" });
        // The second write reuses token "t", so the read must return "[1]".
        UserLocatorHelper.SetJsonData(new UserLocatorJsonInfo { Token = "t", JSON = "[1]" });
        Assert.Equal("[1]", UserLocatorHelper.GetJsonData("t").JSON);
        // An unset token must return the type's default.
        Assert.Equal(default(UserLocatorJsonInfo), UserLocatorHelper.GetJsonData("never"));
    }
}
