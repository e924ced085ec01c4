/*
 * Test helpers that write a settings document into a fresh temporary folder and clear the cached
 * settings and size list, so each test loads its own data. Parallel runs are turned off because
 * these helpers change static state shared by all tests.
 */
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrariTia.Tests
{
    // Points the program at settings that a test writes, and forgets what was loaded before.
    static class Shop
    {
        /// <summary>
        /// Each name becomes a SIZE entry priced 30, inside an outer SIZE element; every other
        /// section gets exactly one entry.
        /// </summary>
        public static string Settings(params string[] sizeNames)
        {
            string sizes = "";
            foreach (string name in sizeNames)
                sizes += "<SIZE><DATA_NAME>" + name + "</DATA_NAME><DATA_MONEY>30</DATA_MONEY></SIZE>";
            return "<INFORMATION><SIZE>" + sizes + "</SIZE><FEE><FEE><DATA_NAME>fee</DATA_NAME></FEE></FEE>"
                + "<POSTAGE><POSTAGE><DATA>160</DATA></POSTAGE></POSTAGE><PRECIOUS><PRECIOUS><DATA>10</DATA></PRECIOUS></PRECIOUS>"
                + "<ORDER><ORDER><DATA>o</DATA></ORDER></ORDER></INFORMATION>";
        }

        public static void Offline(string userSettings)
        {
            // With the domain set to "offline", loading reads info_tax.xml from UserInfoFolder, as
            // XmlInfoTests checks.
            SiteSeting.SITE_DOMAIN = "offline";
            SiteSeting.UserInfoFolder = Folder();
            File.WriteAllText(Path.Combine(SiteSeting.UserInfoFolder, "info_tax.xml"), userSettings);
            Forget();
        }

        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void Forget()
        {
            // Both caches are private static fields reached by reflection. Clearing them makes the
            // next getXmlInformation or Instance call load everything again.
            typeof(XmlInfo).GetField("cls", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(SysPictureSize).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
