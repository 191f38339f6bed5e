using System;
using System.Windows.Forms;
using AutoDialer.UI;

internal sealed partial class InputDialog : Form, IView {
  private MainPresenter manager = null;

  public InputDialog() {
    InitializeComponent();
    this.inputText.TextChanged += new EventHandler(delegate(Object sender, EventArgs e) {
      this.OnValidating(new System.ComponentModel.CancelEventArgs());
    });
    this.questionLink.Text = UiResources.TextResource045();
  }

  public String GetNameText() {
    return this.inputText.Text;
  }
  public void SetNameText(String value) {
    this.inputText.Text = value;
  }

  public void AttachPresenter<TView>(PresenterBase<TView> manager) where TView : Control, IView {
    this.manager = (Object)manager as MainPresenter;
    if (this.manager == null) {
      throw new ArgumentException();
    }
    this.manager.RegisterAction(this.questionLink, new CommandHandler(this.manager.ShowHelp));
    this.manager.RegisterAction(this.okButton, new CommandHandler(this.manager.TestConnection));
    this.manager.RegisterAction(this.forwardButton, new CommandHandler(this.manager.ValidateAndSave));
  }

  public Boolean GetDialEnabled() {
    return this.okButton.Enabled;
  }
  public void SetDialEnabled(Boolean value) {
    this.okButton.Enabled = value;
  }
  public System.Drawing.Image GetLogo() {
    return this.messagePicture.Image;
  }
  public void SetLogo(System.Drawing.Image value) {
    this.messagePicture.Image = value;
  }
  public String GetMessage() {
    return this.messageLabel.Text;
  }
  public void SetMessage(String value) {
    this.messageLabel.Text = value;
  }
  public Boolean GetCancelVisible() {
    return this.forwardButton.Visible;
  }
  public void SetCancelVisible(Boolean value) {
    this.forwardButton.Visible = value;
  }
}
