/*
 * Validates an activation file against a registry value: Check needs the file to exist, a single
 * Key to be read from it, CheckReg to pass and that key to equal the registry value. GetKey fills
 * the shared Key field that CompareKey reads.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Xml.Linq;

namespace SNCheck
{
    public class RegCheck
    {
        private string RegFile="", Identifier="", RegRoot="", SNName="", Key = "";
        public RegCheck(string RegFile,string Identifier,string RegRoot,string SNName)
        {
            this.RegFile = RegFile;
            this.Identifier = Identifier;
            this.RegRoot = RegRoot;
            this.SNName = SNName;
        }
        public bool Check()
        {
            bool flag = File.Exists(RegFile);
            if (flag)
            {
                GetKey();
                flag = (Key!="");
                if (!flag) return false;
                flag = CheckReg();
                if (flag)
                {
                    return CompareKey();
                }
                return false;
            }
            return false;
        }

        private void GetKey()
        {
            // Any load or parse failure leaves Key empty, which Check treats as a failure.
            try {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(RegFile);
                bool flag = (doc.DocumentElement.Name != "Activation");
                if(flag)
                {
                    Key = "";
                }
                else
                {
                    // Exactly one Key element under the root is required; zero or several leave
                    // Key empty.
                    flag = (doc.DocumentElement.GetElementsByTagName("Key").Count==1);
                    if (flag)
                    {
                        Key = doc.DocumentElement.GetElementsByTagName("Key")[0].InnerText;
                    }
                    else
                    {
                        Key = "";
                    }
                }
            } catch {
                Key = "";
            }

        }
        private bool CompareKey()
        {
            string RegKey = "";
            // A null from a missing key becomes an empty string, which cannot match because Check
            // already rejected an empty Key.
            RegKey = (Registry.GetValue(RegRoot, SNName, "") ?? "").ToString();
            return Key == RegKey;
        }
        private bool CheckReg()
        {
            bool flag = false;
            // Exceptions from loading or from a missing Activation or Product element propagate to
            // Check's caller.
            XDocument doc = XDocument.Load(RegFile);
            XNamespace ns = "http://www.activation.example/LiveActivation/";
            bool missing = (doc.Element(ns + "Activation").Element(ns + "Key") == null);
            if (!missing) flag = (doc.Element(ns + "Activation").Element(ns + "Key").Value!="");
            // When the ID attribute exists, its match result overwrites the Key result, so the
            // non-empty Key test decides only when ID is absent.
            missing = (doc.Element(ns + "Activation").Element(ns + "Product").Attribute("ID")==null);
            if (!missing) flag = (doc.Element(ns + "Activation").Element(ns + "Product").Attribute("ID").Value == Identifier);
            return flag;
        }
        public void DeleteRegFile()
        {
            File.Delete(RegFile);
        }
    }
}
