using System;
using System.Windows.Forms;
using System.Reflection;

internal sealed class AboutDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    public AboutDialog()
    {
        this.InitializeComponent();

        m_version.Text = AppBootstrap.BuildVersionString();
        m_website.Text = UiResources.TextResource103();
        m_websiteLink.Text = UiResources.TextResource045();

        MessageDialogPresenter.GetInstance().RegisterAction(m_websiteLink, new CommandHandler(MessageDialogPresenter.GetInstance().OpenHomepage));
        MessageDialogPresenter.GetInstance().RegisterAction(m_website, new CommandHandler(MessageDialogPresenter.GetInstance().OpenContactPage));
        MessageDialogPresenter.GetInstance().RegisterAction(m_upgradeLink, new CommandHandler(MessageDialogPresenter.GetInstance().OpenSupportPage));
    }

    private string GetAssemblyCopyright()
    {
        object[] attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

        if (attr.Length == 0)
        {
            return String.Empty;
        }

        return ((AssemblyCopyrightAttribute)attr[0]).Copyright;
    }

    private void OnFeedbackLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        this.Hide();
        this.Close();

        MessageDialogPresenter.Show(MessageKind.Unknown, String.Empty, AppBootstrap.MainForm());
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
        this.m_okButton = new System.Windows.Forms.Button();
        this.m_hotSupportLabel = new System.Windows.Forms.Label();
        this.m_website = new System.Windows.Forms.LinkLabel();
        this.m_pnlButtons = new System.Windows.Forms.Panel();
        this.m_copyright = new System.Windows.Forms.Label();
        this.m_version = new System.Windows.Forms.Label();
        this.m_websiteLink = new System.Windows.Forms.LinkLabel();
        this.m_upgradeLink = new System.Windows.Forms.LinkLabel();
        this.mm_privacyLink = new System.Windows.Forms.LinkLabel();
        this.m_pnlButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_okButton
        // 
        resources.ApplyResources(this.m_okButton, "m_okButton");
        this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.m_okButton.Name = "m_okButton";
        this.m_okButton.UseVisualStyleBackColor = true;
        // 
        // m_hotSupportLabel
        // 
        resources.ApplyResources(this.m_hotSupportLabel, "m_hotSupportLabel");
        this.m_hotSupportLabel.Name = "m_hotSupportLabel";
        // 
        // m_website
        // 
        resources.ApplyResources(this.m_website, "m_website");
        this.m_website.Name = "m_website";
        this.m_website.TabStop = true;
        // 
        // m_pnlButtons
        // 
        resources.ApplyResources(this.m_pnlButtons, "m_pnlButtons");
        this.m_pnlButtons.Controls.Add(this.m_copyright);
        this.m_pnlButtons.Controls.Add(this.m_okButton);
        this.m_pnlButtons.Name = "m_pnlButtons";
        // 
        // m_copyright
        // 
        resources.ApplyResources(this.m_copyright, "m_copyright");
        this.m_copyright.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.m_copyright.Name = "m_copyright";
        // 
        // m_version
        // 
        resources.ApplyResources(this.m_version, "m_version");
        this.m_version.Name = "m_version";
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
        // mm_privacyLink
        // 
        resources.ApplyResources(this.mm_privacyLink, "mm_privacyLink");
        this.mm_privacyLink.LinkColor = System.Drawing.Color.Blue;
        this.mm_privacyLink.Name = "mm_privacyLink";
        this.mm_privacyLink.TabStop = true;
        this.mm_privacyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnFeedbackLinkClicked);
        // 
        // AboutForm
        // 
        this.AcceptButton = this.m_okButton;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.m_websiteLink);
        this.Controls.Add(this.mm_privacyLink);
        this.Controls.Add(this.m_upgradeLink);
        this.Controls.Add(this.m_pnlButtons);
        this.Controls.Add(this.m_website);
        this.Controls.Add(this.m_hotSupportLabel);
        this.Controls.Add(this.m_version);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.m_pnlButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    private System.Windows.Forms.Button m_okButton;
    private System.Windows.Forms.Label m_hotSupportLabel;
    private System.Windows.Forms.LinkLabel m_website;
    private System.Windows.Forms.Panel m_pnlButtons;
    private System.Windows.Forms.Label m_copyright;
    private System.Windows.Forms.Label m_version;
    private System.Windows.Forms.LinkLabel m_websiteLink;
    private System.Windows.Forms.LinkLabel m_upgradeLink;
    private System.Windows.Forms.LinkLabel mm_privacyLink;
}
