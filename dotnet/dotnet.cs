/*
 * Fixed labels for the status bar, plus a registry probe for installed .NET Framework versions.
 * Each version property rereads the registry on every access, and Version joins the versions it
 * finds in ascending order.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace dotnet
{
    /// <summary>
    /// 状态栏显示的网页类型。
    /// </summary>
    public static class HTMLType
    {
        public const string html = "HTML";
        public const string wml = "WML";
        public const string asp = "ASP";
        public const string aspx = "ASP.NET";
        public const string java = "JSP";
        public const string php = "PHP";
        public const string xml = "XML";
    }

    /// <summary>
    /// 状态栏显示的.NET类型。
    /// </summary>
    public static class VSType
    {
        public const string vcs = "Visual C#";
        public const string vb = "Visual Basic";
    }

    /// <summary>
    /// The installed .NET Framework versions, read from the Install values that .NET Framework
    /// setup writes.
    /// </summary>
    public static class dotnetcheck
    {
        private static bool Installed(string version)
        {
            // Registry.GetValue returns the default 0 when the value is absent and null when the
            // key is absent. Equals against the boxed int 1 is then false, so only a stored DWORD
            // of 1 counts as installed.
            return Equals(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\" + version, "Install", 0), 1);
        }

        public static bool v20 { get { return Installed("v2.0.50727"); } }
        public static bool v35 { get { return Installed("v3.5"); } }
        public static bool v40 { get { return Installed(@"v4\Full"); } }

        public static string Version()
        {
            List<string> versions = new List<string>();
            if (v20) versions.Add("2.0");
            if (v35) versions.Add("3.5");
            if (v40) versions.Add("4.0");
            // With 2.0 and 4.0 found this gives "2.0, 4.0"; with none found it gives "<None>".
            return versions.Count == 0 ? "<None>" : string.Join(", ", versions.ToArray());
        }
    }
}
