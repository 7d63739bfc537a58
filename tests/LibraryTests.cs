/*
 * Tests the activation, serial-check, encoding-detection and build libraries directly, without the
 * editor form. ActivationTests points a SoftwareLiveActivationClient at a registry key and
 * activation file of its own, clearing both before each test, so every result depends only on what
 * that test writes. EncodingAndBuildTests writes files through Machine.Write and checks TextCode
 * and VSBuilder on them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using EncodingGetter;
using Microsoft.Win32;
using SNCheck;
using SoftwareActivation;
using vsbuilder;
using Xunit;

namespace CalmeNix.Tests
{
    /// <summary>
    /// The activation library on a registry key, identifier and activation file of the tests' own.
    /// </summary>
    public class ActivationTests
    {
        const string Root = @"HKEY_LOCAL_MACHINE\SOFTWARE\CalmeNixTests\Activation";
        const string RegFile = "activation-test.key";
        const string Info = "TestProduct,Calme Test,Pro,Retail Channel,1.0";
        /// <summary>
        /// The client is built from the activation file name, product identifier, registry path and
        /// value name; RegCheck later takes the same arguments.
        /// </summary>
        readonly SoftwareLiveActivationClient client = new SoftwareLiveActivationClient(RegFile, "TestProduct", Root, "SN");

        public ActivationTests()
        {
            Machine.Fresh();
            // Passing false to DeleteValue means a missing SN does not throw. File.Delete likewise
            // does not throw when the file is absent.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalmeNixTests\Activation").DeleteValue("SN", false);
            File.Delete(RegFile);
        }

        [Fact]
        public void ResultFollowsTheStoredSerialAndTheActivationFile()
        {
            // No SN gives Failed, an SN with no file gives Pending, and a file made by
            // ConvertToInfoBinary for the same product and key gives Success.
            Assert.Equal(ActivationResult.Activation_Failed, client.ShowResult());
            Registry.SetValue(Root, "SN", "KEY-1");
            Assert.Equal(ActivationResult.Activation_Pending, client.ShowResult());
            File.WriteAllText(RegFile, client.ConvertToInfoBinary(Info, "Activated product P-42", "KEY-1"));
            Assert.Equal(ActivationResult.Activation_Success, client.ShowResult());

            // A file made for another product identifier fails, and the activation file is
            // removed.
            File.WriteAllText(RegFile, client.ConvertToInfoBinary(Info.Replace("TestProduct", "Other"), "Activated product P-42", "KEY-1"));
            Assert.Equal(ActivationResult.Activation_Failed, client.ShowResult());
            Assert.False(File.Exists(RegFile));
        }

        [Fact]
        public void RegCheckAcceptsOnlyAFileForTheStoredSerialAndIdentifier()
        {
            // PendingCheck is true only while an SN is stored and no activation file exists.
            Assert.False(PendingCheck.Check(Root, "SN", RegFile));
            Registry.SetValue(Root, "SN", "KEY-1");
            Assert.True(PendingCheck.Check(Root, "SN", RegFile));

            RegCheck check = new RegCheck(RegFile, "TestProduct", Root, "SN");
            File.WriteAllText(RegFile, client.ConvertToInfoBinary(Info, "Activated product P-42", "KEY-1"));
            Assert.False(PendingCheck.Check(Root, "SN", RegFile));
            Assert.True(check.Check());
            // A file is accepted only for a matching identifier and key.
            Assert.False(new RegCheck(RegFile, "Other", Root, "SN").Check());

            File.WriteAllText(RegFile, client.ConvertToInfoBinary(Info, "Activated product P-42", "KEY-2"));
            Assert.False(check.Check());
            // A file repeating the key, or one that is not XML, is rejected rather than throwing.
            File.WriteAllText(RegFile, "<Activation><Key>KEY-1</Key><Key>KEY-1</Key></Activation>");
            Assert.False(check.Check());
            File.WriteAllText(RegFile, "not xml");
            Assert.False(check.Check());
        }

        [Fact]
        public void ConvertToMsgShowsTheProductInfo()
        {
            // Info is split on commas. The channel field shows only "Retail", and the product ID
            // is taken from the message's last word.
            Assert.Equal("产品标识ID：TestProduct\r\n\r\n产品名称：Calme Test\r\n\r\n产品SKU：Pro\r\n\r\n产品序列号协议：Retail\r\n\r\n产品版本：1.0\r\n\r\n产品ID：P-42",
                client.ConvertToMsg(Info, "Activated product P-42"));
            // A message with no product ID word leaves the ID empty.
            Assert.EndsWith("产品ID：", client.ConvertToMsg(Info, "Activated"));
            // With fewer than the five info fields, indexing past the split throws.
            Assert.Throws<IndexOutOfRangeException>(() => client.ConvertToMsg("TestProduct,Calme Test", "Activated product P-42"));
        }

        [Fact]
        public void ActivationWindowCancelledAtTheKeyGivesCancelAndOtherDialogsUndenified()
        {
            DialogResultForLAS result = DialogResultForLAS.Complete;
            Ui.Drive(() => result = client.ShowDialog(Dialog.ActivationWindow), null, Ui.Press("取消"));
            Assert.Equal(DialogResultForLAS.Cancel, result);

            // A dialog kind with no window behind it returns Undenified.
            Ui.Drive(() => result = client.ShowDialog(Dialog.ExpireEndDialogTryAgainNow), null);
            Assert.Equal(DialogResultForLAS.Undenified, result);
        }

        [Fact]
        public void TestClassRunsTheDialogsForItsOwnKey()
        {
            // TestClass keeps its own key under Software\Test\Test, which is cleared here for a
            // clean start.
            Registry.LocalMachine.CreateSubKey(@"Software\Test\Test").DeleteValue("SN", false);
            TestClass host = new TestClass();
            Ui.Drive(() => host.TestClass_Load(null, EventArgs.Empty), null, Ui.Press("取消"));
            Assert.True(host.btnEnterKey.Enabled);
            Assert.False(host.RegOK);

            Ui.Drive(() => host.btnEnterKey_Click(null, EventArgs.Empty), null,
                f => { Ui.Get<System.Windows.Forms.TextBox>(f, "keyTextBox").Text = "TEST-KEY"; Ui.Press("确定")(f); });
            Assert.Equal("TEST-KEY", Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Test\Test\", "SN", ""));

            Ui.Drive(() => host.TestClass_Load(null, EventArgs.Empty), null, Ui.Press("取消"));
            // Once a key is stored, load disables the enter-key button, yet RegOK stays false.
            Assert.False(host.btnEnterKey.Enabled);
            Assert.False(host.RegOK);
        }
    }

    public class EncodingAndBuildTests
    {
        public EncodingAndBuildTests()
        {
            Machine.Fresh();
        }

        [Fact]
        public void TextCodeFindsTheEncodingFromTheByteOrderMark()
        {
            // The ASCII preamble is empty, so that file has no BOM and reads as PlainText;
            // big-endian UTF-16 falls back to Custom.
            var cases = new[]
            {
                Tuple.Create(Encoding.ASCII, RichTextBoxAdvance.RichTextBoxStreamType.PlainText),
                Tuple.Create(Encoding.Unicode, RichTextBoxAdvance.RichTextBoxStreamType.UnicodePlainText),
                Tuple.Create(Encoding.UTF8, RichTextBoxAdvance.RichTextBoxStreamType.UTF8PlainText),
                Tuple.Create(Encoding.BigEndianUnicode, RichTextBoxAdvance.RichTextBoxStreamType.Custom)
            };
            foreach (var c in cases)
            {
                string path = Machine.Write("code.txt", c.Item1.GetPreamble().Concat(c.Item1.GetBytes("text")).ToArray());
                Assert.Equal(c.Item2, TextCode.GetEncoding(path));
            }
        }

        [Fact]
        public void VSBuilderBuildsNothingForAnUnknownVersion()
        {
            string source = Machine.Write("Unknown.cs", Encoding.UTF8.GetBytes("class U {}"));
            // v9.9 matches no known framework version, so neither an output file nor a log is
            // written.
            VSBuilder.Build("v9.9", "VCS", source, source + ".log", true);
            Assert.False(File.Exists(source + ".dll"));
            Assert.False(File.Exists(source + ".log"));
        }
    }
}
