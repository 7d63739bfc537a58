/*
 * Checks whether the software is activated and, if not, shows the dialogs that let the user enter
 * a key or finish activation. SoftwareLiveActivationClient combines a pending check, the serial
 * value in the registry and a RegCheck object into one ActivationResult, which TestClass uses to
 * enable or disable its button and choose a dialog. The same client wraps calls to the LAS SOAP
 * service and turns its product-info and activation replies into a text message or an XML
 * document.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SoftwareActivation
{
    public class TestClass
    {


        public void TestClass_Load(object sender, EventArgs e)
        {
            // A new client is built here with the same registry root, value name, file and
            // identifier that the click handler uses, so both look at the same stored key.
            SoftwareLiveActivationClient LAS = new SoftwareLiveActivationClient("reg.key", "reg", @"HKEY_LOCAL_MACHINE\Software\Test\Test\", "SN");
            ActivationResult result = LAS.ShowResult();
            // A failed result means no usable key was found, so the user may enter one; a pending
            // result means a key exists but still needs the Activate step.
            if (result == ActivationResult.Activation_Failed)
            {
                btnEnterKey.Enabled = true;
                DialogResultForLAS DialogResult = LAS.ShowDialog(Dialog.EnterKey);
                if (DialogResult == DialogResultForLAS.Invalid || DialogResult == DialogResultForLAS.Cancel) { }
                else if (DialogResult == DialogResultForLAS.Complete) { }
            }
            else if (result == ActivationResult.Activation_Pending)
            {
                btnEnterKey.Enabled = false;
                DialogResultForLAS DialogResult = LAS.ShowDialog(Dialog.Activate);
                if (DialogResult == DialogResultForLAS.Cancel) { }
                else if (DialogResult == DialogResultForLAS.Complete) { }
            }
            else
            {
                // Only the success path sets RegOK; the other branches leave it at its initial
                // false.
                btnEnterKey.Enabled = false;
                RegOK = true;
            }
            if (!RegOK)
            {
            }
        }


        public Button btnEnterKey = new Button();
        public bool RegOK = false;
        public void btnEnterKey_Click(object sender, EventArgs e)
        {
            SoftwareLiveActivationClient LAS = new SoftwareLiveActivationClient("reg.key", "reg", @"HKEY_LOCAL_MACHINE\Software\Test\Test\", "SN");
            LAS.ShowDialog(Dialog.EnterKey);
        }
    }

    /// <summary>
    /// Ties together one registry location (RegRoot and SNName), one local file (RegFile) and one
    /// product identifier, and passes them to the checks, the dialogs and the service calls.
    /// </summary>
    public class SoftwareLiveActivationClient
    {
        SNCheck.RegCheck RegCheckClient;
        string RegFile = "";
        string Identifier = "App";
        string RegRoot = "";
        string SNName = "SN";

        /// <summary>
        /// Each instance creates its own service client when it is constructed, before the
        /// constructor body runs.
        /// </summary>
        LAS.LASSoapClient LASClient = new LAS.LASSoapClient();
        public SoftwareLiveActivationClient(string RegFile, string Identifier, string RegRoot, string SNName)
        {
            this.RegFile = RegFile;
            this.Identifier = Identifier;
            this.RegRoot = RegRoot;
            this.SNName = SNName;
            // RegCheckClient is created after the fields are assigned, so it gets the caller's
            // values and not the field defaults above.
            RegCheckClient = new SNCheck.RegCheck(this.RegFile, this.Identifier, this.RegRoot, this.SNName);
        }

        /// <summary>
        /// The order of the checks decides the result. A pending state returns False even when the
        /// serial is empty. A missing registry key (null) or an empty value returns KeyEmpty. Only
        /// after both does RegCheck decide between True and KeyEmpty.
        /// </summary>
        public Result SoftwareActivationCheck()
        {
            bool pendingCheck = SNCheck.PendingCheck.Check(RegRoot, SNName, RegFile);
            // Registry.GetValue returns null when the key does not exist and the given default ""
            // when the value name is missing, so both cases count as an empty key below.
            var SN = Registry.GetValue(RegRoot, SNName, "");

            bool keyRegEmpty = false;
            if (SN == null)
            {
                keyRegEmpty = true;
            }
            else
            {
                if (SN.ToString() == "")
                {
                    keyRegEmpty = true;
                }
                else
                {
                    keyRegEmpty = false;
                }
            }

            if (pendingCheck)
            {
                return SoftwareActivation.Result.False;
            }
            if (keyRegEmpty)
            {
                return SoftwareActivation.Result.KeyEmpty;
            }

            bool Result = RegCheckClient.Check();
            if (Result)
                return SoftwareActivation.Result.True;
            else
            {
                // A stored key that fails the check has its file deleted and is reported as
                // KeyEmpty, the same as having no key.
                RegCheckClient.DeleteRegFile();
                return SoftwareActivation.Result.KeyEmpty;
            }

        }

        /// <summary>
        /// Maps True to Activation_Success, KeyEmpty to Activation_Failed and False to
        /// Activation_Pending. Any other value keeps the Activation_Failed default.
        /// </summary>
        public ActivationResult ShowResult()
        {
            Result result = SoftwareActivationCheck();
            ActivationResult activationResult = ActivationResult.Activation_Failed;
            switch (result)
            {
                case SoftwareActivation.Result.True:
                    activationResult = ActivationResult.Activation_Success;
                    break;
                case SoftwareActivation.Result.KeyEmpty:
                    activationResult = ActivationResult.Activation_Failed;
                    break;
                case SoftwareActivation.Result.False:
                    activationResult = ActivationResult.Activation_Pending;
                    break;
            }
            return activationResult;
        }

        public DialogResultForLAS ShowDialog(Dialog dialog)
        {
            switch (dialog)
            {
                case Dialog.EnterKey:
                    EnterKey enterKey = new EnterKey(RegRoot, SNName);
                    enterKey.ShowDialog();
                    return enterKey.DialogResultLAS;
                case Dialog.Activate:
                    Activate activate = new Activate(RegRoot, SNName, Identifier, RegFile);
                    activate.ShowDialog();
                    return activate.DialogResultLAS;
                case Dialog.ActivationWindow:
                    // Delegates with ignore set to false, which runs EnterKey and then Activate
                    // only if EnterKey returned Complete.
                    return ShowDialog(dialog, false);
                default:
                    // Values outside EnterKey, Activate and ActivationWindow return Undenified
                    // without showing any dialog.
                    return DialogResultForLAS.Undenified;
            }
        }

        /// <summary>
        /// The ignore flag is passed only to the EnterKey dialog, alone or as the first step of the
        /// activation window; the Activate branch behaves exactly as in the single-argument
        /// overload.
        /// </summary>
        public DialogResultForLAS ShowDialog(Dialog dialog, bool ignore)
        {
            switch (dialog)
            {
                case Dialog.EnterKey:
                    EnterKey enterKey = new EnterKey(RegRoot, SNName, ignore);
                    enterKey.ShowDialog();
                    return enterKey.DialogResultLAS;
                case Dialog.Activate:
                    Activate activate = new Activate(RegRoot, SNName, Identifier, RegFile);
                    activate.ShowDialog();
                    return activate.DialogResultLAS;
                case Dialog.ActivationWindow:
                    // The activation window is the two steps in order; Activate runs only once a
                    // key has been entered.
                    DialogResultForLAS result = ShowDialog(Dialog.EnterKey, ignore);
                    if (result == DialogResultForLAS.Complete)
                    {
                        result = ShowDialog(Dialog.Activate);
                    }
                    return result;
                default:
                    return DialogResultForLAS.Undenified;
            }
        }

        /// <summary>
        /// A two-step handshake: the ID returned by HELO1 is passed to HELO2. Any exception from
        /// either call gives false, so callers cannot tell a refused handshake from a failed
        /// connection.
        /// </summary>
        public bool HELO()
        {
            string ClientID = "";
            try
            {
                ClientID = LASClient.HELO1("SYN:LAS");
                return (LASClient.HELO2("SYN:LAS", ClientID));
            }
            catch
            {
                return false;
            }
        }

        public string VerifyKey(string Key)
        {
            return LASClient.VerifyKey(Key, Identifier);
        }

        public string GetProInfo(string Key)
        {
            return LASClient.GetProInfo(Identifier, Key);
        }

        public string Activate(string Key)
        {
            return LASClient.Activate(Key, Identifier);
        }

        /// <summary>
        /// ActivateResult is split on spaces, and ProID is its third token only when there are
        /// exactly three, so "A B 123" gives "123" and "A B" gives "". Info must have at least five
        /// comma-separated fields (indexes 0 to 4), or indexing throws. The text after the first
        /// comma appears only in this message.
        /// </summary>
        public string ConvertToMsg(string Info, string ActivateResult)
        {

            string Result = ActivateResult;
            string[] strArr = Result.Split(' ');
            string ProID = strArr.Length == 3 ? strArr[2] : "";



            string BeforeStr = Info;
            string[] BeforeArr = BeforeStr.Split(',');

            string Content = "产品标识ID：{0}\r\n\r\n产品名称：{1}\r\n\r\n产品SKU：{2}\r\n\r\n产品序列号协议：{3}\r\n\r\n产品版本：{4}\r\n\r\n产品ID：{5}";
            // " Channel" is removed from the fourth field, so "X Channel" is shown as "X".
            return (string.Format(Content, BeforeArr[0], BeforeArr[1], BeforeArr[2], BeforeArr[3].Replace(" Channel", ""), BeforeArr[4], ProID));
        }

        /// <summary>
        /// Uses the same parsing as ConvertToMsg but skips Info field 1. Fields 0, 2 and 4 become
        /// the Product attributes, field 3 with " Channel" removed becomes Channel, and the key and
        /// ProID become their own elements in the namespace.
        /// </summary>
        public string ConvertToInfoBinary(string Info, string ActivateResult, string Key)
        {
            string Result = ActivateResult;
            string[] strArr = Result.Split(' ');
            string ProID = strArr.Length == 3 ? strArr[2] : "";


            string BeforeStr = Info;
            string[] BeforeArr = BeforeStr.Split(',');
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"));
            doc.Declaration = new XDeclaration("1.0", "UTF-8", "yes");
            XName GetSetting = XName.Get("Activation", "http://www.activation.example/LiveActivation/");
            XElement element = new XElement(GetSetting);
            XNamespace aw = (XNamespace)"http://www.activation.example/LiveActivation/";
            XElement pKey = new XElement(aw + "Key");
            pKey.SetValue(Key);
            XElement pInfo = new XElement(aw + "Product");
            XAttribute pID = new XAttribute("ID", BeforeArr[0]);
            XAttribute pSKU = new XAttribute("SKU", BeforeArr[2]);
            XAttribute pVer = new XAttribute("Ver", BeforeArr[4]);
            pInfo.Add(pID, pSKU, pVer);
            XElement pMode = new XElement(aw + "Channel", BeforeArr[3].Replace(" Channel", ""));
            XElement pProductID = new XElement(aw + "ProductID", ProID);
            element.Add(pKey, pInfo, pMode, pProductID);
            doc.Add(element);
            // XDocument.ToString leaves out the XML declaration, so the returned text begins with
            // the Activation element.
            return (doc.ToString());
        }

        /// <summary>
        /// Read-only view of the file name given to the constructor.
        /// </summary>
        public string Regfile { get { return RegFile; } }
    }
}
