using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorriNor.Library.ProviderManagement;
using Xunit;

// The wizard's pages and the campaign, with the settings file in a temp folder and sipp on 127.0.0.1 as the provider.
public class PagesTests : IDisposable
{
    private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
    private readonly string home = Path.Combine(Path.GetTempPath(), "autodialer-pages-" + Guid.NewGuid().ToString("N"));
    private readonly string previousHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly List<string> messages = new List<string>();
    private System.Windows.Forms.Timer answering;
    private readonly List<IDisposable> shown = new List<IDisposable>();

    public PagesTests()
    {
        Directory.CreateDirectory(home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        Restart();
    }

    public void Dispose()
    {
        OnUi(() =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            if (answering != null)
                answering.Dispose();
            shown.ForEach(d => d.Dispose());
            AppContext2.GetDialer().SetSynchronizingObject(null);
            return 0;
        });
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousHome);
        Restart();
        Directory.Delete(home, true);
    }

    [Theory]
    [InlineData(true, "5551002001|Ann", "5551002002|Bob", "+15551002003|Cid")]
    [InlineData(false, "(555) 100-2001|", "555.100.2002|", "555-100-2001|", "+1 555 100 2003|")]
    public void ImportReadsTheChosenColumnsFromTheFirstDataRow(bool options, params string[] expected)
    {
        string[][] rows = OnUi(() =>
        {
            if (AppBootstrap.MainForm() == null)
                typeof(AppBootstrap).GetMethod("SetMainForm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new MainForm() });
            CsvImportPresenter importer = new CsvImportPresenter();
            OnShown<DialSettingsForm>(form =>
            {
                form.SetPhoneColumnValue(2);
                form.SetFirstRowValue(2);
                Check(form, "m_RangeCheckBox", options);
                form.SetNameColumnValue(1);
                Check(form, "m_AutoDialCheckBox", options);
                Check(form, "m_ReverseCheckBox", options);
                form.DialogResult = DialogResult.OK;
            });
            return importer.ImportCsv(Data("pages-contacts.csv"), null);
        });
        Assert.Equal(expected, rows.Select(r => r[0] + "|" + r[1]));
    }

    [Fact]
    public void ACampaignLeavesEachRowsStatusAndALogLine()
    {
        string log = Path.Combine(home, "calls.csv");
        int port = Sipp.FreePort();
        Process sipp = Sipp.Start("-sn uas", port, 2);
        try
        {
            SetProvider(port, null);
            DialerSettings dialer = AppContext.GetConfiguration().GetDialer();
            dialer.CallLogEnabled = dialer.CallLogEmptyLines = true;
            dialer.CallLogFile = log;
            AppContext.GetConfiguration().GetDialing().SetTextMode(true);
            AppContext.GetConfiguration().GetDialing().SetTextContent("Hello.");
            string[] statuses = OnUi(() =>
            {
                CampaignPresenter campaign = Show(new CampaignPresenter());
                campaign.ImportRows(new[] { new[] { "100", "Ann" }, new[] { "200", "Bob" } });
                AnswerMessageBoxes();
                campaign.StartCampaign();
                WaitFor(() => messages.Contains(UiResources.TextResource013()));
                return Column(2);
            });
            Assert.Equal(new[] { UiResources.TextResource004(), UiResources.TextResource004() }, statuses);
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(3, lines.Length);
            Assert.Contains(",100,Ann," + UiResources.TextResource004() + ",", lines[1]);
            Assert.True(sipp.WaitForExit(10000));
            Assert.Equal(0, sipp.ExitCode);
        }
        finally
        {
            Sipp.Kill(sipp);
        }
    }

    // The General and Blocked numbers tabs as the dialog saves them, two runs against a busy callee: the attempts per
    // number, a busy number called again or not, and a number of a blocked list (written another way) not called at all.
    [Fact]
    public void TheDialerSettingsDecideWhichNumbersAreCalledHowOften()
    {
        string blocked = Path.Combine(home, "blocked.csv");
        File.WriteAllText(blocked, "\"(300) 1\",Cid\n");
        DialerSettings dialer = AppContext.GetConfiguration().GetDialer();
        dialer.Delay = 1;
        dialer.ListsEnabled = true;
        dialer.ListFiles = new[] { blocked };
        AppContext.GetConfiguration().GetOptions().SetAttempts(0);
        CampaignPresenter campaign = OnUi(() => Show(new CampaignPresenter()));
        OnUi(() => { campaign.ImportRows(new[] { new[] { "100", "Ann" }, new[] { "300-1", "Cid" }, new[] { "200", "Bob" } }); AnswerMessageBoxes(); return 0; });
        List<string> called = new List<string>();
        EventHandler<CallEventArgs> calling = (sender, e) => { if (e.GetStatus() == CallStatus.ExecutingCalling) called.Add(e.GetSettings().GetNumber()); };
        AppContext2.GetDialer().AddProgressHandler(calling);
        try
        {
            foreach (int invites in new[] { 1, 2 })
            {
                dialer.RetryOnBusy = invites > 1;
                dialer.Attempts = invites > 1 ? invites : 3;
                called.Clear();
                int port = Sipp.FreePort();
                SetProvider(port, null);
                Process sipp = Sipp.Start(EngineTests.Scenario("busy.xml"), port, 2 * invites);
                try
                {
                    string[] statuses = OnUi(() =>
                    {
                        messages.Clear();
                        campaign.StartCampaign();
                        WaitFor(() => messages.Contains(UiResources.TextResource013()));
                        return Column(2);
                    });
                    Assert.Equal(Enumerable.Repeat("100", invites).Concat(Enumerable.Repeat("200", invites)), called.OrderBy(n => n));
                    string rejected = new CallStatusConverter().ConvertToString(CallStatus.CompletedRejected);
                    Assert.Equal(new[] { rejected, null, rejected }, statuses);
                    Assert.True(sipp.WaitForExit(10000));
                    Assert.Equal(0, sipp.ExitCode);
                }
                finally
                {
                    Sipp.Kill(sipp);
                }
            }
        }
        finally
        {
            AppContext2.GetDialer().RemoveProgressHandler(calling);
        }
    }

    // The Sound and Message tabs and the Call options page: a tone played twice at double volume, echoed by the
    // callee into the recording that the folder and "Record the voice" ask for.
    [Fact]
    public void TheMessageIsPlayedAndRecordedAsTheSettingsSay()
    {
        string folder = Path.Combine(home, "records");
        string message = Path.Combine(home, "tone.wav");
        using (WaveFile file = new WaveFile(message))
            file.Write(Enumerable.Range(0, 2400).Select(i => (short)(3000 * Math.Sin(i * 0.3))).ToArray());
        int port = Sipp.FreePort();
        Process sipp = Sipp.Start("-sn uas", port, 1);
        try
        {
            SetProvider(port, null);
            DialerSettings dialer = AppContext.GetConfiguration().GetDialer();
            dialer.Volume = 2;
            dialer.RepeatCount = 2;
            dialer.Wait = 0;
            AppContext.GetConfiguration().GetDialing().SetTextMode(false);
            AppContext.GetConfiguration().GetDialing().SetFilePath(message);
            OptionSettings options = AppContext.GetConfiguration().GetOptions();
            options.SetDial(true);
            options.SetRecordCall(true);
            options.SetRecordFolder(folder);
            string[] statuses = OnUi(() =>
            {
                CampaignPresenter campaign = Show(new CampaignPresenter());
                campaign.ImportRows(new[] { new[] { "100", "Ann" } });
                AnswerMessageBoxes();
                campaign.StartCampaign();
                WaitFor(() => messages.Contains(UiResources.TextResource013()));
                return Column(2);
            });
            Assert.Equal(new[] { UiResources.TextResource004() }, statuses);
            short[] recorded = WaveFile.Read(Directory.GetFiles(folder).Single());
            Assert.True(EngineTests.Loudest(recorded) > 3500);
            Assert.True(Enumerable.Range(0, recorded.Length / 160).Count(i => EngineTests.Loudest(recorded.Skip(i * 160).Take(160).ToArray()) > 1500) >= 25);
            Assert.True(sipp.WaitForExit(10000));
        }
        finally
        {
            Sipp.Kill(sipp);
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SelectCallsGivesACallPerCallableRowOnTheProvidersLines(bool provider)
    {
        if (provider)
            SetProvider(5080, "9");
        CallSettings[] calls = OnUi(() =>
        {
            ImportRows(new[] { "(555) 100-2001", "", "  ", "555 100 2001", "555.100.2002" });
            AnswerMessageBoxes();
            CallSettings[] result = new ProviderPicker().SelectCalls(null);
            WaitFor(() => provider || messages.Count > 0);
            return result;
        });
        if (!provider)
        {
            Assert.Empty(calls);
            Assert.Equal(new[] { UiResources.TextResource057() }, messages);
            return;
        }
        Assert.Equal(new[] { "95551002001", "95551002001", "95551002002" }, calls.Select(c => c.GetNumber()));
        Assert.Equal(new[] { 0, 3, 4 }, calls.Select(c => AppContext.GetContacts().Rows.IndexOf((ContactRow)c.GetTag())));
        Assert.All(calls, c => Assert.Equal("127.0.0.1:5080", c.GetDomain()));
        Assert.All(calls, c => Assert.Equal("alice", c.GetUsername()));
        Assert.Empty(messages);
    }

    [Fact]
    public void ASavedListOpensAgain()
    {
        string path = Path.Combine(home, "list.csv");
        ImportRows(new[] { "100", "200" });
        ((ContactRow)AppContext.GetContacts().Rows[0]).SetName("Smith, \"Jo\"");
        ((ContactRow)AppContext.GetContacts().Rows[1]).SetStatus(UiResources.TextResource004());
        OnUi(() => { AppContext.SaveContacts(path); return 0; });
        Restart();
        bool replaced = false;
        AppContext.AddContactsChanged((s, e) => replaced = true);
        OnUi(() => { AppContext.OpenDocument(path); return 0; });
        Assert.True(replaced);
        Assert.Equal(path, AppContext.GetCurrentFilePath());
        Assert.Equal(new[] { "100", "200" }, Column(0));
        Assert.Equal(new[] { "Smith, \"Jo\"", "" }, Column(1));
        Assert.Equal(new[] { "", UiResources.TextResource004() }, Column(2));
    }

    [Fact]
    public void DeletingARowOfTheSortedListRemovesThatRow()
    {
        string[] left = OnUi(() =>
        {
            CampaignPresenter campaign = Show(new CampaignPresenter());
            campaign.ImportRows(new[] { new[] { "100", "Ann" }, new[] { "200", "Bob" }, new[] { "300", "Cid" } });
            DataGridView grid = (DataGridView)campaign.GetView().Controls.Find(ResourceKeys.Get(2018009765), true)[0];
            grid.Sort(grid.Columns[1], ListSortDirection.Descending);
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            return Column(1);
        });
        Assert.Equal(new[] { "Ann", "Bob" }, left);
    }

    [Fact]
    public void BatchModeImportsCallsAndWritesTheReport()
    {
        string csv = Path.Combine(home, "Numbers.csv");
        string message = Path.Combine(home, "Message.wav");
        File.WriteAllText(csv, "100,Ann\n200,Bob\n");
        using (WaveFile file = new WaveFile(message))
            file.Write(new short[8000]);
        int port = Sipp.FreePort();
        Process sipp = Sipp.Start("-sn uas", port, 2);
        try
        {
            SetProvider(port, null);
            AppContext.GetConfiguration().GetDialing().SetTextMode(true); // the Message page in text mode, with no text
            AppContext.SaveConfiguration();
            string shown = ChildProgram.Run(home, string.Format("url={0} csv={1} message={2} start exit", Path.Combine(home, "List.csv"), csv, message));
            Assert.Contains(UiResources.TextResource086(), shown);
            Assert.DoesNotContain(UiResources.TextResource013(), shown);
            string[] lines = File.ReadAllLines(Directory.GetFiles(home, UiResources.ProductName() + "-*.csv").Single());
            Assert.Equal(3, lines.Length);
            Assert.Contains(",200,Bob," + UiResources.TextResource004() + ",", lines[2]);
            Assert.True(sipp.WaitForExit(10000));
        }
        finally
        {
            Sipp.Kill(sipp);
        }
    }

    // The phones (0), names (1) or statuses (2) of the call list.
    private static string[] Column(int index)
    {
        return AppContext.GetContacts().Rows.Cast<DataRow>().Select(r => r[index] as string).ToArray();
    }

    private static void Restart()
    {
        foreach (string name in new[] { "configuration", "providerManager", "contacts", "currentFilePath" })
            typeof(AppContext).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    private static void SetProvider(int port, string prefix)
    {
        AppContext.GetConfiguration().GetDialer().Providers = new[]
        {
            new ProviderSection { ProviderName = "sipp", Capacity = 2, Domain = "127.0.0.1", Port = port, UserName = "alice", Prefix = prefix }
        };
        typeof(AppContext).GetField("providerManager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    private static void ImportRows(string[] phones)
    {
        foreach (string phone in phones)
        {
            ContactRow row = (ContactRow)AppContext.GetContacts().NewRow();
            row.SetPhone(phone);
            AppContext.GetContacts().Rows.Add(row);
        }
    }

    private static T Show<T>(T page) where T : IPresenter
    {
        Form form = new Form();
        form.Controls.Add(page.Viewer);
        form.Show();
        AppContext2.GetDialer().SetSynchronizingObject(form);
        page.LoadState(true);
        return page;
    }

    private static string Data(string name)
    {
        string dir = Path.GetDirectoryName(new Uri(typeof(PagesTests).Assembly.CodeBase).LocalPath);
        return Path.GetFullPath(Path.Combine(dir, "..", "..", "..", name));
    }

    private static void Check(Form form, string field, bool value)
    {
        ((CheckBox)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = value;
    }

    // Runs work on the UI thread of every test (Mono's windows belong to the thread that made them).
    private static T OnUi<T>(Func<T> work)
    {
        T result = default(T);
        Assert.True(FrameTests.UiThread.Start(() => result = work()).Wait(90000));
        return result;
    }

    // Runs act on the form of type T once it is shown (from inside its modal loop); both are disposed after the test.
    private void OnShown<T>(Action<T> act) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        shown.Add(timer);
        timer.Tick += delegate
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            timer.Stop();
            shown.Add(form);
            act(form);
        };
        timer.Start();
    }

    // Answers each message box with OK and keeps its text.
    private void AnswerMessageBoxes()
    {
        answering = new System.Windows.Forms.Timer { Interval = 50 };
        answering.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => MessageBoxForm.IsInstanceOfType(f) && f.Visible).ToArray())
            {
                lock (messages)
                    messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            }
        };
        answering.Start();
    }

    // Waits (pumping the messages when on the UI thread) until done, for a minute at most.
    private void WaitFor(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!Locked(done) && watch.ElapsedMilliseconds < 60000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(Locked(done));
    }

    private bool Locked(Func<bool> done)
    {
        lock (messages)
            return done();
    }
}
