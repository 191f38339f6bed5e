#region Using Directives
using System;
#if ADU_THREAD_STATIC_SINGLETON
using System.Runtime.CompilerServices;
#endif
using Microsoft.Win32;


using System.ComponentModel;
using System.Windows.Forms;
#endregion
  #region Class .MainForm
  internal sealed class MainForm : System.Windows.Forms.Form, AutoDialer.UI.IView {
    #region ---------Fields
    private ShellPresenter _presenter;
    private System.ComponentModel.IContainer _components;
    private System.Windows.Forms.Panel _plContent;
    private System.Windows.Forms.Panel _plCommands;
    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnDone;
    private System.Windows.Forms.Panel _plHeader;
    private System.Windows.Forms.PictureBox _piLogo;
    private TransparentLabel _lblHeader;
    private TransparentLabel _lblContent;
    private System.Windows.Forms.Panel _pnLabelUnderLine;
    private System.Windows.Forms.LinkLabel _lnkValues;
    private System.Windows.Forms.LinkLabel _lnkDefault;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel _plBottomBorder;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel2;
    #endregion
    #region Constructors
    public MainForm() {
      InitializeComponent();
    }
    #endregion
    #region Overriden Methods
    public void AttachPresenter<TView>(PresenterBase<TView> presenter)
        where TView : Control, AutoDialer.UI.IView {
      this._presenter = presenter as ShellPresenter;

      //Validate the generic type of presenter is valid
      //for this particular interface implementation.
      if(this._presenter == null) {
        throw new ArgumentException();
      }

      this._presenter.RegisterAction(this._btnDone, new CommandHandler(_presenter.OnNextClick));
      this._presenter.RegisterAction(this._btnCancel, new CommandHandler(_presenter.OnBackClick));
      this._presenter.RegisterAction(this._lblHeader, new CommandHandler(MessageDialogPresenter.GetInstance().OpenForumPage));
      this._presenter.RegisterAction(this._lblContent, new CommandHandler(_presenter.OnAboutClick));
      this._presenter.RegisterAction(this._lnkValues, new CommandHandler(_presenter.OnHelpClick));
      this._presenter.RegisterAction(this._lnkDefault, new CommandHandler(_presenter.OnDialerRequested));
    }
    #endregion
    #region Interface ----IUserInterfaceWindow Members
    //Declare the UI  interface methods.

    public bool IsNextPanelVisible() {
      return this.panel3.Visible;
    }
    public void SetNextPanelVisible(bool value) {
      this.panel3.Visible = value;
    }
    public bool IsNextButtonEnabled() {
      return this._btnDone.Enabled;
    }
    public void SetNextButtonEnabled(bool value) {
      this._btnDone.Enabled = value;
    }
    public bool IsBackButtonEnabled() {
      return this._btnCancel.Enabled;
    }
    public void SetBackButtonEnabled(bool value) {
      this._btnCancel.Enabled = value;
    }

    //Implementation
    public BaseView GetCurrentPageView() {
      return (BaseView)this._plContent.Controls[0];
    }
    public string GetTitle() {
      return this.Text;
    }
    public void SetTitle(string value) {
      this.Text = value;
    }
    public Control GetContentPanel() {
      return this._plContent;
    }

    public bool IsLinksVisible() {
      return this._lnkValues.Visible && this._pnLabelUnderLine.Visible;
    }
    public void SetLinksVisible(bool value) {
      this._lnkValues.Visible = this._pnLabelUnderLine.Visible = value;
    }
    #endregion
    #region Protected and Private Methods
    protected override void OnClosing(CancelEventArgs e) {
      try {
        SipStack sipStack = AppContext2.GetDialer().GetSipStack();
        if(sipStack != null) {
          if(sipStack.Media != null) {
            sipStack.Media.Clear();
          }
        }

      } catch {
      }

      base.OnClosing(e);
    }

    protected override void WndProc(ref Message m) {
      base.WndProc(ref m);
      if(m.Msg == WinMessages.NcHitTest()) {
        m.Result = new IntPtr(WinMessages.NcHitTest());
        return;
      }
    }
    protected override void Dispose(bool disposing) {
      if(disposing && this._components != null) {
        this._components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this._plContent = new System.Windows.Forms.Panel();
      this._plCommands = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this._btnCancel = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this._btnDone = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this._plBottomBorder = new System.Windows.Forms.Panel();
      this._pnLabelUnderLine = new System.Windows.Forms.Panel();
      this._lnkValues = new System.Windows.Forms.LinkLabel();
      this._lnkDefault = new System.Windows.Forms.LinkLabel();
      this._piLogo = new System.Windows.Forms.PictureBox();
      this._plHeader = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this._lblContent = new TransparentLabel();
      this._lblHeader = new TransparentLabel();
      this._plCommands.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._piLogo)).BeginInit();
      this._plHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // _plContent
      // 
      resources.ApplyResources(this._plContent, "_plContent");
      this._plContent.Name = "_plContent";
      // 
      // _plCommands
      // 
      resources.ApplyResources(this._plCommands, "_plCommands");
      this._plCommands.BackColor = System.Drawing.SystemColors.Control;
      this._plCommands.Controls.Add(this.panel4);
      this._plCommands.Controls.Add(this.panel3);
      this._plCommands.Controls.Add(this.panel2);
      this._plCommands.Controls.Add(this._plBottomBorder);
      this._plCommands.Controls.Add(this._pnLabelUnderLine);
      this._plCommands.Controls.Add(this._lnkValues);
      this._plCommands.Controls.Add(this._lnkDefault);
      this._plCommands.Name = "_plCommands";
      // 
      // panel4
      // 
      resources.ApplyResources(this.panel4, "panel4");
      this.panel4.Controls.Add(this._btnCancel);
      this.panel4.Name = "panel4";
      // 
      // _btnCancel
      // 
      resources.ApplyResources(this._btnCancel, "_btnCancel");
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.UseVisualStyleBackColor = true;
      // 
      // panel3
      // 
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Controls.Add(this._btnDone);
      this.panel3.Name = "panel3";
      // 
      // _btnDone
      // 
      resources.ApplyResources(this._btnDone, "_btnDone");
      this._btnDone.Name = "_btnDone";
      this._btnDone.UseVisualStyleBackColor = true;
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // _plBottomBorder
      // 
      resources.ApplyResources(this._plBottomBorder, "_plBottomBorder");
      this._plBottomBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(160)))), ((int)(((byte)(196)))));
      this._plBottomBorder.Name = "_plBottomBorder";
      // 
      // _pnLabelUnderLine
      // 
      resources.ApplyResources(this._pnLabelUnderLine, "_pnLabelUnderLine");
      this._pnLabelUnderLine.BackColor = System.Drawing.Color.Blue;
      this._pnLabelUnderLine.Name = "_pnLabelUnderLine";
      // 
      // _lnkValues
      // 
      resources.ApplyResources(this._lnkValues, "_lnkValues");
      this._lnkValues.LinkColor = System.Drawing.Color.Blue;
      this._lnkValues.Name = "_lnkValues";
      this._lnkValues.TabStop = true;
      // 
      // _lnkDefault
      // 
      resources.ApplyResources(this._lnkDefault, "_lnkDefault");
      this._lnkDefault.LinkColor = System.Drawing.Color.Blue;
      this._lnkDefault.Name = "_lnkDefault";
      this._lnkDefault.TabStop = true;
      // 
      // _piLogo
      // 
      resources.ApplyResources(this._piLogo, "_piLogo");
      this._piLogo.Image = UiResources.ImageResource004();
      this._piLogo.Name = "_piLogo";
      this._piLogo.TabStop = false;
      // 
      // _plHeader
      // 
      resources.ApplyResources(this._plHeader, "_plHeader");
      this._plHeader.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
      this._plHeader.Controls.Add(this.panel1);
      this._plHeader.Controls.Add(this._lblContent);
      this._plHeader.Controls.Add(this._lblHeader);
      this._plHeader.Controls.Add(this._piLogo);
      this._plHeader.Name = "_plHeader";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Name = "panel1";
      // 
      // _lblContent
      // 
      resources.ApplyResources(this._lblContent, "_lblContent");
      this._lblContent.BackColor = System.Drawing.Color.White;
      this._lblContent.Cursor = System.Windows.Forms.Cursors.Hand;
      this._lblContent.ForeColor = System.Drawing.Color.White;
      this._lblContent.Name = "_lblContent";
      this._lblContent.SetWatchedControl(null);
      // 
      // _lblHeader
      // 
      resources.ApplyResources(this._lblHeader, "_lblHeader");
      this._lblHeader.BackColor = System.Drawing.Color.White;
      this._lblHeader.Cursor = System.Windows.Forms.Cursors.Hand;
      this._lblHeader.ForeColor = System.Drawing.Color.White;
      this._lblHeader.Name = "_lblHeader";
      this._lblHeader.SetWatchedControl(null);
      // 
      // MainForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._plContent);
      this.Controls.Add(this._plCommands);
      this.Controls.Add(this._plHeader);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "DtmfEditor_UserInterfaceForm";
      this.ShowIcon = false;
      this._plCommands.ResumeLayout(false);
      this._plCommands.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._piLogo)).EndInit();
      this._plHeader.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    }
  #endregion
