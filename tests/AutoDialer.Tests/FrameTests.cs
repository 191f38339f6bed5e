using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class FrameTests
{
    static FrameTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "autodialer-frame-tests"));
        // The proxy setting is read at its first use; in a test domain Mono's System.Web (the SOAP proxies)
        // hides the domain's config from a later first read.
        Assert.NotNull(WebRequest.DefaultWebProxy);
    }

    [Fact]
    public void StartShowsTheFirstPageAndNextSavesAndMovesOn()
    {
        RunProgram(form =>
        {
            Assert.DoesNotContain(OpenForms(), f => f is ProgressForm);
            Assert.Equal(UiResources.ProductName(), form.GetTitle());
            Assert.IsType<LoginForm>(form.GetCurrentPageView());
            Assert.False(Find(form, "_btnCancel").Enabled);
            Assert.True(Find(form, "_btnDone").Enabled);

            Click(form, "_btnDone");
            PageA a = (PageA)form.GetCurrentPageView().GetPresenter();
            Assert.True(Find(form, "_btnCancel").Enabled);

            Click(form, "_btnDone");
            Assert.Equal(1, a.Saved);
            Assert.IsType<PageB>(form.GetCurrentPageView().GetPresenter());
            Assert.False(Find(form, "_btnDone").Enabled);

            Click(form, "_btnCancel");
            Assert.Same(a, form.GetCurrentPageView().GetPresenter());
        });
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void NextFollowsTheShownPageWhileItIsShown(bool ready)
    {
        RunProgram(form =>
        {
            Click(form, "_btnDone");
            ((PageA)form.GetCurrentPageView().GetPresenter()).Ready(ready);
            Assert.Equal(ready, Find(form, "_btnDone").Enabled);
        });
    }

    [Fact]
    public void ClosingIsRefusedWhileCallsRun()
    {
        RunProgram(form =>
        {
            string message = null;
            AppContext2.GetDialer().SetBusy(true);
            try
            {
                OnNextDialog(MessageBoxForm, dialog => message = MessageBoxText(dialog));
                form.Close();
                Pump(() => message != null);
            }
            finally
            {
                AppContext2.GetDialer().SetBusy(false);
            }
            Assert.Equal(UiResources.TextResource072(), message);
            Assert.True(form.Visible);
        });
    }

    [Fact]
    public void AnUnhandledErrorOpensTheMessageDialog()
    {
        RunProgram(form =>
        {
            MessageDialog shown = null;
            string details = null;
            OnNextDialog(typeof(MessageDialog), dialog => { shown = (MessageDialog)dialog; details = shown.GetDetailsText(); });
            typeof(AppBootstrap).GetMethod("OnUnhandledException", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new InvalidOperationException("boom"), false) });
            Assert.Equal(UiResources.TextResource058(), shown.GetMessage());
            Assert.Contains("boom", details);
        });
    }

    [Fact]
    public void AboutShowsTheVersionLine()
    {
        RunProgram(form =>
        {
            string version = null;
            OnNextDialog(typeof(AboutDialog), dialog => version = Find(dialog, "m_version").Text);
            Click(form, "_lblContent");
            Assert.Equal(AppBootstrap.BuildVersionString(), version);
            Assert.Contains(UiResources.ProductName(), version);
        });
    }

    [Fact]
    public void ARefusedKeyKeepsTheTrial()
    {
        RunProgram(form =>
        {
            using (MakerStandIn server = new MakerStandIn())
            {
                string message = null, refusal = null;
                OnNextDialog(typeof(InputDialog), dialog =>
                {
                    message = ((InputDialog)dialog).GetMessage();
                    ((InputDialog)dialog).SetNameText("AAAA-BBBB-CCCC");
                    OnNextDialog(MessageBoxForm, error => refusal = MessageBoxText(error));
                    Click(dialog, "okButton");
                });
                Click(form, "_lnkDefault");
                Assert.Equal(UiResources.TextResource087(), message);
                Assert.Equal(UiResources.TextResource002(), refusal);
                Assert.True(LicenseGate.IsLicensed());
                Assert.Equal(string.Empty, LicenseGate.ReadRegistryValue(ResourceKeys.Get(2018007992)));
                Assert.True(server.Printed("/license/check.aspx?key=AAAA-BBBB-CCCC"));
            }
        });
    }

    [Fact]
    public void ATrialStartIsRefusedByTheLaunchCheck()
    {
        string home = Path.Combine(Path.GetTempPath(), "autodialer-frame-tests");
        using (MakerStandIn server = new MakerStandIn())
        {
            Assert.Contains(UiResources.TextResource064(), ChildProgram.Run(home, string.Empty));
            Assert.True(server.Printed("/services/application.asmx"));
        }
    }

    [Fact]
    public void AFeedbackReportReachesTheMaker()
    {
        RunProgram(form =>
        {
            using (MakerStandIn server = new MakerStandIn())
            {
                OnNextDialog(typeof(AboutDialog), about =>
                {
                    OnNextDialog(typeof(MessageDialog), dialog =>
                    {
                        ((MessageDialog)dialog).SetDetailsText("Calls drop after a minute");
                        Click(dialog, "m_copyButton");
                    });
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find(about, "mm_privacyLink"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                });
                Click(form, "_lblContent");
                Assert.True(server.Printed("AddRecord: 83f581a5-8104-44ee-aeca-ac8593fb6711 | " + UiResources.TextResource049() + " | Calls drop after a minute"));
            }
        });
    }

    [Theory]
    [InlineData("", "PHONE_IS_NOT_SPECIFIED")]
    [InlineData("5551002001", "DEMO_MODE_IS_DISABLED")]
    public void TheDemoSignUpShowsTheStatusTheServiceAnswers(string phone, string status)
    {
        RunProgram(form =>
        {
            using (new MakerStandIn())
            {
                LoginForm page = (LoginForm)form.GetCurrentPageView();
                page.EmailText = "ann@example.org";
                page.PhoneText = phone;
                page.NameText = "Ann";
                page.PasswordText = page.ConfirmPasswordText = "secret";
                page.TermsAccepted = true;
                Assert.True(page.SubmitEnabled);
                string message = null;
                OnNextDialog(MessageBoxForm, box => message = MessageBoxText(box));
                Click(form, "submitButton");
                Assert.False(page.InputPanelEnabled);
                Pump(() => message != null);
                Assert.Equal(string.Format(ResourceStrings.DemoAccountRefused, status), message);
                Assert.True(page.InputPanelEnabled);
            }
        });
    }

    [Theory]
    [InlineData("ann@example.org", "secret", "secret", true, true)]
    [InlineData("ann.example.org", "secret", "secret", true, false)]
    [InlineData("ann@example.org", "secret", "secreT", true, false)]
    [InlineData("ann@example.org", "secret", "secret", false, false)]
    public void SubmitWaitsForAValidForm(string email, string password, string confirm, bool agreed, bool enabled)
    {
        UiThread.Start(() =>
        {
            using (LoginForm page = new CallHandler().GetView())
            {
                page.NameText = "Ann";
                page.EmailText = email;
                page.PasswordText = password;
                page.ConfirmPasswordText = confirm;
                page.TermsAccepted = agreed;
                Assert.Equal(enabled, page.SubmitEnabled);
                Assert.Equal(email.Contains("@"), string.IsNullOrEmpty(page.EmailError));
                Assert.Equal(password == confirm, string.IsNullOrEmpty(page.PasswordError));
            }
        }).GetAwaiter().GetResult();
    }

    [Fact]
    public void TheSettingsAreReadBackAtTheNextStart()
    {
        string folder = Path.Combine(Path.GetTempPath(), "autodialer-trace");
        RunProgram(form => AppContext.GetConfiguration().LoggingDirectory = folder);
        Assert.Equal(folder, AppSettings.Load(AppContext.GetConfigurationPath()).GetLoggingDirectory());
    }

    // Runs AppBootstrap.Main as the program starts, with two test pages after the first page;
    // the steps run inside the running program, which is then closed.
    private static void RunProgram(Action<MainForm> steps)
    {
        MainForm previous = AppBootstrap.MainForm();
        HandlerRegistry.Pages.Insert(1, typeof(PageA));
        HandlerRegistry.Pages.Insert(2, typeof(PageB));
        try
        {
            Task main = UiThread.Start(() => AppBootstrap.Main(new string[0]));
            MainForm form = null;
            for (int i = 0; i < 600 && !main.IsCompleted; i++, Thread.Sleep(50))
            {
                form = AppBootstrap.MainForm();
                // The handle is there before the form knows its thread: until then Invoke runs the steps on this thread.
                if (form != null && form != previous && form.IsHandleCreated && form.Visible && form.InvokeRequired)
                {
                    break;
                }
            }
            Exception error = null;
            form.Invoke(new Action(() =>
            {
                try
                {
                    steps(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // Nothing of the test is left to run in the next one or to Mono's finalizers: a dialog left with an
                // owner breaks them when the test domain unloads; the program keeps its own dialogs, not the message boxes.
                Timers.ForEach(t => t.Dispose());
                Timers.Clear();
                Dialogs.ForEach(d => d.Owner = null);
                Dialogs.FindAll(d => MessageBoxForm.IsInstanceOfType(d)).ForEach(d => d.Dispose());
                Dialogs.Clear();
                form.Close();
            }));
            Assert.True(main.Wait(20000));
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }
        finally
        {
            HandlerRegistry.Pages.Remove(typeof(PageA));
            HandlerRegistry.Pages.Remove(typeof(PageB));
        }
    }

    private static readonly List<Form> Dialogs = new List<Form>();
    private static readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();
    private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

    // Hands the next modal window of a kind to inspect, then closes it (unless inspect did).
    private static void OnNextDialog(Type kind, Action<Form> inspect)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        Timers.Add(timer);
        timer.Tick += delegate
        {
            foreach (Form f in OpenForms())
            {
                if (f.Modal && f.Visible && kind.IsInstanceOfType(f))
                {
                    timer.Stop();
                    Dialogs.Add(f);
                    inspect(f);
                    if (f.DialogResult == DialogResult.None)
                    {
                        f.Close();
                    }
                    return;
                }
            }
        };
        timer.Start();
    }

    // Mono closes a form and answers a web request through the message loop.
    private static void Pump(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(25);
        }
    }

    private static Form[] OpenForms()
    {
        Form[] forms = new Form[Application.OpenForms.Count];
        ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
        return forms;
    }

    private static string MessageBoxText(Form box)
    {
        return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
    }

    private static Control Find(Control root, string name)
    {
        return root.Controls.Find(name, true)[0];
    }

    private static void Click(Control root, string name)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find(root, name), new object[] { EventArgs.Empty });
    }

    internal sealed class PageView : BaseView
    {
    }

    internal sealed class PageA : ViewHost<PageView>
    {
        public int Saved;

        public override Type PreviousPageType
        {
            get { return typeof(CallHandler); }
        }

        public override void LoadState(bool initial)
        {
            SetReady(true);
        }

        public override void SaveState()
        {
            Saved++;
        }

        public void Ready(bool ready)
        {
            SetReady(ready);
        }
    }

    internal sealed class PageB : ViewHost<PageView>
    {
        public override Type PreviousPageType
        {
            get { return typeof(PageA); }
        }

        public override void LoadState(bool initial)
        {
            SetReady(false);
        }
    }

    // One STA thread for every form: Mono binds a window to the thread that made it.
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static UiThread()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static Task Start(Action action)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            Work.Add(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }
    }
}
