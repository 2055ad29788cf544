/*
 * Appends timestamped lines to a shared log in the temp directory, and runs ioreg to pull two
 * identifiers of the machine from its output.
 */
using System;
namespace MacMBoxExport
{
    using System.Diagnostics;
    using System.IO;
    using System.Text.RegularExpressions;
    internal static class SystemInfoProbe
    {
        internal static readonly string LogPath = Path.Combine(Path.GetTempPath(), "MacMBoxExport.log");
        private static readonly object lockObject = new object();
        internal static void AppendLogLine(string text)
        {
            lock (lockObject)
            {
                File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine);
            }
        }
        internal static int RunAndParseOutput(ref string macUID, ref string boardID)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("ioreg", "-rd1 -c IOPlatformExpertDevice");
            startInfo.RedirectStandardOutput = true;
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    // Reading all output before WaitForExit keeps the child from stalling on a
                    // full pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    // With no match the group is empty, so the ref value becomes an empty string.
                    macUID = Regex.Match(output, "\"IOPlatformUUID\" = \"([^\"]*)\"").Groups[1].Value;
                    boardID = Regex.Match(output, "\"board-id\" = <\"([^\"]*)\">").Groups[1].Value;
                    return process.ExitCode;
                }
            }
            catch (Exception)
            {
                // If starting or reading the process throws, both ref values stay as passed in.
                return -1;
            }
        }
    }
}
