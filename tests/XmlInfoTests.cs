/*
 * Checks where settings come from. With the offline domain they are read from the user folder and
 * cached. Online they are fetched with the site credentials from a local server process, using the
 * affiliate's file when there is one and the shop file otherwise, and then saved to the user
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BrariTia.Tests
{
    public class XmlInfoTests
    {
        [Fact]
        public void OfflineTakesTheUserInfoFolderCopy()
        {
            Shop.Offline(Shop.Settings("USER1", "USER2"));

            INFORMATION info = XmlInfo.getXmlInformation();

            Assert.Equal(new[] { "USER1", "USER2" }, Array.ConvertAll(info.SIZE, s => s.DATA_NAME));
            Assert.Equal(30, info.SIZE[0].DATA_MONEY);
            Assert.Equal("fee", info.FEE[0].DATA_NAME);
            Assert.Equal("160", info.POSTAGE[0].DATA);
            Assert.Equal("10", info.PRECIOUS[0].DATA);
            Assert.Equal("o", info.ORDER[0].DATA);
            // The second call returns the same object, so settings load only once until Forget
            // clears them.
            Assert.Same(info, XmlInfo.getXmlInformation());
        }

        [Fact]
        public void OnlineTakesTheAffiliateFileElseTheShopFileAndSavesIt()
        {
            string served = Shop.Folder();
            File.WriteAllText(Path.Combine(served, "infoA1_tax.xml"), Shop.Settings("AFFILIATE"));
            File.WriteAllText(Path.Combine(served, "info_tax.xml"), Shop.Settings("SHOP"));
            // Binding to port 0 lets the system choose a free port, which is then released so the
            // server can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string stub = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until one of its ancestors contains
            // stubs/shop_server.py.
            while (!File.Exists(Path.Combine(stub, "stubs", "shop_server.py")))
                stub = Path.GetDirectoryName(stub.TrimEnd(Path.DirectorySeparatorChar));
            // The server is given the served folder, the port, and a user and password; the same
            // user and password are set in SiteSeting below.
            using (Process server = Process.Start(new ProcessStartInfo("python3",
                Path.Combine(stub, "stubs", "shop_server.py") + " " + served + " " + port + " shop secret") { UseShellExecute = false }))
            {
                try
                {
                    // Waits at most 50 tries of 100 ms, about five seconds, for the server to
                    // accept connections.
                    for (int tries = 0; !Listening(port) && tries < 50; tries++)
                        System.Threading.Thread.Sleep(100);
                    SiteSeting.SITE_DOMAIN = "127.0.0.1";
                    SiteSeting.SITE_URL = "http://127.0.0.1:" + port + "/";
                    SiteSeting.SITE_USER = "shop";
                    SiteSeting.SITE_PASSWD = "secret";

                    // A1 has its own infoA1_tax.xml in the served folder, so its sizes are used.
                    // No infoB2_tax.xml was written, so B2 falls back to info_tax.xml.
                    Assert.Equal("AFFILIATE", LoadOnline("A1"));
                    Assert.Contains("AFFILIATE", File.ReadAllText(Path.Combine(SiteSeting.UserInfoFolder, "info_tax.xml")));
                    Assert.Equal("SHOP", LoadOnline("B2"));
                    Assert.Contains("SHOP", File.ReadAllText(Path.Combine(SiteSeting.UserInfoFolder, "info_tax.xml")));
                }
                finally
                {
                    // Killed in finally so that a failed assertion does not leave the server
                    // running.
                    server.Kill();
                }
            }
        }

        static string LoadOnline(string affiliateId)
        {
            SiteSeting.AFFILIATE_ID = affiliateId;
            // A new folder for each load, so the saved copy checked afterwards can only come from
            // this load.
            SiteSeting.UserInfoFolder = Shop.Folder();
            Shop.Forget();
            return XmlInfo.getXmlInformation().SIZE[0].DATA_NAME;
        }

        static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
