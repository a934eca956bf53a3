// Stand-in for the maker's SDK (SDK.Api) and the values its server sends: the remote flags, the
// partner-app list, the SDK's control type and the ad banner. ConstantSdk stands in the global
// namespace, where the scripts that do not import SDK.Api read it too.
using System;
using System.Collections.Generic;
using System.IO;

public static class ConstantSdk
{
    public static bool RemoveAdsSale = false;
    public static bool FreeNoelMode = false;
    public static bool snowFall = true;
    public static int updateVersion = 52;

    /// <summary>The partner apps, standing for the maker's server: Halloween [0], Noel [1] and
    /// Valentine [2], each with a blank placeholder icon.</summary>
    public static List<MoreApp> listMoreApp = new List<MoreApp>
    {
        new MoreApp("com.partner.halloween"),
        new MoreApp("com.partner.noel"),
        new MoreApp("com.partner.valentine"),
    };
}

public class MoreApp
{
    public string package_name;
    public string icon;
    public string url;

    public MoreApp(string packageName)
    {
        package_name = packageName;
        icon = Path.Combine(AppContext.BaseDirectory, "icons", "blank.png");
        url = "market://details?id=" + packageName;
    }
}

namespace SDK.Api
{
    public class SDKControl { }

    public class BannerAdControl
    {
        public static bool hidden;
        public void hideBanner() => hidden = true;
    }
}
