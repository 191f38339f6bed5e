using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Collections.Generic;

using LorriNor.Library.Helpers;
using LorriNor.Library.Globalization;
using LorriNor.Library.Logging;
using System.Reflection;

internal static class AppBootstrap
{
    private static MainForm mainForm;
    private static bool exitWhenDone;

    [STAThread]
    internal static void Main(string[] args)
    {
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        PartnerCultureHelper.UpdateCulture();

        SetMainForm(new MainForm());
        SplashPresenter splash = new SplashPresenter();
        splash.RunProgress();

        ShellPresenter shell = new ShellPresenter();
        shell.SetView(MainForm());

        try
        {
            Dictionary<string, string> arguments = ParseArguments(args);
            if (arguments != null)
            {
                if (!arguments.ContainsKey(ResourceKeys.Get(2018008506)))
                {
                    throw new ApplicationException(UiResources.MissingUrlMessage());
                }
                AppContext.OpenDocument(arguments[ResourceKeys.Get(2018008506)]);

                bool start = GetFlag(arguments, ResourceKeys.Get(2018008491));
                bool exit = GetFlag(arguments, ResourceKeys.Get(2018008409));
                SetExitWhenDone(exit);

                if (start || arguments.ContainsKey(ResourceKeys.Get(2018008389)))
                {
                    shell.OpenCampaign(arguments.ContainsKey(ResourceKeys.Get(2018008389)) ? arguments[ResourceKeys.Get(2018008389)] : string.Empty, arguments.ContainsKey(ResourceKeys.Get(2018008432)) ? arguments[ResourceKeys.Get(2018008432)] : string.Empty, start);
                }
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message, UiResources.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        Application.Run(shell.GetView());
        AppContext.SaveConfiguration();
        if (AppContext2.GetDialer().GetSipStack() != null && AppContext2.GetDialer().GetSipStack().Media != null)
        {
            AppContext2.GetDialer().GetSipStack().Media.Close();
        }
        FileLogger.ReInit(string.Empty);
    }

    public static string BuildVersionString()
    {
        return string.Format(UiResources.VersionFormat(), UiResources.ProductName(), Edition.Name, Assembly.GetExecutingAssembly().GetName().Version);
    }

    public static MainForm MainForm()
    {
        return mainForm;
    }
    private static void SetMainForm(MainForm form)
    {
        mainForm = form;
    }

    public static bool IsExitWhenDone()
    {
        return exitWhenDone;
    }

    private static void SetExitWhenDone(bool value)
    {
        exitWhenDone = value;
    }
    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        string details = e == null || e.ExceptionObject == null ? string.Empty : e.ExceptionObject.ToString();
        MessageDialogPresenter.Show(MessageKind.Error, details, MainForm());
    }

    private static bool GetFlag(Dictionary<string, string> arguments, string key)
    {
        bool result = false;
        if (arguments.ContainsKey(key))
        {
            if (string.IsNullOrEmpty(arguments[key]))
            {
                result = true;
            }
            else
            {
                bool.TryParse(arguments[key], out result);
            }
        }
        return result;
    }

    private static Dictionary<string, string> ParseArguments(string[] args)
    {
        if (args == null || args.Length == 0)
        {
            return null;
        }
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string argument in args)
        {
            string[] parts = argument.Split(new char[] { '=' });
            if (parts != null && parts.Length > 0)
            {
                if (args.Length == 1 && parts.Length == 1)
                {
                    result.Add(ResourceKeys.Get(2018008506), parts[0].Trim());
                }
                else
                {
                    result.Add(parts[0].Trim().ToLower(), parts.Length > 1 ? parts[1].Trim() : string.Empty);
                }
            }
        }
        return result;
    }
}
