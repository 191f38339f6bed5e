using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using AutoDialer.UI;

internal sealed class MessageDialog : Form, IView
{
    private MessageDialogPresenter m_Presenter;
    private System.ComponentModel.IContainer components = null;

    public MessageDialog()
    {
        this.InitializeComponent();
    }

    public void AttachPresenter<TView>(PresenterBase<TView> presenter) where TView : Control, IView
    {
        m_Presenter = (presenter as MessageDialogPresenter);
        if (m_Presenter == null)
        {
            throw new ArgumentException();
        }

        m_Presenter.RegisterAction(m_dismissButton, new CommandHandler(m_Presenter.ToggleDetails));
        m_Presenter.RegisterAction(m_copyButton, new CommandHandler(m_Presenter.SendReport));
        m_Presenter.RegisterAction(m_websiteLink, new CommandHandler(m_Presenter.OpenHomepage));
        m_Presenter.RegisterAction(m_upgradeLink, new CommandHandler(m_Presenter.OpenSupportPage));
    }

    public string GetMessage()
    {
        return m_message.Text;
    }

    public void SetMessage(string value)
    {
        m_message.Text = value;
    }

    public string GetDetail()
    {
        return m_reference.Text;
    }

    public void SetDetail(string value)
    {
        m_reference.Text = value;
    }
    
    public string GetDetailsText()
    {
        return m_exception.Text;
    }

    public void SetDetailsText(string value)
    {
        m_exception.Text = value;
    }

    public bool IsDetailsVisible()
    {
        return m_detailsPanel.Visible;
    }

    public void SetDetailsVisible(bool value)
    {
        m_detailsPanel.Visible = value;
    }

    public Image GetIcon()
    {
        return (m_errorPicture.Image);
    }

    public void SetIcon(Image value)
    {
        m_errorPicture.Image = value;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialog));
        this.m_message = new System.Windows.Forms.Label();
        this.m_detailsButton = new System.Windows.Forms.Button();
        this.m_copyButton = new System.Windows.Forms.Button();
        this.m_reference = new System.Windows.Forms.Label();
        this.m_errorPicture = new System.Windows.Forms.PictureBox();
        this.m_dismissButton = new System.Windows.Forms.Button();
        this.m_pnlButtons = new System.Windows.Forms.Panel();
        this.m_pnlTop = new System.Windows.Forms.Panel();
        this.m_errorMsgLabel = new System.Windows.Forms.Label();
        this.m_pnlButtomLeft = new System.Windows.Forms.Panel();
        this.m_pnlBottom = new System.Windows.Forms.Panel();
        this.mm_bottomLine = new System.Windows.Forms.Label();
        this.m_websiteLink = new System.Windows.Forms.LinkLabel();
        this.m_upgradeLink = new System.Windows.Forms.LinkLabel();
        this.m_detailsPanel = new System.Windows.Forms.Panel();
        this.m_hotSupportLabel = new System.Windows.Forms.Label();
        this.m_exception = new System.Windows.Forms.TextBox();
        ((System.ComponentModel.ISupportInitialize)(this.m_errorPicture)).BeginInit();
        this.m_pnlButtons.SuspendLayout();
        this.m_pnlTop.SuspendLayout();
        this.m_pnlButtomLeft.SuspendLayout();
        this.m_detailsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_message
        // 
        resources.ApplyResources(this.m_message, "m_message");
        this.m_message.AutoEllipsis = true;
        this.m_message.Name = "m_message";
        // 
        // m_detailsButton
        // 
        resources.ApplyResources(this.m_detailsButton, "m_detailsButton");
        this.m_detailsButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_detailsButton.Name = "m_detailsButton";
        this.m_detailsButton.UseVisualStyleBackColor = true;
        // 
        // m_copyButton
        // 
        resources.ApplyResources(this.m_copyButton, "m_copyButton");
        this.m_copyButton.Name = "m_copyButton";
        this.m_copyButton.UseVisualStyleBackColor = true;
        // 
        // m_reference
        // 
        resources.ApplyResources(this.m_reference, "m_reference");
        this.m_reference.AutoEllipsis = true;
        this.m_reference.Name = "m_reference";
        // 
        // m_errorPicture
        // 
        resources.ApplyResources(this.m_errorPicture, "m_errorPicture");
        this.m_errorPicture.Name = "m_errorPicture";
        this.m_errorPicture.TabStop = false;
        // 
        // m_dismissButton
        // 
        resources.ApplyResources(this.m_dismissButton, "m_dismissButton");
        this.m_dismissButton.Name = "m_dismissButton";
        this.m_dismissButton.UseVisualStyleBackColor = true;
        // 
        // m_pnlButtons
        // 
        resources.ApplyResources(this.m_pnlButtons, "m_pnlButtons");
        this.m_pnlButtons.Controls.Add(this.m_pnlTop);
        this.m_pnlButtons.Controls.Add(this.m_dismissButton);
        this.m_pnlButtons.Controls.Add(this.m_reference);
        this.m_pnlButtons.Name = "m_pnlButtons";
        // 
        // m_pnlTop
        // 
        resources.ApplyResources(this.m_pnlTop, "m_pnlTop");
        this.m_pnlTop.BackColor = System.Drawing.Color.White;
        this.m_pnlTop.Controls.Add(this.m_errorMsgLabel);
        this.m_pnlTop.Controls.Add(this.m_errorPicture);
        this.m_pnlTop.Controls.Add(this.m_message);
        this.m_pnlTop.Name = "m_pnlTop";
        // 
        // m_errorMsgLabel
        // 
        resources.ApplyResources(this.m_errorMsgLabel, "m_errorMsgLabel");
        this.m_errorMsgLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.m_errorMsgLabel.Name = "m_errorMsgLabel";
        // 
        // m_pnlButtomLeft
        // 
        resources.ApplyResources(this.m_pnlButtomLeft, "m_pnlButtomLeft");
        this.m_pnlButtomLeft.Controls.Add(this.m_pnlBottom);
        this.m_pnlButtomLeft.Controls.Add(this.mm_bottomLine);
        this.m_pnlButtomLeft.Controls.Add(this.m_upgradeLink);
        this.m_pnlButtomLeft.Controls.Add(this.m_detailsButton);
        this.m_pnlButtomLeft.Controls.Add(this.m_copyButton);
        this.m_pnlButtomLeft.Controls.Add(this.m_websiteLink);
        this.m_pnlButtomLeft.Name = "m_pnlButtomLeft";
        // 
        // m_pnlBottom
        // 
        resources.ApplyResources(this.m_pnlBottom, "m_pnlBottom");
        this.m_pnlBottom.BackColor = System.Drawing.Color.Blue;
        this.m_pnlBottom.Name = "m_pnlBottom";
        // 
        // mm_bottomLine
        // 
        resources.ApplyResources(this.mm_bottomLine, "mm_bottomLine");
        this.mm_bottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.mm_bottomLine.Name = "mm_bottomLine";
        // 
        // m_websiteLink
        // 
        resources.ApplyResources(this.m_websiteLink, "m_websiteLink");
        this.m_websiteLink.LinkColor = System.Drawing.Color.Blue;
        this.m_websiteLink.Name = "m_websiteLink";
        this.m_websiteLink.TabStop = true;
        // 
        // m_upgradeLink
        // 
        resources.ApplyResources(this.m_upgradeLink, "m_upgradeLink");
        this.m_upgradeLink.LinkColor = System.Drawing.Color.Blue;
        this.m_upgradeLink.Name = "m_upgradeLink";
        this.m_upgradeLink.TabStop = true;
        // 
        // m_detailsPanel
        // 
        resources.ApplyResources(this.m_detailsPanel, "m_detailsPanel");
        this.m_detailsPanel.Controls.Add(this.m_hotSupportLabel);
        this.m_detailsPanel.Controls.Add(this.m_exception);
        this.m_detailsPanel.Name = "m_detailsPanel";
        // 
        // m_hotSupportLabel
        // 
        resources.ApplyResources(this.m_hotSupportLabel, "m_hotSupportLabel");
        this.m_hotSupportLabel.Name = "m_hotSupportLabel";
        // 
        // m_exception
        // 
        resources.ApplyResources(this.m_exception, "m_exception");
        this.m_exception.Name = "m_exception";
        // 
        // MessageForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_detailsButton;
        this.Controls.Add(this.m_pnlButtomLeft);
        this.Controls.Add(this.m_detailsPanel);
        this.Controls.Add(this.m_pnlButtons);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MessageForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        ((System.ComponentModel.ISupportInitialize)(this.m_errorPicture)).EndInit();
        this.m_pnlButtons.ResumeLayout(false);
        this.m_pnlTop.ResumeLayout(false);
        this.m_pnlButtomLeft.ResumeLayout(false);
        this.m_pnlButtomLeft.PerformLayout();
        this.m_detailsPanel.ResumeLayout(false);
        this.m_detailsPanel.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion
    private System.Windows.Forms.Label m_message;
    private System.Windows.Forms.Button m_detailsButton;
    private System.Windows.Forms.Button m_copyButton;
    private System.Windows.Forms.Label m_reference;
    private System.Windows.Forms.PictureBox m_errorPicture;
    private System.Windows.Forms.Button m_dismissButton;
    private System.Windows.Forms.Panel m_pnlButtons;
    private System.Windows.Forms.Panel m_pnlTop;
    private System.Windows.Forms.Label m_errorMsgLabel;
    private System.Windows.Forms.Panel m_pnlButtomLeft;
    private System.Windows.Forms.Panel m_detailsPanel;
    private System.Windows.Forms.TextBox m_exception;
    private System.Windows.Forms.LinkLabel m_upgradeLink;
    private System.Windows.Forms.LinkLabel m_websiteLink;
    private System.Windows.Forms.Label mm_bottomLine;
    private System.Windows.Forms.Panel m_pnlBottom;
    private System.Windows.Forms.Label m_hotSupportLabel;
}


internal sealed class MessageDialogPresenter : PresenterBase<MessageDialog>
{
    private MessageKind m_type = MessageKind.Error;

    private MessageDialogPresenter()
    {
        SetView(new MessageDialog());
    }

    private static MessageDialogPresenter Instance = new MessageDialogPresenter();

    public static void Show(MessageKind type, string message, IWin32Window owner)
    {
        if (type == MessageKind.Error)
        {
            Instance.GetView().SetMessage(UiResources.TextResource058());
            Instance.GetView().SetDetail(UiResources.TextResource059());
            Instance.GetView().SetIcon(SystemIcons.Error.ToBitmap());
            Instance.GetView().SetDetailsVisible(false);
            Instance.GetView().ShowInTaskbar = true;
        }
        else
        {
            Instance.GetView().SetMessage(UiResources.TextResource048());
            Instance.GetView().SetDetail(UiResources.TextResource050());
            Instance.GetView().SetIcon(SystemIcons.Information.ToBitmap());
            Instance.GetView().SetDetailsVisible(true);
            Instance.GetView().ShowInTaskbar = false;
        }

        Instance.m_type = type;
        Instance.GetView().SetDetailsText(message);
        Instance.GetView().ShowDialog(owner);
    }

    public static MessageDialogPresenter GetInstance()
    {
        return Instance;
    }
    
    public void OpenHomepage()
    {
        Process.Start(UiResources.TextResource045());
    }
    
    public void OpenContactPage()
    {
        Process.Start(UiResources.TextResource103());
    }

    public void OpenSupportPage()
    {
        Process.Start(UiResources.TextResource051());
    }

    public void OpenForumPage()
    {
        Process.Start(UiResources.TextResource008());
    }

    public void ToggleDetails()
    {
        this.GetView().SetDetailsVisible(!this.GetView().IsDetailsVisible());
    }

    public void SendReport()
    {
        Cursor original = AppBootstrap.MainForm().Cursor;
        AppBootstrap.MainForm().Cursor = Cursors.WaitCursor;
        AppBootstrap.MainForm().Update();
        try
        {
            AutoDialer.LogService.ProductsLog log = new AutoDialer.LogService.ProductsLog();
            try
            {
                log.Url = "http://lorrinor.com/d5s1/logws/productslog.asmx";
                log.AddRecord("83f581a5-8104-44ee-aeca-ac8593fb6711",
                    m_type == MessageKind.Error ? UiResources.TextResource095() :
                    UiResources.TextResource049(), this.GetView().GetDetailsText());
            }
            finally
            {
                log.Dispose();
            }
        }
        finally
        {
            AppBootstrap.MainForm().Cursor = original;
            this.GetView().Close();
        }
    }
}
