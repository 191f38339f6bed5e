using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MainPresenter : PresenterBase<InputDialog> {

  public MainPresenter() {
    SetView(new InputDialog());
    GetView().Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
    LicenseGate.AddStateListener(new EventHandler<EventArgs>(this.HandleStatusChanged));
  }

  public void OnCommit(IWin32Window owner) {
    GetView().SetCancelVisible(!LicenseGate.IsLicensed());
    if (!LicenseGate.IsLicensed() && DialogResult.Yes != MessageBox.Show(GetView(), UiResources.TextResource001(), UiResources.ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
      return;
    }
    try {
      GetView().SetNameText(LicenseGate.ReadRegistryValue(ResourceKeys.GetString(2018007992)));
      UpdateView(null);
    }
    catch (Exception exception) {
      GetView().SetNameText(String.Empty);
      MessageBox.Show(GetView(), exception.Message ?? UiResources.TextResource096(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    UpdateAvailability();
    GetView().ShowDialog(owner);
  }
  public void ValidateAndSave() {
    if (MessageBox.Show(GetView(), UiResources.TextResource017(), UiResources.ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
      return;
    }
    Cursor original = AppBootstrap.MainForm().Cursor;
    AppBootstrap.MainForm().Cursor = Cursors.WaitCursor;
    AppBootstrap.MainForm().Update();
    Boolean successful = false;
    try {
      successful = LicenseGate.ActivateLicense(GetView().GetNameText());
    }
    catch (Exception) {
      successful = false;
    }
    finally {
      AppBootstrap.MainForm().Cursor = original;
      UpdateView(null);
    }
    if (successful) {
      if (MessageBox.Show(GetView(), UiResources.TextResource019(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK) {
        GetView().Close();
      }
    }
    else {
      MessageBox.Show(GetView(), UiResources.TextResource018(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
  public void TestConnection() {
    Cursor original = AppBootstrap.MainForm().Cursor;
    AppBootstrap.MainForm().Cursor = Cursors.WaitCursor;
    AppBootstrap.MainForm().Update();
    try {
      if (LicenseGate.DeactivateLicense(GetView().GetNameText())) {
        return;
      }
      LicenseGate.ValidateTrialStatus(GetView().GetNameText());
      if (LicenseGate.IsLicensed()) {
        MessageBox.Show(GetView(), UiResources.TextResource002(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else {
        MessageBox.Show(AppBootstrap.MainForm(), UiResources.TextResource003(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        GetView().DialogResult = DialogResult.OK;
      }
    }
    finally {
      AppBootstrap.MainForm().Cursor = original;
      UpdateView(null);
    }
  }
  public void ShowHelp() {
    MessageDialogPresenter.GetInstance().OpenHomepage();
  }

  private void UpdateAvailability() {
    GetView().SetDialEnabled(!String.IsNullOrEmpty(GetView().GetNameText()) && !String.IsNullOrEmpty(GetView().GetNameText().Trim()));
  }
  private void UpdateView(Object state) {
    if (GetView().InvokeRequired) {
      GetView().Invoke(new Action<Object>(this.UpdateView), new Object[] { state });
    }
    else {
      GetView().SetLogo(LicenseGate.IsLicensed() ? SystemIcons.Warning.ToBitmap() : SystemIcons.Information.ToBitmap());
      GetView().SetMessage(LicenseGate.IsLicensed() ? UiResources.TextResource087() : ResourceStrings.RegisterApplicationText);
    }
  }
  private void OnValidating(Object sender, System.ComponentModel.CancelEventArgs e) {
    UpdateAvailability();
  }
  private void HandleStatusChanged(Object sender, EventArgs e) {
    UpdateView(null);
  }
}
