using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

internal sealed class ShellPresenter : PresenterBase<MainForm> {
  private readonly List<IPresenter> handlerCollection = new List<IPresenter>();
  private readonly MainPresenter programCodeManager = new MainPresenter();

  /// <summary>
  /// Initializes a new instance of the <b>ShellPresenter</b> class.
  /// </summary>
  public ShellPresenter() {
    foreach (IPresenter handler in HandlerRegistry.CreateHandlers()) {
      handlerCollection.Add(handler);
      handler.ViewerStatusUpdated += new EventHandler<EventArgs>(this.HandleViewerStatusUpdated);
      handler.TextStateUpdated += new EventHandler<EventArgs>(this.HandleTextStateUpdated);
    }
    AppContext.AddNewDocumentHandler(new EventHandler<EventArgs>(this.PerformDisplay));
    AppContext.AddDocumentChangedHandler(new EventHandler<EventArgs>(this.HandleTitleChanged));
  }

  public void OnPageActivated() {
    if (GetViewerControl().Viewer != null) {
      GetViewerControl().Viewer.TabStop = false;
      GetViewerControl().SaveState();
      if (GetViewerControl().NextPageType != null) {
        PerformDisplay(GetViewerControl().NextPageType);
      }
      UpdateActivation(GetViewerControl().Viewer);
    }
  }
  public void OnPageStateChanged() {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    if (view.GetPresenter().ViewType != null) {
      PerformDisplay(view.GetPresenter().ViewType);
    }
  }

  public void OnOptionsClick() {
    AboutDialog dialog = new AboutDialog();
    try {
      dialog.ShowDialog(GetView());
    }
    finally {
      (dialog as IDisposable).Dispose();
    }
  }
  public void OnHelpClick() {
    Process.Start(String.Format(UiResources.TextResource009(), ResourceKeys.Get(2018007764)));
  }
  public void OnDialerRequested() {
    programCodeManager.OnCommit(GetView());
  }

  public void PerformEdit(String fileXM, String fileXT, Boolean initiate) {
    if (!String.IsNullOrEmpty(fileXT)) {
      AppContext.GetConfiguration().GetDialing().SetFilePath(fileXT);
      AppContext.GetConfiguration().GetDialing().SetTextMode(false); // the file as the message (true: the text)
    }
    PerformDisplay(typeof(CampaignPresenter));
    CampaignPresenter handler = GetViewerControl() as CampaignPresenter;
    if (handler != null) {
      if (!String.IsNullOrEmpty(fileXM)) {
        String[][] data = LorriNor.Library.Helpers.CSVHelper.ReadData(fileXM);
        handler.ImportRows(data);
      }
      LorriNor.Library.Logging.FileLogger.ReInit(AppContext.GetConfiguration().IsLoggingEnabled() ? AppContext.GetConfiguration().GetLoggingDirectory() : String.Empty);
      if (initiate) {
        handler.StartCampaign();
      }
    }
  }

  protected override void OnUnexpectedError() {
    base.OnUnexpectedError();

    UpdateTitle();
    AppContext2.GetDialer().SetSynchronizingObject(GetView());
    PerformDisplay(typeof(CallHandler));
    GetView().SetLinksVisible(LicenseGate.IsLicensed());
    GetView().FormClosing += new FormClosingEventHandler(this.OnFormClosing);
    GetView().FormClosed += (sender, e) => programCodeManager.GetView().Dispose(); // the registration dialog, kept for reuse until now
    LicenseGate.AddStateListener(new EventHandler<EventArgs>(this.HandleRegisterAction));

    if (LicenseGate.IsLicensed() && !LicenseGate.IsLaunchAllowed()) {
      MessageBox.Show(UiResources.TextResource064(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
      Process process = Process.GetCurrentProcess();
      if (process != null) {
        process.Kill();
      }
    }
  }

  private void OnFormClosing(Object sender, FormClosingEventArgs e) {
    e.Cancel = AppContext2.GetDialer().IsBusy();
    if (e.Cancel) {
      MessageBox.Show(GetView(), UiResources.TextResource072(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
  }
  private IPresenter GetViewerControl() {
    return GetView().GetDialView().GetPresenter();
  }
  private void HandleTextStateUpdated(Object sender, EventArgs e) {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    GetView().SetEndButtonEnabled(view.GetPresenter().ViewType != null);
  }
  private void HandleViewerStatusUpdated(Object sender, EventArgs e) {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    GetView().SetCallButtonEnabled(view.GetPresenter().SettingsMode != null && view.GetPresenter().SettingsMode());
  }
  private void PerformDisplay(Type viewerType) {
    IPresenter handler = GetHandler(viewerType);
    Boolean isNew = false;
    if (!GetView().GetContentPanel().Controls.Contains(handler.Viewer)) {
      handler.Viewer.Dock = DockStyle.Fill;
      handler.Viewer.TabStop = true;
      GetView().GetContentPanel().Controls.Add(handler.Viewer);
      isNew = true;
    }
    GetView().SetCallPanelVisible(handler.Viewer != null);
    GetView().SetCallButtonEnabled(handler.SettingsMode != null && handler.SettingsMode());
    GetView().SetEndButtonEnabled(handler.ViewType != null);
    handler.Viewer.BringToFront();
    handler.LoadState(isNew);
  }
  private IPresenter GetHandler(Type type) {
    foreach (IPresenter handler in handlerCollection) {
      if ((handler != null) && handler.GetType().Equals(type)) {
        return handler;
      }
    }
    return null;
  }
  private void PerformDisplay(Object sender, EventArgs e) {
    UpdateTitle();
    GetView().GetContentPanel().Controls.Clear();
    PerformDisplay(typeof(CallHandler));
  }
  private void HandleTitleChanged(Object sender, EventArgs e) {
    UpdateTitle();
  }
  private void UpdateTitle() {
    GetView().SetTitle(String.IsNullOrEmpty(AppContext.GetCurrentFilePath()) ? UiResources.ProductName() : UiResources.ProductName() + ResourceKeys.Get(2018004513) + System.IO.Path.GetFileName(AppContext.GetCurrentFilePath()));
  }
  private void UpdateActivation(Object state) {
    if (GetView().InvokeRequired) {
      GetView().Invoke(new Action<Object>(this.UpdateActivation), new Object[] { state });
    }
    else {
      GetView().SetLinksVisible(LicenseGate.IsLicensed());
    }
  }
  private void HandleRegisterAction(Object sender, EventArgs e) {
    UpdateActivation(null);
  }
}
