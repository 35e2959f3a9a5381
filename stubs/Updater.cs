// Stand-in for WCE_AutoUpdate_DLL, the program's self-updater library (outside code).
// Only the members the charger program uses. The update file holds
// <version maj=".." min=".." bld=".." rev=".."/> and <download>exe url or file</download>;
// it is read from the URL given, or, with fromServer false, from the USB folder
// \Hard Disk\EverFlashUdte\. The exe of the program that creates the Updater is kept in backup\
// beside it before the new one takes its place (the old file is unlinked, not overwritten, since
// the running program has it mapped).
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace WCE_AutoUpdate_DLL
{
    public class Updater
    {
        private const string UsbFolder = @"\Hard Disk\EverFlashUdte\";
        private readonly string url;
        private readonly string exe;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Updater(string url)
        {
            this.url = url;
            exe = Assembly.GetCallingAssembly().Location;
        }

        public Version CheckForXMLServerVersion()
        {
            XmlDocument doc = Load(true);
            return doc == null ? null : VersionOf(doc);
        }

        /// <summary>0 updated, 1 no newer version, 2 download problem.</summary>
        public byte UpdateVersion(bool fromServer)
        {
            XmlDocument doc;
            try { doc = Load(fromServer); } catch { return 2; }
            if (doc == null) return 2;
            Version newer = VersionOf(doc);
            if (newer == null || AssemblyName.GetAssemblyName(exe).Version.CompareTo(newer) >= 0) return 1;
            XmlNodeList download = doc.GetElementsByTagName("download");
            if (download.Count == 0) return 2;
            string source = download[0].InnerText.Trim();
            string temp = exe + ".new";
            try
            {
                if (fromServer) using (WebClient web = new WebClient()) web.DownloadFile(source, temp);
                else File.Copy(Path.IsPathRooted(source) ? source : UsbFolder + source, temp, true);
            }
            catch { return 2; }
            string backup = Path.Combine(Path.GetDirectoryName(exe), "backup");
            Directory.CreateDirectory(backup);
            File.Copy(exe, Path.Combine(backup, Path.GetFileName(exe)), true);
            File.Delete(exe);
            File.Move(temp, exe);
            return 0;
        }

        /// <summary>0 restored, 1 no backup.</summary>
        public byte RestaurarVersionAnterior()
        {
            string saved = Path.Combine(Path.Combine(Path.GetDirectoryName(exe), "backup"), Path.GetFileName(exe));
            if (!File.Exists(saved)) return 1;
            File.Delete(exe);
            File.Copy(saved, exe);
            return 0;
        }

        private XmlDocument Load(bool fromServer)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (fromServer)
                using (WebClient web = new WebClient()) doc.LoadXml(web.DownloadString(url));
            else if (File.Exists(UsbFolder + "update.xml")) doc.Load(UsbFolder + "update.xml");
            else return null;
            return doc;
        }

        private static Version VersionOf(XmlDocument doc)
        {
            XmlNodeList v = doc.GetElementsByTagName("version");
            if (v.Count == 0) return null;
            return new Version(int.Parse(v[0].Attributes["maj"].Value), int.Parse(v[0].Attributes["min"].Value),
                               int.Parse(v[0].Attributes["bld"].Value), int.Parse(v[0].Attributes["rev"].Value));
        }
    }
}
