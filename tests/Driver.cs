using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalmeNix.Tests
{
    /// <summary>
    /// The machine as stubs/start lays it out, in a folder of the tests' own: the registry
    /// (MONO_REGISTRY_PATH), the install folder, the .NET Framework markers and the working folder.
    /// </summary>
    static class Machine
    {
        public const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\JalreVia\CalmeNix";
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "calmenix-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Stubs;

        static Machine()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Environment.CurrentDirectory = Dir;
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "start")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Stubs = Path.Combine(root, "stubs") + "/";
            foreach (string v in new[] { "v2.0.50727", "v3.5", @"v4\Full" })
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\" + v, "Install", 1, RegistryValueKind.DWord);
            }
            foreach (string v in new[] { "v2.0.50727", "v3.5", "v4.0.30319" })
            {
                File.WriteAllText(@"C:\Windows\Microsoft.NET\Framework\" + v + @"\csc.exe", "");
                File.WriteAllText(@"C:\Windows\Microsoft.NET\Framework\" + v + @"\vbc.exe", "");
            }
        }

        /// <summary>Installed, not in safe mode, no serial and no activation file.</summary>
        public static void Fresh()
        {
            Registry.SetValue(Key, "InstallDir", Stubs);
            Registry.SetValue(Key, "SafeMode", 0, RegistryValueKind.DWord);
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JalreVia\CalmeNix", true).DeleteValue("SN", false);
            File.Delete("tokens.dat");
        }

        public static string Write(string name, byte[] bytes)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }
    }

    /// <summary>
    /// Answers the windows that the program opens, as a user would, from a timer on the UI thread.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Runs start. Each window that opens meanwhile, other than the editor and the Loading
        /// splash, gets the next step; the editor gets onEditor once it is shown. Fails when a
        /// step is left over, when a window comes that no step expects, or after a minute.
        /// </summary>
        public static void Drive(Action start, Action<Form1> onEditor, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> unexpected = new List<string>();
            DateTime deadline = DateTime.Now.AddMinutes(1);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is Form1 && seen.Add(f) && onEditor != null)
                    {
                        Form1 editor = (Form1)f;
                        editor.Shown += delegate { editor.BeginInvoke(onEditor, editor); };
                    }
                    if (f is Loading || !f.Visible || !seen.Add(f))
                    {
                        continue;
                    }
                    if (queue.Count > 0)
                    {
                        f.BeginInvoke(queue.Dequeue(), f);
                    }
                    else
                    {
                        unexpected.Add(f.Text + " " + Message(f));
                        f.BeginInvoke(new Action(f.Close));
                    }
                }
                if (DateTime.Now > deadline)
                {
                    unexpected.Add("timed out");
                    deadline = DateTime.MaxValue;
                    Application.ExitThread();
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Stop();
            }
            Assert.Empty(unexpected);
            Assert.Empty(queue);
        }

        /// <summary>The text of a message box.</summary>
        public static string Message(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? "" : (string)text.GetValue(box);
        }

        /// <summary>Answers a message box, noting its text in said.</summary>
        public static Action<Form> Answer(DialogResult answer, List<string> said)
        {
            return box => { said.Add(Message(box)); box.DialogResult = answer; };
        }

        public static Action<Form> Press(string button)
        {
            return f => Find<Button>(f, button).PerformClick();
        }

        public static readonly Action<Form> Close = f => f.Close();

        public static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && c.Text == text)
                {
                    return (T)c;
                }
                T found = Find<T>(c, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }

    /// <summary>
    /// The editor as a user meets it: started, the licence check met with the activation window
    /// cancelled, so it is the read-only evaluation copy.
    /// </summary>
    static class Editor
    {
        public const string Title = "喜羊羊文档编辑器 2012 阅读器[评估版本]--";

        public static Form1 Start()
        {
            Form1 editor = new Form1();
            Ui.Drive(editor.Show, null, Ui.Press("取消"));
            return editor;
        }

        /// <summary>Clicks a menu item or toolbar button, answering the windows it opens.</summary>
        public static void Click(Form1 editor, string item, params Action<Form>[] steps)
        {
            Ui.Drive(Ui.Get<ToolStripItem>(editor, item).PerformClick, null, steps);
        }

        /// <summary>打开 with the file chosen in the open dialog.</summary>
        public static void Open(Form1 editor, string path)
        {
            Ui.Get<OpenFileDialog>(editor, "openFileDialog1").FileName = path;
            Click(editor, "打开OToolStripMenuItem", Ui.Close);
        }

        /// <summary>另存为 with the name given in the save dialog.</summary>
        public static void SaveAs(Form1 editor, string path)
        {
            Ui.Get<SaveFileDialog>(editor, "saveFileDialog1").FileName = path;
            Click(editor, "另存为AToolStripMenuItem", Ui.Press("Save"));
        }

        /// <summary>粘贴 of text put on the clipboard, which marks the document as modified.</summary>
        public static void Paste(Form1 editor, string text)
        {
            Clipboard.SetText(text);
            Click(editor, "粘贴PToolStripMenuItem");
        }

        public static string Label(Form1 editor, string label)
        {
            return Ui.Get<ToolStripItem>(editor, label).Text;
        }
    }
}
