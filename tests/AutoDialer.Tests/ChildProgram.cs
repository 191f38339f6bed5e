using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program run as a user runs it, in a child process, for the runs that end by killing their own
// process (batch mode with its exit flag, a refused trial start): AppBootstrap.Main with each message
// box answered OK, as a user would, and its text written to the standard output.
internal static class ChildProgram
{
    [STAThread]
    private static void Main(string[] args)
    {
        Type boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        Timer answering = new Timer { Interval = 50 };
        answering.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => boxType.IsInstanceOfType(f) && f.Visible).ToArray())
            {
                Console.WriteLine(boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            }
        };
        answering.Start();
        AppBootstrap.Main(args);
    }

    // Runs the program with these arguments, its settings and temp files in home, until it ends by itself
    // (two minutes at most); returns the texts of the message boxes it showed.
    public static string Run(string home, string arguments)
    {
        string exe = new Uri(typeof(ChildProgram).Assembly.CodeBase).LocalPath;
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
        info.EnvironmentVariables["TMPDIR"] = home;
        using (Process process = Process.Start(info))
        {
            System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
            bool ended = process.WaitForExit(120000);
            if (!ended)
                process.Kill();
            Assert.True(ended, output.Result);
            return output.Result;
        }
    }
}
