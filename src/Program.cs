/*
 * Starts the executable found beside the launcher in its transfer mode, forwarding the caller's
 * arguments; returns 0 once started, 1 if missing, 2 if starting throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FendaTec.DncLauncher {
    internal static class Program {
        private const string Title = "DalreFen DNC Center";
        private const string DncModeArg = "--dnc";

        [STAThread]
        private static int Main(string[] args) {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string exe  = Path.Combine(here, "FendaTec.exe");
            if (!File.Exists(exe)) {
                MessageBox.Show(
                    "FendaTec.exe was not found next to this file.\n\n" + here + "\n\nReinstall DalreFen.",
                    Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }

            // Arguments that are empty or hold white space or a quote are wrapped in quotes, doubling the
            // backslashes before a quote or the end and escaping quotes, so "a b" and c become "a b" c.
            string extra = string.Join(" ",
                args.Select(a => a.Length > 0 && !a.Any(c => char.IsWhiteSpace(c) || c == '"') ? a
                    : "\"" + Regex.Replace(Regex.Replace(a, @"(\\*)""", @"$1$1\"""), @"(\\+)\z", "$1$1") + "\""));
            // Trim drops the trailing space when no arguments came, leaving just --dnc.
            string launchArgs = (DncModeArg + " " + extra).Trim();

            try {
                ProcessStartInfo psi = new ProcessStartInfo(exe, launchArgs) {
                    UseShellExecute = false,
                    WorkingDirectory = here
                };
                // This variable applies only to the child's environment, and setting it needs
                // UseShellExecute false.
                psi.EnvironmentVariables["DOTNET_gcServer"] = "0";
                Process.Start(psi);
                // Returns without waiting for the child to exit.
                return 0;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 2;
            }
        }
    }
}
