using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorriNor.Library.Helpers;
using AutoDialer.UI;

//==========================================================================
internal sealed class PhoneSettingsPanel : BaseView
{
    private IContainer components;
    private Label m_PhoneLabel;
    private Label m_PhoneHintLabel;
    private TextBox m_PhoneBox;
    private Panel m_HeaderPanel;
    private PictureBox m_HeaderPicture;
    private Label m_HeaderTitleLabel;
    private Label m_HeaderDescriptionLabel;
    private Panel m_HeaderLine;
    private Button m_BrowseButton;
    private Label m_RetryLabel;
    private Label m_RetryUnitLabel;
    private NumericUpDown m_RetryBox;
    private CheckBox m_RecordCallCheckBox;
    private Label m_OptionsLabel;
    private Panel m_OptionsPanel;
    private Panel m_DialPanel;
    private CheckBox m_DialCheckBox;
    private CheckBox m_HangUpCheckBox;
    private Panel m_VoicePanel;
    private CheckBox m_VoiceCheckBox;
    private Label m_VoiceLabel;
    private ComboBox m_VoiceCombo;
    private LinkLabel m_TestLink;

    //======================================================================
    public PhoneSettingsPanel()
    {
        InitializeComponent();
        m_PhoneBox.TextChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_RetryBox.ValueChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_DialCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_HangUpCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_VoiceCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
    }

    //======================================================================
    public string GetRecordFolder()
    {
        return m_PhoneBox.Text;
    }

    //======================================================================
    public void SetRecordFolder(string value)
    {
        m_PhoneBox.Text = value;
    }

    //======================================================================
    public int GetAttemptCount()
    {
        return (int)m_RetryBox.Value;
    }

    //======================================================================
    public void SetAttemptCount(int value)
    {
        m_RetryBox.Value = value;
    }

    //======================================================================
    public void SetAttemptRange(int min, int max, int value)
    {
        UIHelper.SetRange(m_RetryBox, min, max, value);
    }

    //======================================================================
    public void AddKeys(string[] keys)
    {
        m_VoiceCombo.Items.AddRange(keys ?? new string[] { });
    }

    //======================================================================
    public bool GetRecordCallChecked()
    {
        return m_RecordCallCheckBox.Checked;
    }

    //======================================================================
    public void SetRecordCallChecked(bool value)
    {
        m_RecordCallCheckBox.Checked = value;
    }

    //======================================================================
    public bool IsOptionsEnabled()
    {
        return m_OptionsPanel.Enabled;
    }

    //======================================================================
    public void SetOptionsEnabled(bool value)
    {
        m_OptionsPanel.Enabled = value;
    }

    //======================================================================
    public bool IsSaveCallsPanelEnabled()
    {
        return m_DialPanel.Enabled;
    }

    //======================================================================
    public void SetSaveCallsPanelEnabled(bool value)
    {
        m_DialPanel.Enabled = value;
    }

    //======================================================================
    public bool IsKeyPanelEnabled()
    {
        return m_VoicePanel.Enabled;
    }

    //======================================================================
    public void SetKeyPanelEnabled(bool value)
    {
        m_VoicePanel.Enabled = value;
    }

    //======================================================================
    public bool IsTestLinkEnabled()
    {
        return m_TestLink.Enabled;
    }

    //======================================================================
    public void SetTestLinkEnabled(bool value)
    {
        m_TestLink.Enabled = value;
    }

    //======================================================================
    public string GetSelectedKey()
    {
        return m_VoiceCombo.Text;
    }

    //======================================================================
    public void SetSelectedKey(string value)
    {
        m_VoiceCombo.Text = value;
    }

    //======================================================================
    public bool GetConfirmationKeyChecked()
    {
        return m_HangUpCheckBox.Checked;
    }

    //======================================================================
    public void SetConfirmationKeyChecked(bool value)
    {
        m_HangUpCheckBox.Checked = value;
    }

    //======================================================================
    public bool GetSaveCallsChecked()
    {
        return m_DialCheckBox.Checked;
    }

    //======================================================================
    public void SetSaveCallsChecked(bool value)
    {
        m_DialCheckBox.Checked = value;
    }

    //======================================================================
    public bool GetHangUpOnKeyChecked()
    {
        return m_VoiceCheckBox.Checked;
    }

    //======================================================================
    public void SetHangUpOnKeyChecked(bool value)
    {
        m_VoiceCheckBox.Checked = value;
    }
    //======================================================================
    public string GetFolderError()
    {
        return errorProvider.GetError(m_PhoneBox);
    }

    //======================================================================
    public void SetFolderError(string error)
    {
        errorProvider.SetError(m_PhoneBox, error);
    }

    //======================================================================
    public override void AttachPresenter<TView>(PresenterBase<TView> presenter)
    {
        base.AttachPresenter(presenter);

        var page = (StorageSettingsPage)GetPresenter();
        page.RegisterAction(m_BrowseButton, page.BrowseForFolder);
        page.RegisterAction(m_TestLink, page.ShowDialerSettings);
    }

    //======================================================================
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //======================================================================
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PhoneSettingsPanel));
        this.m_PhoneLabel = new Label();
        this.m_PhoneHintLabel = new Label();
        this.m_PhoneBox = new TextBox();
        this.m_HeaderPanel = new Panel();
        this.m_HeaderLine = new Panel();
        this.m_HeaderPicture = new PictureBox();
        this.m_HeaderTitleLabel = new Label();
        this.m_HeaderDescriptionLabel = new Label();
        this.m_BrowseButton = new Button();
        this.m_RetryLabel = new Label();
        this.m_RetryUnitLabel = new Label();
        this.m_RetryBox = new NumericUpDown();
        this.m_RecordCallCheckBox = new CheckBox();
        this.m_OptionsLabel = new Label();
        this.m_OptionsPanel = new Panel();
        this.m_TestLink = new LinkLabel();
        this.m_VoicePanel = new Panel();
        this.m_VoiceLabel = new Label();
        this.m_VoiceCombo = new ComboBox();
        this.m_VoiceCheckBox = new CheckBox();
        this.m_HangUpCheckBox = new CheckBox();
        this.m_DialPanel = new Panel();
        this.m_DialCheckBox = new CheckBox();
        ((ISupportInitialize)(this.errorProvider)).BeginInit();
        this.m_HeaderPanel.SuspendLayout();
        ((ISupportInitialize)(this.m_HeaderPicture)).BeginInit();
        ((ISupportInitialize)(this.m_RetryBox)).BeginInit();
        this.m_OptionsPanel.SuspendLayout();
        this.m_VoicePanel.SuspendLayout();
        this.m_DialPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_PhoneLabel
        // 
        resources.ApplyResources(this.m_PhoneLabel, ResourceKeys.Get(2018011213));
        this.m_PhoneLabel.Name = ResourceKeys.Get(2018011213);
        // 
        // m_PhoneHintLabel
        // 
        resources.ApplyResources(this.m_PhoneHintLabel, ResourceKeys.Get(2018011262));
        this.m_PhoneHintLabel.Name = ResourceKeys.Get(2018011262);
        // 
        // m_PhoneBox
        // 
        resources.ApplyResources(this.m_PhoneBox, ResourceKeys.Get(2018011164));
        this.m_PhoneBox.Name = ResourceKeys.Get(2018011164);
        // 
        // m_HeaderPanel
        // 
        this.m_HeaderPanel.BackColor = Color.White;
        this.m_HeaderPanel.Controls.Add(this.m_HeaderLine);
        this.m_HeaderPanel.Controls.Add(this.m_HeaderPicture);
        this.m_HeaderPanel.Controls.Add(this.m_HeaderTitleLabel);
        this.m_HeaderPanel.Controls.Add(this.m_HeaderDescriptionLabel);
        resources.ApplyResources(this.m_HeaderPanel, ResourceKeys.Get(2018016794));
        this.m_HeaderPanel.Name = ResourceKeys.Get(2018016794);
        // 
        // m_HeaderLine
        // 
        this.m_HeaderLine.BackColor = Color.FromArgb(147, 160, 196);
        resources.ApplyResources(this.m_HeaderLine, ResourceKeys.Get(2018017266));
        this.m_HeaderLine.Name = ResourceKeys.Get(2018017266);
        // 
        // m_HeaderPicture
        // 
        this.m_HeaderPicture.Image = UiResources.ImageResource005();
        resources.ApplyResources(this.m_HeaderPicture, ResourceKeys.Get(2018004956));
        this.m_HeaderPicture.Name = ResourceKeys.Get(2018004956);
        this.m_HeaderPicture.TabStop = false;
        // 
        // m_HeaderTitleLabel
        // 
        resources.ApplyResources(this.m_HeaderTitleLabel, ResourceKeys.Get(2018009269));
        this.m_HeaderTitleLabel.Name = ResourceKeys.Get(2018009269);
        // 
        // m_HeaderDescriptionLabel
        // 
        resources.ApplyResources(this.m_HeaderDescriptionLabel, ResourceKeys.Get(2018009105));
        this.m_HeaderDescriptionLabel.Name = ResourceKeys.Get(2018009105);
        // 
        // m_BrowseButton
        // 
        this.m_BrowseButton.BackColor = SystemColors.Control;
        resources.ApplyResources(this.m_BrowseButton, ResourceKeys.Get(2018011193));
        this.m_BrowseButton.Name = ResourceKeys.Get(2018011193);
        this.m_BrowseButton.UseVisualStyleBackColor = false;
        // 
        // m_RetryLabel
        // 
        resources.ApplyResources(this.m_RetryLabel, ResourceKeys.Get(2018011603));
        this.m_RetryLabel.Name = ResourceKeys.Get(2018011603);
        // 
        // m_RetryUnitLabel
        // 
        resources.ApplyResources(this.m_RetryUnitLabel, ResourceKeys.Get(2018014065));
        this.m_RetryUnitLabel.Name = ResourceKeys.Get(2018014065);
        // 
        // m_RetryBox
        // 
        this.m_RetryBox.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        resources.ApplyResources(this.m_RetryBox, ResourceKeys.Get(2018011585));
        this.m_RetryBox.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        this.m_RetryBox.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.m_RetryBox.Name = ResourceKeys.Get(2018011585);
        this.m_RetryBox.Value = new decimal(new int[] { 30, 0, 0, 0 });
        // 
        // m_RecordCallCheckBox
        // 
        resources.ApplyResources(this.m_RecordCallCheckBox, ResourceKeys.Get(2018011646));
        this.m_RecordCallCheckBox.Name = ResourceKeys.Get(2018011646);
        this.m_RecordCallCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_OptionsLabel
        // 
        resources.ApplyResources(this.m_OptionsLabel, ResourceKeys.Get(2018011538));
        this.m_OptionsLabel.Name = ResourceKeys.Get(2018011538);
        // 
        // m_OptionsPanel
        // 
        this.m_OptionsPanel.Controls.Add(this.m_TestLink);
        this.m_OptionsPanel.Controls.Add(this.m_VoicePanel);
        this.m_OptionsPanel.Controls.Add(this.m_HangUpCheckBox);
        this.m_OptionsPanel.Controls.Add(this.m_DialPanel);
        this.m_OptionsPanel.Controls.Add(this.m_DialCheckBox);
        resources.ApplyResources(this.m_OptionsPanel, ResourceKeys.Get(2018011520));
        this.m_OptionsPanel.Name = ResourceKeys.Get(2018011520);
        // 
        // m_TestLink
        // 
        resources.ApplyResources(this.m_TestLink, ResourceKeys.Get(2018011575));
        this.m_TestLink.Name = ResourceKeys.Get(2018011575);
        this.m_TestLink.TabStop = true;
        // 
        // m_VoicePanel
        // 
        this.m_VoicePanel.Controls.Add(this.m_VoiceLabel);
        this.m_VoicePanel.Controls.Add(this.m_VoiceCombo);
        this.m_VoicePanel.Controls.Add(this.m_VoiceCheckBox);
        resources.ApplyResources(this.m_VoicePanel, ResourceKeys.Get(2018011474));
        this.m_VoicePanel.Name = ResourceKeys.Get(2018011474);
        // 
        // m_VoiceLabel
        // 
        resources.ApplyResources(this.m_VoiceLabel, ResourceKeys.Get(2018013749));
        this.m_VoiceLabel.Name = ResourceKeys.Get(2018013749);
        // 
        // m_VoiceCombo
        // 
        this.m_VoiceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_VoiceCombo.FormattingEnabled = true;
        resources.ApplyResources(this.m_VoiceCombo, ResourceKeys.Get(2018011461));
        this.m_VoiceCombo.Name = ResourceKeys.Get(2018011461);
        // 
        // m_VoiceCheckBox
        // 
        resources.ApplyResources(this.m_VoiceCheckBox, ResourceKeys.Get(2018011508));
        this.m_VoiceCheckBox.Name = ResourceKeys.Get(2018011508);
        this.m_VoiceCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_HangUpCheckBox
        // 
        resources.ApplyResources(this.m_HangUpCheckBox, ResourceKeys.Get(2018011497));
        this.m_HangUpCheckBox.Name = ResourceKeys.Get(2018011497);
        this.m_HangUpCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_DialPanel
        // 
        this.m_DialPanel.Controls.Add(this.m_RecordCallCheckBox);
        this.m_DialPanel.Controls.Add(this.m_PhoneBox);
        this.m_DialPanel.Controls.Add(this.m_PhoneHintLabel);
        this.m_DialPanel.Controls.Add(this.m_BrowseButton);
        this.m_DialPanel.Controls.Add(this.m_PhoneLabel);
        resources.ApplyResources(this.m_DialPanel, ResourceKeys.Get(2018011416));
        this.m_DialPanel.Name = ResourceKeys.Get(2018011416);
        // 
        // m_DialCheckBox
        // 
        resources.ApplyResources(this.m_DialCheckBox, ResourceKeys.Get(2018011405));
        this.m_DialCheckBox.Name = ResourceKeys.Get(2018011405);
        this.m_DialCheckBox.UseVisualStyleBackColor = true;
        // 
        // PhoneSettingsPanel
        // 
        this.BackColor = Color.FromArgb(228, 235, 248);
        this.Controls.Add(this.m_OptionsPanel);
        this.Controls.Add(this.m_RetryLabel);
        this.Controls.Add(this.m_RetryUnitLabel);
        this.Controls.Add(this.m_RetryBox);
        this.Controls.Add(this.m_HeaderPanel);
        this.Controls.Add(this.m_OptionsLabel);
        this.Name = ResourceKeys.Get(2018011454);
        resources.ApplyResources(this, ResourceKeys.Get(2018003996));
        ((ISupportInitialize)(this.errorProvider)).EndInit();
        this.m_HeaderPanel.ResumeLayout(false);
        this.m_HeaderPanel.PerformLayout();
        ((ISupportInitialize)(this.m_HeaderPicture)).EndInit();
        ((ISupportInitialize)(this.m_RetryBox)).EndInit();
        this.m_OptionsPanel.ResumeLayout(false);
        this.m_OptionsPanel.PerformLayout();
        this.m_VoicePanel.ResumeLayout(false);
        this.m_VoicePanel.PerformLayout();
        this.m_DialPanel.ResumeLayout(false);
        this.m_DialPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
