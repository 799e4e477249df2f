// STAND-IN for the vendor's update server: answers which version of a product is the latest and
// serves its installer, from the installers held in one folder. An installer is named
// <product>_<version>.<ext>; a name ending in "_obligatoria" before the extension marks that
// version as mandatory.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace VendorServer
{
    public class UpdateServer
    {
        private readonly string folder;
        private readonly string downloadUrl;

        public UpdateServer(string folder, string downloadUrl)
        {
            this.folder = folder;
            this.downloadUrl = downloadUrl;
        }

        /// <summary>
        /// The XML the updater reads: whether the installed version is the latest, and if not the
        /// latest one with its download address and MD5; root ERROR for an unknown product.
        /// </summary>
        public string CheckVersion(string product, string installedVersion)
        {
            var latest = Directory.GetFiles(folder, product + "_*")
                .Select(path => new { path, name = Path.GetFileNameWithoutExtension(path) })
                .Select(f => new { f.path, mandatory = f.name.EndsWith("_obligatoria"), version = f.name.Substring(product.Length + 1).Replace("_obligatoria", "") })
                .OrderByDescending(f => ParseVersion(f.version))
                .FirstOrDefault();
            if (latest == null) return new XElement("ERROR", "Producto desconocido: " + product).ToString();

            bool upToDate = ParseVersion(installedVersion) >= ParseVersion(latest.version);
            return new XElement("VERSION",
                new XElement("version_correcta", upToDate ? 1 : 0),
                new XElement("obligatoria", latest.mandatory ? 1 : 0),
                new XElement("version", latest.version),
                new XElement("version_instalada", installedVersion),
                new XElement("uri_descarga", downloadUrl + Path.GetFileName(latest.path)),
                new XElement("firma", Md5(latest.path))).ToString();
        }

        public byte[] Installer(string fileName)
        {
            string path = Path.Combine(folder, Path.GetFileName(fileName));
            if (!File.Exists(path)) throw new FileNotFoundException(fileName);
            return File.ReadAllBytes(path);
        }

        private static Version ParseVersion(string text)
        {
            Version version;
            return Version.TryParse(new string((text ?? "").TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()).TrimEnd('.'), out version) ? version : new Version(0, 0);
        }

        private static string Md5(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream file = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "");
        }
    }
}
