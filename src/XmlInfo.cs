/*
 * Loads the INFORMATION settings once and caches them in a static field. In offline mode it reads
 * info_tax.xml from the user info folder, falling back to the application folder. Otherwise it
 * downloads an affiliate-specific file from the site with the configured credentials and falls
 * back to the shared info_tax.xml. After deserializing, the online path saves a copy to the user
 * info folder. When no file can be found, it shows a message and returns null, leaving the cache
 * empty so the next call tries again.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Net;

namespace BrariTia
{
    public sealed class XmlInfo
    {
        public static INFORMATION getXmlInformation()
        {
            // Only a call that finds the cache empty does any I/O; later calls return the same
            // object.
            if (cls == null)
            {
                Stream stream;
                WebClient wc = new WebClient();

                if (SiteSeting.SITE_DOMAIN == "offline")
                { //オフライン版
                    string XML_FILE = SiteSeting.UserInfoFolder + @"\info_tax.xml";
                    if (!File.Exists(XML_FILE))
                    {
                        XML_FILE = Application.StartupPath + @"\info_tax.xml";
                        if (!File.Exists(XML_FILE))
                        {
                            MessageBox.Show("オフラインモードでのinfo_tax.xmlが見つかりません。", Application.ProductName);
                            // Exit asks the message loops to close but does not stop this method,
                            // so null is still returned to the caller.
                            Application.Exit();
                            return cls;
                        }
                    }
                    stream = File.OpenRead(XML_FILE);
                }
                else
                {
                    // With AFFILIATE_ID "123", the URL is SITE_URL followed by "info123_tax.xml".
                    string xmlPath = SiteSeting.SITE_URL + "info" + SiteSeting.AFFILIATE_ID + "_tax.xml";
                    wc.Credentials = new NetworkCredential(SiteSeting.SITE_USER, SiteSeting.SITE_PASSWD);
                    try
                    {
                        stream = wc.OpenRead(xmlPath);
                    }
                    catch
                    {
                        try
                        {
                            //アフィリエイトｉｄのXMLがなければ.xmlを取り
                            xmlPath = SiteSeting.SITE_URL + "info_tax.xml";
                            stream = wc.OpenRead(xmlPath);
                        }
                        catch
                        {
                            MessageBox.Show("サーバーで設定ファイル(info_tax.xml)が見つかりません。", Application.ProductName);
                            return cls;
                        }
                    }
                }

                XmlSerializer serializer = new XmlSerializer(typeof(INFORMATION));
                using (StreamReader streamReader = new StreamReader(stream))
                {
                    // The cache is filled only here, after a successful deserialization.
                    cls = (INFORMATION)serializer.Deserialize(streamReader);
                    streamReader.Close();
                }
                stream.Close();
                wc.Dispose();

                //ファイルにXMLを保存しておく
                if (SiteSeting.SITE_DOMAIN != "offline")
                {
                    // This is the first path offline mode looks in, and FileMode.Create overwrites
                    // any earlier copy.
                    string xmlFile = SiteSeting.UserInfoFolder + @"\info_tax.xml";
                    using (FileStream fs = new FileStream(xmlFile, FileMode.Create))
                    {
                        serializer.Serialize(fs, cls);
                        fs.Close();
                    }
                }
            }
            return cls;
        }
        private static INFORMATION cls;
    }
}
