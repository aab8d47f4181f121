using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SyleTo.WebControls.Common
{
    /// <summary>
    /// The licence check. It reads the licence file in the bin folder and picks the licensed or the
    /// trial stylesheet. Status: 0 a valid licence, 1 no licence file, 2 a key that does not check
    /// out. Anything but 0 is the trial mode (IsCharEncoded).
    /// </summary>
    public class CharEncoder
    {
        // SHA-256 of the one valid key; the key itself is not part of the project.
        private const string KeyDigest = "93dac7babf0d86742a73d0ce35bbfdfc492db461211e69a137292e580033ed5a";

        private int _Status = 1;

        public Resource Resource { get; set; }
        public string ResourceFileDir { get; set; } = "";

        public int Status
        {
            get { return _Status; }
        }

        public bool IsCharEncoded
        {
            get { return _Status != 0; }
        }

        public string GetTxtResource(string licensedName, string trialName, string licenseFileName)
        {
            _Status = ReadStatus(Path.Combine(ResourceFileDir, licenseFileName));
            Resource.ResourceName = IsCharEncoded ? trialName : licensedName;
            return Resource.GetTxtResource();
        }

        private static int ReadStatus(string licenseFile)
        {
            if (!File.Exists(licenseFile))
            {
                return 1;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(licenseFile);
                XmlNode key = doc.SelectSingleNode("//key");
                if (key != null && Digest(key.InnerText.Trim()) == KeyDigest)
                {
                    return 0;
                }
            }
            catch (XmlException)
            {
            }
            return 2;
        }

        private static string Digest(string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                StringBuilder hex = new StringBuilder();
                foreach (byte b in hash)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
