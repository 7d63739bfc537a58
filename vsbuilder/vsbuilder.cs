/*
 * Compiles a source path by picking one of six batch scripts from the requested framework version
 * and language, then running it as a child process and waiting for it to finish. The folder
 * holding the scripts comes from a machine-wide registry value and is kept in a static field that
 * every later call shares. The DLL flag picks both the output extension and the mode word passed
 * to the script, so the two always match.
 */
using System;
using System.Diagnostics;
using System.Net.Security;
using System.Net.Sockets;
using Microsoft.Win32;


namespace vsbuilder
{
    public static class VSBuilder
    {
        /// <summary>
        /// Stays "" until a registry lookup succeeds, and is only overwritten when one does, so a
        /// call that finds no value reuses the folder from an earlier call, or a bare script name
        /// if none ever succeeded.
        /// </summary>
        public static string install = "";
        /// <summary>
        /// Runs synchronously: it returns only after the chosen script exits, and the script's exit
        /// code is not read, so any build failure shows only in the log the script writes to
        /// BuildLog.
        /// </summary>
        public static void Build(string DotNETVersion, string VSType, string SourcePath, string BuildLog, bool DLL)
        {
            // With null as the default, this returns null whether the key or just the InstallDir
            // value is missing, and both cases skip the assignment below.
            Object o = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\JalreVia\\CalmeNix", "InstallDir", null);
            
            if (o != null)
            {
                // The folder is joined to the script name with no separator, so the stored value
                // must already end in a backslash, or the path becomes e.g.
                // "...CalmeNixcsb20.bat".
                install = o.ToString();
            }
            // The two halves of this if differ only in the extension and in the third script
            // argument: "d" here, "DLL" in the else branch.
            if (DLL == false)
            {
                // The extension is appended, not swapped in, so a SourcePath of "C:\src\app.cs"
                // gives "C:\src\app.cs.exe".
                string DestinationPath = SourcePath + ".exe";
                // The match is exact and case-sensitive: only "v2.0", "v3.5" and "v4.0" run
                // anything, and any other value, "v4" or null included, falls through with no
                // script started and no error.
                switch (DotNETVersion)
                {
                    case "v2.0":
                        // Only the exact string "VCS" picks a csb script, and any other value,
                        // including null, runs the matching vbb script.
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            // Each argument but the mode word is wrapped in quotes so paths with
                            // spaces survive. For SourcePath "C:\p\app" and BuildLog
                            // "C:\p\log.txt", the script gets "C:\p\app" "C:\p\log.txt" d
                            // "C:\p\app.exe".
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb20.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            // If the script file cannot be found or started, Process.Start throws
                            // and the exception leaves Build.
                            process.Start();
                            // Blocks the calling thread until the batch script ends, so Build
                            // waits for the script's whole build.
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "vbb20.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                    case "v3.5":
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb35.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + @"vbb35.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                    case "v4.0":
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb40.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + @"vbb40.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" d \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                }
            }
            else
            {
                // "app" becomes "app.dll", and the scripts below get the mode word DLL in place of
                // d, with the same argument order and quoting as the exe branch.
                string DestinationPath = SourcePath + ".dll";
                // The version strings and the VCS test work exactly as in the exe branch, so an
                // unknown version here also starts nothing.
                switch (DotNETVersion)
                {
                    case "v2.0":
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb20.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "vbb20.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                    case "v3.5":
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb35.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + @"vbb35.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                    case "v4.0":
                        if (VSType == "VCS")
                        {
                            Process process = new Process();
                            // For SourcePath "C:\p\lib", csb40.bat gets "C:\p\lib" "&lt;log&gt;"
                            // DLL "C:\p\lib.dll".
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + "csb40.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        else
                        {
                            Process process = new Process();
                            // As in every branch, the script name is joined straight onto install,
                            // so an empty install leaves just "vbb40.bat".
                            ProcessStartInfo startInfo = new ProcessStartInfo(install + @"vbb40.bat", "\"" + SourcePath + "\" \"" + BuildLog + "\" DLL \"" + DestinationPath + "\"");
                            process.StartInfo = startInfo;
                            process.Start();
                            process.WaitForExit();
                            process.Dispose();
                        }
                        break;
                }
            }
        }
    }
}
