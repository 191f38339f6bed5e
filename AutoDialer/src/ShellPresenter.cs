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
      handler.NextStateChanged += new EventHandler<EventArgs>(this.HandleNextStateChanged);
      handler.BackStateChanged += new EventHandler<EventArgs>(this.HandleBackStateChanged);
    }
    AppContext.AddNewDocumentHandler(new EventHandler<EventArgs>(this.OnNewDocument));
    AppContext.AddDocumentChangedHandler(new EventHandler<EventArgs>(this.HandleTitleChanged));
  }

  public void OnNextClick() {
    if (GetCurrentPage().Viewer != null) {
      GetCurrentPage().Viewer.TabStop = false;
      GetCurrentPage().SaveState();
      if (GetCurrentPage().NextPageType != null) {
        ShowPage(GetCurrentPage().NextPageType);
      }
      UpdateActivation(GetCurrentPage().Viewer);
    }
  }
  public void OnBackClick() {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    if (view.GetPresenter().PreviousPageType != null) {
      ShowPage(view.GetPresenter().PreviousPageType);
    }
  }

  public void OnAboutClick() {
    AboutDialog dialog = new AboutDialog();
    try {
      dialog.ShowDialog(GetView());
    }
    finally {
      dialog.Dispose();
    }
  }
  public void OnHelpClick() {
    Process.Start(String.Format(UiResources.TextResource009(), ResourceKeys.Get(2018007764)));
  }
  public void OnDialerRequested() {
    programCodeManager.OnCommit(GetView());
  }

  public void OpenCampaign(String csvFile, String messageFile, Boolean start) {
    if (!String.IsNullOrEmpty(messageFile)) {
      AppContext.GetConfiguration().GetDialing().SetFilePath(messageFile);
      AppContext.GetConfiguration().GetDialing().SetTextMode(false); // the file as the message (true: the text)
    }
    ShowPage(typeof(CampaignPresenter));
    CampaignPresenter handler = GetCurrentPage() as CampaignPresenter;
    if (handler != null) {
      if (!String.IsNullOrEmpty(csvFile)) {
        String[][] data = LorriNor.Library.Helpers.CSVHelper.ReadData(csvFile);
        handler.ImportRows(data);
      }
      LorriNor.Library.Logging.FileLogger.ReInit(AppContext.GetConfiguration().IsLoggingEnabled() ? AppContext.GetConfiguration().GetLoggingDirectory() : String.Empty);
      if (start) {
        handler.StartCampaign();
      }
    }
  }

  protected override void OnViewAttached() {
    base.OnViewAttached();

    UpdateTitle();
    AppContext2.GetDialer().SetSynchronizingObject(GetView());
    ShowPage(typeof(CallHandler));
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
  private IPresenter GetCurrentPage() {
    return GetView().GetCurrentPageView().GetPresenter();
  }
  private void HandleBackStateChanged(Object sender, EventArgs e) {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    GetView().SetBackButtonEnabled(view.GetPresenter().PreviousPageType != null);
  }
  private void HandleNextStateChanged(Object sender, EventArgs e) {
    BaseView view = (BaseView)GetView().GetContentPanel().Controls[0];
    GetView().SetNextButtonEnabled(view.GetPresenter().CanGoNext != null && view.GetPresenter().CanGoNext());
  }
  private void ShowPage(Type viewerType) {
    IPresenter handler = GetHandler(viewerType);
    Boolean isNew = false;
    if (!GetView().GetContentPanel().Controls.Contains(handler.Viewer)) {
      handler.Viewer.Dock = DockStyle.Fill;
      handler.Viewer.TabStop = true;
      GetView().GetContentPanel().Controls.Add(handler.Viewer);
      isNew = true;
    }
    GetView().SetNextPanelVisible(handler.Viewer != null);
    GetView().SetNextButtonEnabled(handler.CanGoNext != null && handler.CanGoNext());
    GetView().SetBackButtonEnabled(handler.PreviousPageType != null);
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
  private void OnNewDocument(Object sender, EventArgs e) {
    UpdateTitle();
    GetView().GetContentPanel().Controls.Clear();
    ShowPage(typeof(CallHandler));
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
