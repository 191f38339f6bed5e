using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AutoDialer.Data;
using LorriNor.Library.ProviderManagement;
using Xunit;

public class SettingsTests : IDisposable
{
    private readonly string home = Path.Combine(Path.GetTempPath(), "autodialer-settings-" + Guid.NewGuid().ToString("N"));
    private readonly string previousHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private Exception failure;
    private readonly List<IDisposable> shown = new List<IDisposable>();

    public SettingsTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        Restart();
    }

    public void Dispose()
    {
        OnUi(() => shown.ForEach(d => d.Dispose()));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousHome);
        Restart();
        if (Directory.Exists(home))
            Directory.Delete(home, true);
    }

    // What a new start does: the settings file is read again at the first use.
    private static void Restart()
    {
        foreach (string name in new[] { "configuration", "providerManager" })
            typeof(AppContext).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    // Runs the steps on the UI thread of every test (Mono's windows belong to the thread that made them).
    private static void OnUi(Action steps)
    {
        FrameTests.UiThread.Start(steps).GetAwaiter().GetResult();
    }

    // Runs act on the form of type T once it is shown (from inside its modal loop); both are disposed after the test.
    private void OnShown<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        shown.Add(timer);
        timer.Tick += (sender, e) =>
        {
            T form = null;
            foreach (Form open in Application.OpenForms)
                if (open is T && open.Visible)
                    form = (T)open;
            if (form == null)
                return;
            timer.Stop();
            shown.Add(form);
            try { act(form); }
            catch (Exception ex) { failure = failure ?? ex; form.Close(); }
        };
        timer.Start();
    }

    private static void Ok(Form form)
    {
        ((Button)form.AcceptButton).PerformClick();
    }

    [Fact]
    public void ProviderAddedAndEditedIsReadBackAfterRestart()
    {
        string shownOnEdit = null;
        OnUi(() =>
        {
            ConfigurationPresenter presenter = new ConfigurationPresenter();
            OnShown<DialerSettingsForm>(form =>
            {
                foreach (Control c in form.Controls)
                    if (c is TabControl)
                        ((TabControl)c).SelectedIndex = ((TabControl)c).TabCount - 1;
                OnShown<SettingsDialog>(d => { d.SetHost("127.0.0.1"); d.SetPort("5080"); d.SetLogin("alice"); d.SetPassword("secret"); Ok(d); });
                presenter.AddProfile();
                OnShown<SettingsDialog>(d => { shownOnEdit = d.GetHost() + ":" + d.GetPort() + ":" + d.GetLogin(); d.SetPrefix("9"); d.SetProxyUsed(true); d.SetProxy("127.0.0.1:5090"); Ok(d); });
                presenter.EditProfile();
                Ok(form);
            });
            presenter.ShowConfiguration(null);
        });
        Assert.Null(failure);
        Assert.Equal("127.0.0.1:5080:alice", shownOnEdit);

        Restart();
        ProviderSection stored = Assert.Single(AppContext.GetConfiguration().GetDialer().Providers);
        Assert.Equal(new object[] { "127.0.0.1", 5080, "alice", "secret", "9", "127.0.0.1", 5090, 1 },
            new object[] { stored.Domain, stored.Port, stored.Login, stored.Password, stored.Prefix, stored.ProxyDomain, stored.ProxyPort, stored.Capacity });

        OnUi(() =>
        {
            ConfigurationPresenter loader = new ConfigurationPresenter();
            shown.Add(loader.GetView());
            loader.LoadSettings();
        });
        ProviderInfo line = AppContext.GetProviderManager().GetProviderInfo();
        Assert.Equal("127.0.0.1:5080", line.Domain);
        Assert.Equal("alice", line.Credential.UserName);
        Assert.Equal("127.0.0.1:5090", line.Proxy);
        Assert.Null(AppContext.GetProviderManager().GetProviderInfo());
    }

    [Theory]
    [InlineData("", "", "", false, "", false)]
    [InlineData("127.0.0.1", "", "", false, "", true)]
    [InlineData("127.0.0.1", "alice", "", false, "", false)]
    [InlineData("127.0.0.1", "", "secret", false, "", false)]
    [InlineData("127.0.0.1", "alice", "secret", false, "", true)]
    [InlineData("127.0.0.1", "", "", true, "proxy.example:5070", true)]
    [InlineData("127.0.0.1", "", "", true, "proxy.example:x", false)]
    [InlineData("127.0.0.1", "", "", false, "proxy.example:x", true)]
    public void EditorAcceptsOnlyAValidProfile(string host, string user, string password, bool useProxy, string proxy, bool accepted)
    {
        bool okEnabled = !accepted, saved = !accepted;
        OnUi(() =>
        {
            ProviderProfileEditor editor = new ProviderProfileEditor();
            ProviderProfileProxy profile = new ProviderProfileProxy(null);
            OnShown<SettingsDialog>(d =>
            {
                d.SetHost(host); d.SetLogin(user); d.SetPassword(password); d.SetProxyUsed(useProxy); d.SetProxy(proxy);
                okEnabled = d.IsOkEnabled();
                Ok(d);
                if (d.Visible) d.Close();
            });
            saved = editor.EditProfile(null, ref profile, false);
        });
        Assert.Null(failure);
        Assert.Equal(accepted, okEnabled);
        Assert.Equal(accepted, saved);
    }

    [Fact]
    public void GeneralAndLogTabsAreSavedAndCancelLeavesThem()
    {
        string log = Path.Combine(home, "calls.csv");
        bool okWithoutFile = true;
        OnUi(() =>
        {
            ConfigurationPresenter presenter = new ConfigurationPresenter();
            OnShown<DialerSettingsForm>(f =>
            {
                f.SetAttemptCount(5); f.SetRetryOnBusy(true); f.SetCallLogEnabled(true);
                okWithoutFile = f.GetOkEnabled();
                f.SetCallLogFile(log);
                Ok(f);
            });
            presenter.ShowConfiguration(null);
            OnShown<DialerSettingsForm>(f => { f.SetAttemptCount(9); f.SetCallLogEnabled(false); f.Close(); });
            presenter.ShowConfiguration(null);
        });
        Assert.Null(failure);
        Assert.False(okWithoutFile);

        Restart();
        DialerSettings s = AppContext.GetConfiguration().GetDialer();
        Assert.Equal(new object[] { 5, true, true, log }, new object[] { s.Attempts, s.RetryOnBusy, s.CallLogEnabled, s.CallLogFile });
    }
}
