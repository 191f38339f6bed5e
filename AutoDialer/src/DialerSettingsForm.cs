using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LorriNor.Library.Helpers;
using AutoDialer.UI;

internal sealed class DialerSettingsForm : Form, IView
{
    /// <summary>
    /// Конструктор.
    /// </summary>
    public DialerSettingsForm()
    {
        //
        // The InitializeComponent is required for Windows Forms designer support.
        //
        InitializeComponent();
        // события
        this.txtMessage.TextChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.cbPlayMessage.CheckedChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.nudDelaySeconds.ValueChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.cbAutoDial.CheckedChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.txtPrefix.TextChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.cbUseCallingCard.CheckedChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.txtNumber.TextChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.cbUseBlacklist.CheckedChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.cbMute.CheckedChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.tbVolume.ValueChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
        this.lvRecords.SelectedIndexChanged += (sender, e) => this.OnValidating(new CancelEventArgs());
    }

    public void AttachPresenter<TView>(PresenterBase<TView> presenter) where TView : Control, IView
    {
        this.presenter = presenter as ProviderSettingsDialog;

        this.presenter.RegisterAction(this.cbPlayMessage, new CommandHandler(this.presenter.RefreshFieldStates));
        this.presenter.RegisterAction(this.cbAutoDial, new CommandHandler(this.presenter.RefreshFieldStates));
        this.presenter.RegisterAction(this.btnBrowsePrefix, new CommandHandler(this.presenter.ChooseCallLogFile));
        this.presenter.RegisterAction(this.cbUseCallingCard, new CommandHandler(this.presenter.RefreshFieldStates));
        this.presenter.RegisterAction(this.btnBrowseNumber, new CommandHandler(this.presenter.ChooseTraceLogFolder));
        this.presenter.RegisterAction(this.btnAddFiles, new CommandHandler(this.presenter.AddFiles));
        this.presenter.RegisterAction(this.btnRemoveFiles, new CommandHandler(this.presenter.RemoveFiles));
        this.presenter.RegisterAction(this.btnEdit, new CommandHandler(this.presenter.EditProfile));
        this.presenter.RegisterAction(this.btnAdd, new CommandHandler(this.presenter.AddProfile));
        this.presenter.RegisterAction(this.btnRemove, new CommandHandler(this.presenter.RemoveProfile));
    }

    #region IView

    #region View methods

    public string GetGreeting() { return this.txtGreeting.Text; }
    public void SetGreeting(string value) { this.txtGreeting.Text = value; }

    public string GetMessageError() { return this.ep.GetError(this.txtMessage); }
    public void SetMessageError(string value) { this.ep.SetError(this.txtMessage, value); }

    public int GetRepeatCount() { return (int)this.nudRepeatCount.Value; }
    public void SetRepeatCount(int value) { this.nudRepeatCount.Value = value; }

    public bool GetOkEnabled() { return this.btnOk.Enabled; }
    public void SetOkEnabled(bool value) { this.btnOk.Enabled = value; }

    public string GetMessageText() { return this.txtMessage.Text; }
    public void SetMessageText(string value) { this.txtMessage.Text = value; }

    public bool GetMessagePanelEnabled() { return this.pMessage.Enabled; }
    public void SetMessagePanelEnabled(bool value) { this.pMessage.Enabled = value; }

    public void SetRepeatRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(this.nudRepeatCount, minValue, maxValue, defaultValue);
    }

    public void SetDelayRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(this.nudDelaySeconds, minValue, maxValue, defaultValue);
    }

    public void SetAttemptRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(this.nudAttemptCount, minValue, maxValue, defaultValue);
    }

    public void SetTimeoutRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(this.nudTimeoutSeconds, minValue, maxValue, defaultValue);
    }

    public bool GetAttemptEnabled() { return this.nudAttemptCount.Enabled; }
    public void SetAttemptEnabled(bool value) { this.nudAttemptCount.Enabled = value; }

    public int GetDelaySeconds() { return (int)this.nudDelaySeconds.Value; }
    public void SetDelaySeconds(int value) { this.nudDelaySeconds.Value = value; }

    public int GetAttemptCount() { return (int)this.nudAttemptCount.Value; }
    public void SetAttemptCount(int value) { this.nudAttemptCount.Value = value; }

    public int GetTimeoutSeconds() { return (int)this.nudTimeoutSeconds.Value; }
    public void SetTimeoutSeconds(int value) { this.nudTimeoutSeconds.Value = value; }

    public bool GetPlayMessage() { return this.cbPlayMessage.Checked; }
    public void SetPlayMessage(bool value) { this.cbPlayMessage.Checked = value; }

    public bool GetRetryOnBusy() { return this.cbRetryOnBusy.Checked; }
    public void SetRetryOnBusy(bool value) { this.cbRetryOnBusy.Checked = value; }

    public bool GetSilentMode() { return this.cbSilentMode.Checked; }
    public void SetSilentMode(bool value) { this.cbSilentMode.Checked = value; }

    public bool GetCallLogPanelEnabled() { return this.pPrefix.Enabled; }
    public void SetCallLogPanelEnabled(bool value) { this.pPrefix.Enabled = value; }

    public bool GetCallLogEnabled() { return this.cbAutoDial.Checked; }
    public void SetCallLogEnabled(bool value) { this.cbAutoDial.Checked = value; }

    public string GetCallLogFile() { return this.txtPrefix.Text; }
    public void SetCallLogFile(string value) { this.txtPrefix.Text = value; }

    public string GetCallLogFileError() { return this.ep.GetError(this.txtPrefix); }
    public void SetCallLogFileError(string value) { this.ep.SetError(this.txtPrefix, value); }

    public bool GetCallLogEmptyLines() { return this.cbPrefixAuto.Checked; }
    public void SetCallLogEmptyLines(bool value) { this.cbPrefixAuto.Checked = value; }

    public bool GetCallLogOverwrite() { return this.cbPrefixEnabled.Checked; }
    public void SetCallLogOverwrite(bool value) { this.cbPrefixEnabled.Checked = value; }

    public bool GetTraceLogPanelEnabled() { return this.pNumber.Enabled; }
    public void SetTraceLogPanelEnabled(bool value) { this.pNumber.Enabled = value; }

    public bool GetTraceLogEnabled() { return this.cbUseCallingCard.Checked; }
    public void SetTraceLogEnabled(bool value) { this.cbUseCallingCard.Checked = value; }

    public string GetTraceLogFolder() { return this.txtNumber.Text; }
    public void SetTraceLogFolder(string value) { this.txtNumber.Text = value; }

    public string GetTraceLogFolderError() { return this.ep.GetError(this.txtNumber); }
    public void SetTraceLogFolderError(string value) { this.ep.SetError(this.txtNumber, value); }

    public bool GetUseBlacklist() { return this.cbUseBlacklist.Checked; }
    public void SetUseBlacklist(bool value) { this.cbUseBlacklist.Checked = value; }

    public bool GetListPanelEnabled() { return this.pList.Enabled; }
    public void SetListPanelEnabled(bool value) { this.pList.Enabled = value; }

    public string[] GetListItems()
    {
        List<string> items = new List<string>();
        foreach (var item in this.lbList.Items)
            items.Add(item.ToString());
        return items.ToArray();
    }

    public void SetListItems(string[] value)
    {
        this.lbList.Items.Clear();
        foreach (string entry in value ?? new string[0])
            this.lbList.Items.Add(entry);
    }

    public string[] GetSelectedListItems()
    {
        List<string> items = new List<string>();
        foreach (var item in this.lbList.SelectedItems)
            items.Add(item.ToString());
        return items.ToArray();
    }

    public bool GetMuteOption() { return this.cbMute.Checked; }
    public void SetMuteOption(bool value) { this.cbMute.Checked = value; }

    public int GetVolumeMaximum() { return this.tbVolume.Maximum; }
    public void SetVolumeMaximum(int value) { this.tbVolume.Maximum = value; }

    public int GetVolume() { return this.tbVolume.Value; }
    public void SetVolume(int value) { this.tbVolume.Value = value; }

    public bool GetVolumePanelEnabled() { return this.pVolume.Enabled; }
    public void SetVolumePanelEnabled(bool value) { this.pVolume.Enabled = value; }

    public string GetVolumeLabelText() { return this.lblVolume.Text; }
    public void SetVolumeLabelText(string value) { this.lblVolume.Text = value; }

    public string GetVolumeValueText() { return this.lblVolumeValue.Text; }
    public void SetVolumeValueText(string value) { this.lblVolumeValue.Text = value; }

    public int GetWaitSeconds() { return (int)this.nudWaitSeconds.Value; }
    public void SetWaitSeconds(int value) { this.nudWaitSeconds.Value = value; }

    public void SetWaitRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(this.nudWaitSeconds, minValue, maxValue, defaultValue);
    }

    public bool GetLogPanelEnabled() { return this.pLog.Enabled; }
    public void SetLogPanelEnabled(bool value) { this.pLog.Enabled = value; }

    public bool GetRemoveEnabled() { return this.btnRemove.Enabled; }
    public void SetRemoveEnabled(bool value) { this.btnRemove.Enabled = value; }

    public ConnectionDetails[] GetProviders()
    {
        List<ConnectionDetails> records = new List<ConnectionDetails>();
        foreach (ListViewItem item in this.lvRecords.Items)
        {
            if (item != null)
            {
                ConnectionDetails record = item.Tag as ConnectionDetails;
                if (record != null)
                    records.Add(record);
            }
        }

        return records.ToArray();
    }

    public void SetProviders(ConnectionDetails[] value)
    {
        this.lvRecords.Items.Clear();
        if (value == null || value.Length <= 0)
            return;

        foreach (var record in value)
        {
            if (record == null)
                continue;
            string[] entries = new string[3] { record.Host(), record.Port(), record.Username() };
            ListViewItem itemForList = new ListViewItem(entries);
            itemForList.Tag = record;
            this.lvRecords.Items.Add(itemForList);
        }
    }

    public int GetSelectedProviderIndex()
    {
        // Find the selected row
        if (this.lvRecords.SelectedItems == null || this.lvRecords.SelectedItems.Count <= 0)
            return -1;

        for (int i = 0; i < this.lvRecords.Items.Count; i++)
        {
            if (this.lvRecords.Items[i].Selected)
                return i;
        }

        return -1;
    }

    public void SetSelectedProviderIndex(int value)
    {
        if (this.lvRecords == null || this.lvRecords.Items.Count == 0)
            return;

        for (int i = 0; i < this.lvRecords.Items.Count; i++)
        {
            this.lvRecords.Items[i].Selected = i == value;
        }
    }

    public void RemoveAdvancedTab()
    {
        this.tcSettings.TabPages.Remove(this.tpAdvanced);
    }

    public void RemoveLogTab()
    {
        this.tcSettings.TabPages.Remove(this.tpLog);
    }

    #endregion

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialerSettingsForm));
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.ep = new System.Windows.Forms.ErrorProvider(this.components);
        this.tpAdvanced = new System.Windows.Forms.TabPage();
        this.nudRepeatCount = new System.Windows.Forms.NumericUpDown();
        this.lblRepeatCount = new System.Windows.Forms.Label();
        this.nudWaitSeconds = new System.Windows.Forms.NumericUpDown();
        this.lblWaitSeconds = new System.Windows.Forms.Label();
        this.txtGreeting = new System.Windows.Forms.TextBox();
        this.lblGreeting = new System.Windows.Forms.Label();
        this.lblAdvanced3 = new System.Windows.Forms.Label();
        this.lblAdvanced1 = new System.Windows.Forms.Label();
        this.lblAdvanced2 = new System.Windows.Forms.Label();
        this.pMessage = new System.Windows.Forms.Panel();
        this.txtMessage = new System.Windows.Forms.TextBox();
        this.lblMessage = new System.Windows.Forms.Label();
        this.lblMessageHint = new System.Windows.Forms.Label();
        this.cbPlayMessage = new System.Windows.Forms.CheckBox();
        this.tpVolume = new System.Windows.Forms.TabPage();
        this.pVolume = new System.Windows.Forms.Panel();
        this.lblVolume = new System.Windows.Forms.Label();
        this.lblVolumeValue = new System.Windows.Forms.Label();
        this.tbVolume = new System.Windows.Forms.TrackBar();
        this.lblVolumeCaption = new System.Windows.Forms.Label();
        this.cbMute = new System.Windows.Forms.CheckBox();
        this.tpList = new System.Windows.Forms.TabPage();
        this.pList = new System.Windows.Forms.Panel();
        this.lbList = new System.Windows.Forms.ListBox();
        this.btnRemoveFiles = new System.Windows.Forms.Button();
        this.btnAddFiles = new System.Windows.Forms.Button();
        this.cbUseBlacklist = new System.Windows.Forms.CheckBox();
        this.tpDialing = new System.Windows.Forms.TabPage();
        this.pNumber = new System.Windows.Forms.Panel();
        this.txtNumber = new System.Windows.Forms.TextBox();
        this.btnBrowseNumber = new System.Windows.Forms.Button();
        this.lblNumber = new System.Windows.Forms.Label();
        this.pPrefix = new System.Windows.Forms.Panel();
        this.cbPrefixEnabled = new System.Windows.Forms.CheckBox();
        this.cbPrefixAuto = new System.Windows.Forms.CheckBox();
        this.txtPrefix = new System.Windows.Forms.TextBox();
        this.btnBrowsePrefix = new System.Windows.Forms.Button();
        this.lblPrefix = new System.Windows.Forms.Label();
        this.cbUseCallingCard = new System.Windows.Forms.CheckBox();
        this.cbAutoDial = new System.Windows.Forms.CheckBox();
        this.tpGeneral = new System.Windows.Forms.TabPage();
        this.cbSilentMode = new System.Windows.Forms.CheckBox();
        this.cbRetryOnBusy = new System.Windows.Forms.CheckBox();
        this.lblGeneral1 = new System.Windows.Forms.Label();
        this.lblGeneral2 = new System.Windows.Forms.Label();
        this.lblGeneral3 = new System.Windows.Forms.Label();
        this.lblGeneral4 = new System.Windows.Forms.Label();
        this.lblGeneral5 = new System.Windows.Forms.Label();
        this.lblGeneral6 = new System.Windows.Forms.Label();
        this.lblGeneral7 = new System.Windows.Forms.Label();
        this.nudAttemptCount = new System.Windows.Forms.NumericUpDown();
        this.nudDelaySeconds = new System.Windows.Forms.NumericUpDown();
        this.nudTimeoutSeconds = new System.Windows.Forms.NumericUpDown();
        this.tcSettings = new ErrorTabControl();
        this.tpLog = new System.Windows.Forms.TabPage();
        this.pLog = new System.Windows.Forms.Panel();
        this.btnRemove = new System.Windows.Forms.Button();
        this.btnAdd = new System.Windows.Forms.Button();
        this.lblLog = new System.Windows.Forms.Label();
        this.btnEdit = new System.Windows.Forms.Button();
        this.lvRecords = new System.Windows.Forms.ListView();
        this.chHost = new System.Windows.Forms.ColumnHeader();
        this.chPort = new System.Windows.Forms.ColumnHeader();
        this.chUsername = new System.Windows.Forms.ColumnHeader();
        ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
        this.tpAdvanced.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWaitSeconds)).BeginInit();
        this.pMessage.SuspendLayout();
        this.tpVolume.SuspendLayout();
        this.pVolume.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
        this.tpList.SuspendLayout();
        this.pList.SuspendLayout();
        this.tpDialing.SuspendLayout();
        this.pNumber.SuspendLayout();
        this.pPrefix.SuspendLayout();
        this.tpGeneral.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudAttemptCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDelaySeconds)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutSeconds)).BeginInit();
        this.tcSettings.SuspendLayout();
        this.tpLog.SuspendLayout();
        this.pLog.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        resources.ApplyResources(this.btnCancel, ResourceKeys.Get(2018013693));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.ep.SetError(this.btnCancel, resources.GetString(ResourceKeys.Get(2018013585)));
        this.ep.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018013579)))));
        this.ep.SetIconPadding(this.btnCancel, ((int)(resources.GetObject(ResourceKeys.Get(2018013613)))));
        this.btnCancel.Name = ResourceKeys.Get(2018013693);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        resources.ApplyResources(this.btnOk, ResourceKeys.Get(2018013213));
        this.btnOk.BackColor = System.Drawing.SystemColors.Control;
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.ep.SetError(this.btnOk, resources.GetString(ResourceKeys.Get(2018013197)));
        this.ep.SetIconAlignment(this.btnOk, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018013219)))));
        this.ep.SetIconPadding(this.btnOk, ((int)(resources.GetObject(ResourceKeys.Get(2018013633)))));
        this.btnOk.Name = ResourceKeys.Get(2018013213);
        this.btnOk.UseVisualStyleBackColor = false;
        // 
        // ep
        // 
        this.ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
        this.ep.ContainerControl = this;
        resources.ApplyResources(this.ep, ResourceKeys.Get(2018014552));
        // 
        // tpAdvanced
        // 
        resources.ApplyResources(this.tpAdvanced, ResourceKeys.Get(2018011826));
        this.tpAdvanced.Controls.Add(this.nudRepeatCount);
        this.tpAdvanced.Controls.Add(this.lblRepeatCount);
        this.tpAdvanced.Controls.Add(this.nudWaitSeconds);
        this.tpAdvanced.Controls.Add(this.lblWaitSeconds);
        this.tpAdvanced.Controls.Add(this.txtGreeting);
        this.tpAdvanced.Controls.Add(this.lblGreeting);
        this.tpAdvanced.Controls.Add(this.lblAdvanced3);
        this.tpAdvanced.Controls.Add(this.lblAdvanced1);
        this.tpAdvanced.Controls.Add(this.lblAdvanced2);
        this.tpAdvanced.Controls.Add(this.pMessage);
        this.tpAdvanced.Controls.Add(this.cbPlayMessage);
        this.ep.SetError(this.tpAdvanced, resources.GetString(ResourceKeys.Get(2018011819)));
        this.ep.SetIconAlignment(this.tpAdvanced, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018011718)))));
        this.ep.SetIconPadding(this.tpAdvanced, ((int)(resources.GetObject(ResourceKeys.Get(2018011757)))));
        this.tpAdvanced.Name = ResourceKeys.Get(2018011826);
        this.tpAdvanced.UseVisualStyleBackColor = true;
        // 
        // nudRepeatCount
        // 
        resources.ApplyResources(this.nudRepeatCount, ResourceKeys.Get(2018011662));
        this.ep.SetError(this.nudRepeatCount, resources.GetString(ResourceKeys.Get(2018011684)));
        this.ep.SetIconAlignment(this.nudRepeatCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012096)))));
        this.ep.SetIconPadding(this.nudRepeatCount, ((int)(resources.GetObject(ResourceKeys.Get(2018012132)))));
        this.nudRepeatCount.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
        this.nudRepeatCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRepeatCount.Name = ResourceKeys.Get(2018011662);
        this.nudRepeatCount.Value = new decimal(new int[] { 5, 0, 0, 0 });
        // 
        // lblRepeatCount
        // 
        resources.ApplyResources(this.lblRepeatCount, ResourceKeys.Get(2018015947));
        this.ep.SetError(this.lblRepeatCount, resources.GetString(ResourceKeys.Get(2018015993)));
        this.ep.SetIconAlignment(this.lblRepeatCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018015981)))));
        this.ep.SetIconPadding(this.lblRepeatCount, ((int)(resources.GetObject(ResourceKeys.Get(2018015881)))));
        this.lblRepeatCount.Name = ResourceKeys.Get(2018015947);
        // 
        // nudWaitSeconds
        // 
        resources.ApplyResources(this.nudWaitSeconds, ResourceKeys.Get(2018012038));
        this.ep.SetError(this.nudWaitSeconds, resources.GetString(ResourceKeys.Get(2018012064)));
        this.ep.SetIconAlignment(this.nudWaitSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018011968)))));
        this.ep.SetIconPadding(this.nudWaitSeconds, ((int)(resources.GetObject(ResourceKeys.Get(2018012008)))));
        this.nudWaitSeconds.Name = ResourceKeys.Get(2018012038);
        // 
        // lblWaitSeconds
        // 
        resources.ApplyResources(this.lblWaitSeconds, ResourceKeys.Get(2018011918));
        this.ep.SetError(this.lblWaitSeconds, resources.GetString(ResourceKeys.Get(2018011964)));
        this.ep.SetIconAlignment(this.lblWaitSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012368)))));
        this.ep.SetIconPadding(this.lblWaitSeconds, ((int)(resources.GetObject(ResourceKeys.Get(2018012364)))));
        this.lblWaitSeconds.Name = ResourceKeys.Get(2018011918);
        // 
        // txtGreeting
        // 
        resources.ApplyResources(this.txtGreeting, ResourceKeys.Get(2018012390));
        this.ep.SetError(this.txtGreeting, resources.GetString(ResourceKeys.Get(2018012314)));
        this.ep.SetIconAlignment(this.txtGreeting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012340)))));
        this.ep.SetIconPadding(this.txtGreeting, ((int)(resources.GetObject(ResourceKeys.Get(2018012246)))));
        this.txtGreeting.Name = ResourceKeys.Get(2018012390);
        // 
        // lblGreeting
        // 
        resources.ApplyResources(this.lblGreeting, ResourceKeys.Get(2018012278));
        this.ep.SetError(this.lblGreeting, resources.GetString(ResourceKeys.Get(2018012260)));
        this.ep.SetIconAlignment(this.lblGreeting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012184)))));
        this.ep.SetIconPadding(this.lblGreeting, ((int)(resources.GetObject(ResourceKeys.Get(2018012212)))));
        this.lblGreeting.Name = ResourceKeys.Get(2018012278);
        // 
        // lblAdvanced3
        // 
        resources.ApplyResources(this.lblAdvanced3, ResourceKeys.Get(2018015507));
        this.ep.SetError(this.lblAdvanced3, resources.GetString(ResourceKeys.Get(2018015489)));
        this.ep.SetIconAlignment(this.lblAdvanced3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018015541)))));
        this.ep.SetIconPadding(this.lblAdvanced3, ((int)(resources.GetObject(ResourceKeys.Get(2018015953)))));
        this.lblAdvanced3.Name = ResourceKeys.Get(2018015507);
        // 
        // lblAdvanced1
        // 
        resources.ApplyResources(this.lblAdvanced1, ResourceKeys.Get(2018010316));
        this.ep.SetError(this.lblAdvanced1, resources.GetString(ResourceKeys.Get(2018010363)));
        this.ep.SetIconAlignment(this.lblAdvanced1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018010348)))));
        this.ep.SetIconPadding(this.lblAdvanced1, ((int)(resources.GetObject(ResourceKeys.Get(2018010249)))));
        this.lblAdvanced1.Name = ResourceKeys.Get(2018010316);
        // 
        // lblAdvanced2
        // 
        resources.ApplyResources(this.lblAdvanced2, ResourceKeys.Get(2018012206));
        this.ep.SetError(this.lblAdvanced2, resources.GetString(ResourceKeys.Get(2018012637)));
        this.ep.SetIconAlignment(this.lblAdvanced2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012622)))));
        this.ep.SetIconPadding(this.lblAdvanced2, ((int)(resources.GetObject(ResourceKeys.Get(2018012651)))));
        this.lblAdvanced2.Name = ResourceKeys.Get(2018012206);
        // 
        // pMessage
        // 
        resources.ApplyResources(this.pMessage, ResourceKeys.Get(2018012546));
        this.pMessage.Controls.Add(this.txtMessage);
        this.pMessage.Controls.Add(this.lblMessage);
        this.pMessage.Controls.Add(this.lblMessageHint);
        this.ep.SetError(this.pMessage, resources.GetString(ResourceKeys.Get(2018012597)));
        this.ep.SetIconAlignment(this.pMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012586)))));
        this.ep.SetIconPadding(this.pMessage, ((int)(resources.GetObject(ResourceKeys.Get(2018012491)))));
        this.pMessage.Name = ResourceKeys.Get(2018012546);
        // 
        // txtMessage
        // 
        resources.ApplyResources(this.txtMessage, ResourceKeys.Get(2018012518));
        this.ep.SetError(this.txtMessage, resources.GetString(ResourceKeys.Get(2018012443)));
        this.ep.SetIconAlignment(this.txtMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012466)))));
        this.ep.SetIconPadding(this.txtMessage, ((int)(resources.GetObject(ResourceKeys.Get(2018012885)))));
        this.txtMessage.Name = ResourceKeys.Get(2018012518);
        // 
        // lblMessage
        // 
        resources.ApplyResources(this.lblMessage, ResourceKeys.Get(2018010272));
        this.ep.SetError(this.lblMessage, resources.GetString(ResourceKeys.Get(2018010287)));
        this.ep.SetIconAlignment(this.lblMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018010176)))));
        this.ep.SetIconPadding(this.lblMessage, ((int)(resources.GetObject(ResourceKeys.Get(2018010237)))));
        this.lblMessage.Name = ResourceKeys.Get(2018010272);
        // 
        // lblMessageHint
        // 
        resources.ApplyResources(this.lblMessageHint, ResourceKeys.Get(2018015907));
        this.ep.SetError(this.lblMessageHint, resources.GetString(ResourceKeys.Get(2018015918)));
        this.ep.SetIconAlignment(this.lblMessageHint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018015811)))));
        this.ep.SetIconPadding(this.lblMessageHint, ((int)(resources.GetObject(ResourceKeys.Get(2018015868)))));
        this.lblMessageHint.Name = ResourceKeys.Get(2018015907);
        // 
        // cbPlayMessage
        // 
        resources.ApplyResources(this.cbPlayMessage, ResourceKeys.Get(2018012914));
        this.ep.SetError(this.cbPlayMessage, resources.GetString(ResourceKeys.Get(2018012901)));
        this.ep.SetIconAlignment(this.cbPlayMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012826)))));
        this.ep.SetIconPadding(this.cbPlayMessage, ((int)(resources.GetObject(ResourceKeys.Get(2018012859)))));
        this.cbPlayMessage.Name = ResourceKeys.Get(2018012914);
        this.cbPlayMessage.UseVisualStyleBackColor = true;
        // 
        // tpVolume
        // 
        resources.ApplyResources(this.tpVolume, ResourceKeys.Get(2018012758));
        this.tpVolume.Controls.Add(this.pVolume);
        this.tpVolume.Controls.Add(this.cbMute);
        this.ep.SetError(this.tpVolume, resources.GetString(ResourceKeys.Get(2018012791)));
        this.ep.SetIconAlignment(this.tpVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012698)))));
        this.ep.SetIconPadding(this.tpVolume, ((int)(resources.GetObject(ResourceKeys.Get(2018012713)))));
        this.tpVolume.Name = ResourceKeys.Get(2018012758);
        this.tpVolume.UseVisualStyleBackColor = true;
        // 
        // pVolume
        // 
        resources.ApplyResources(this.pVolume, ResourceKeys.Get(2018013170));
        this.pVolume.Controls.Add(this.lblVolume);
        this.pVolume.Controls.Add(this.lblVolumeValue);
        this.pVolume.Controls.Add(this.tbVolume);
        this.pVolume.Controls.Add(this.lblVolumeCaption);
        this.ep.SetError(this.pVolume, resources.GetString(ResourceKeys.Get(2018013167)));
        this.ep.SetIconAlignment(this.pVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018013070)))));
        this.ep.SetIconPadding(this.pVolume, ((int)(resources.GetObject(ResourceKeys.Get(2018013017)))));
        this.pVolume.Name = ResourceKeys.Get(2018013170);
        // 
        // lblVolume
        // 
        resources.ApplyResources(this.lblVolume, ResourceKeys.Get(2018013054));
        this.ep.SetError(this.lblVolume, resources.GetString(ResourceKeys.Get(2018012952)));
        this.ep.SetIconAlignment(this.lblVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018012984)))));
        this.ep.SetIconPadding(this.lblVolume, ((int)(resources.GetObject(ResourceKeys.Get(2017988800)))));
        this.lblVolume.Name = ResourceKeys.Get(2018013054);
        // 
        // lblVolumeValue
        // 
        resources.ApplyResources(this.lblVolumeValue, ResourceKeys.Get(2017988838));
        this.ep.SetError(this.lblVolumeValue, resources.GetString(ResourceKeys.Get(2017988764)));
        this.ep.SetIconAlignment(this.lblVolumeValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017988792)))));
        this.ep.SetIconPadding(this.lblVolumeValue, ((int)(resources.GetObject(ResourceKeys.Get(2017988700)))));
        this.lblVolumeValue.Name = ResourceKeys.Get(2017988838);
        // 
        // tbVolume
        // 
        resources.ApplyResources(this.tbVolume, ResourceKeys.Get(2017988734));
        this.ep.SetError(this.tbVolume, resources.GetString(ResourceKeys.Get(2017988626)));
        this.ep.SetIconAlignment(this.tbVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017988620)))));
        this.ep.SetIconPadding(this.tbVolume, ((int)(resources.GetObject(ResourceKeys.Get(2017988654)))));
        this.tbVolume.Maximum = 2;
        this.tbVolume.Name = ResourceKeys.Get(2017988734);
        this.tbVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
        this.tbVolume.Value = 1;
        // 
        // lblVolumeCaption
        // 
        resources.ApplyResources(this.lblVolumeCaption, ResourceKeys.Get(2017989070));
        this.ep.SetError(this.lblVolumeCaption, resources.GetString(ResourceKeys.Get(2017989116)));
        this.ep.SetIconAlignment(this.lblVolumeCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989008)))));
        this.ep.SetIconPadding(this.lblVolumeCaption, ((int)(resources.GetObject(ResourceKeys.Get(2017989004)))));
        this.lblVolumeCaption.Name = ResourceKeys.Get(2017989070);
        // 
        // cbMute
        // 
        resources.ApplyResources(this.cbMute, ResourceKeys.Get(2017989030));
        this.ep.SetError(this.cbMute, resources.GetString(ResourceKeys.Get(2017988958)));
        this.ep.SetIconAlignment(this.cbMute, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017988988)))));
        this.ep.SetIconPadding(this.cbMute, ((int)(resources.GetObject(ResourceKeys.Get(2017988866)))));
        this.cbMute.Name = ResourceKeys.Get(2017989030);
        this.cbMute.UseVisualStyleBackColor = true;
        // 
        // tpList
        // 
        resources.ApplyResources(this.tpList, ResourceKeys.Get(2017988902));
        this.tpList.Controls.Add(this.pList);
        this.tpList.Controls.Add(this.cbUseBlacklist);
        this.ep.SetError(this.tpList, resources.GetString(ResourceKeys.Get(2017989336)));
        this.ep.SetIconAlignment(this.tpList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989360)))));
        this.ep.SetIconPadding(this.tpList, ((int)(resources.GetObject(ResourceKeys.Get(2017989264)))));
        this.tpList.Name = ResourceKeys.Get(2017988902);
        this.tpList.UseVisualStyleBackColor = true;
        // 
        // pList
        // 
        resources.ApplyResources(this.pList, ResourceKeys.Get(2017989262));
        this.pList.Controls.Add(this.lbList);
        this.pList.Controls.Add(this.btnRemoveFiles);
        this.pList.Controls.Add(this.btnAddFiles);
        this.ep.SetError(this.pList, resources.GetString(ResourceKeys.Get(2017989286)));
        this.ep.SetIconAlignment(this.pList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989188)))));
        this.ep.SetIconPadding(this.pList, ((int)(resources.GetObject(ResourceKeys.Get(2017989226)))));
        this.pList.Name = ResourceKeys.Get(2017989262);
        // 
        // lbList
        // 
        resources.ApplyResources(this.lbList, ResourceKeys.Get(2017989134));
        this.ep.SetError(this.lbList, resources.GetString(ResourceKeys.Get(2017989160)));
        this.lbList.FormattingEnabled = true;
        this.ep.SetIconAlignment(this.lbList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989576)))));
        this.ep.SetIconPadding(this.lbList, ((int)(resources.GetObject(ResourceKeys.Get(2017989520)))));
        this.lbList.Name = ResourceKeys.Get(2017989134);
        this.lbList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        // 
        // btnRemoveFiles
        // 
        resources.ApplyResources(this.btnRemoveFiles, ResourceKeys.Get(2017989558));
        this.ep.SetError(this.btnRemoveFiles, resources.GetString(ResourceKeys.Get(2017989460)));
        this.ep.SetIconAlignment(this.btnRemoveFiles, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989496)))));
        this.ep.SetIconPadding(this.btnRemoveFiles, ((int)(resources.GetObject(ResourceKeys.Get(2017989380)))));
        this.btnRemoveFiles.Name = ResourceKeys.Get(2017989558);
        this.btnRemoveFiles.UseVisualStyleBackColor = true;
        // 
        // btnAddFiles
        // 
        resources.ApplyResources(this.btnAddFiles, ResourceKeys.Get(2017989422));
        this.ep.SetError(this.btnAddFiles, resources.GetString(ResourceKeys.Get(2017989835)));
        this.ep.SetIconAlignment(this.btnAddFiles, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989866)))));
        this.ep.SetIconPadding(this.btnAddFiles, ((int)(resources.GetObject(ResourceKeys.Get(2017989813)))));
        this.btnAddFiles.Name = ResourceKeys.Get(2017989422);
        this.btnAddFiles.UseVisualStyleBackColor = true;
        // 
        // cbUseBlacklist
        // 
        resources.ApplyResources(this.cbUseBlacklist, ResourceKeys.Get(2017989722));
        this.ep.SetError(this.cbUseBlacklist, resources.GetString(ResourceKeys.Get(2017989751)));
        this.ep.SetIconAlignment(this.cbUseBlacklist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989654)))));
        this.ep.SetIconPadding(this.cbUseBlacklist, ((int)(resources.GetObject(ResourceKeys.Get(2017989665)))));
        this.cbUseBlacklist.Name = ResourceKeys.Get(2017989722);
        this.cbUseBlacklist.UseVisualStyleBackColor = true;
        // 
        // tpDialing
        // 
        resources.ApplyResources(this.tpDialing, ResourceKeys.Get(2017990086));
        this.tpDialing.Controls.Add(this.pNumber);
        this.tpDialing.Controls.Add(this.pPrefix);
        this.tpDialing.Controls.Add(this.cbUseCallingCard);
        this.tpDialing.Controls.Add(this.cbAutoDial);
        this.ep.SetError(this.tpDialing, resources.GetString(ResourceKeys.Get(2017990112)));
        this.ep.SetIconAlignment(this.tpDialing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990016)))));
        this.ep.SetIconPadding(this.tpDialing, ((int)(resources.GetObject(ResourceKeys.Get(2017990056)))));
        this.tpDialing.Name = ResourceKeys.Get(2017990086);
        this.tpDialing.UseVisualStyleBackColor = true;
        // 
        // pNumber
        // 
        resources.ApplyResources(this.pNumber, ResourceKeys.Get(2017989966));
        this.pNumber.Controls.Add(this.txtNumber);
        this.pNumber.Controls.Add(this.btnBrowseNumber);
        this.pNumber.Controls.Add(this.lblNumber);
        this.ep.SetError(this.pNumber, resources.GetString(ResourceKeys.Get(2017989988)));
        this.ep.SetIconAlignment(this.pNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017989888)))));
        this.ep.SetIconPadding(this.pNumber, ((int)(resources.GetObject(ResourceKeys.Get(2017989924)))));
        this.pNumber.Name = ResourceKeys.Get(2017989966);
        // 
        // txtNumber
        // 
        resources.ApplyResources(this.txtNumber, ResourceKeys.Get(2017990342));
        this.ep.SetError(this.txtNumber, resources.GetString(ResourceKeys.Get(2017990370)));
        this.ep.SetIconAlignment(this.txtNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990276)))));
        this.ep.SetIconPadding(this.txtNumber, ((int)(resources.GetObject(ResourceKeys.Get(2017990318)))));
        this.txtNumber.Name = ResourceKeys.Get(2017990342);
        // 
        // btnBrowseNumber
        // 
        resources.ApplyResources(this.btnBrowseNumber, ResourceKeys.Get(2017990262));
        this.ep.SetError(this.btnBrowseNumber, resources.GetString(ResourceKeys.Get(2017990165)));
        this.ep.SetIconAlignment(this.btnBrowseNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990198)))));
        this.ep.SetIconPadding(this.btnBrowseNumber, ((int)(resources.GetObject(ResourceKeys.Get(2017990595)))));
        this.btnBrowseNumber.Name = ResourceKeys.Get(2017990262);
        this.btnBrowseNumber.UseVisualStyleBackColor = true;
        // 
        // lblNumber
        // 
        resources.ApplyResources(this.lblNumber, ResourceKeys.Get(2017990634));
        this.ep.SetError(this.lblNumber, resources.GetString(ResourceKeys.Get(2017990552)));
        this.ep.SetIconAlignment(this.lblNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990540)))));
        this.ep.SetIconPadding(this.lblNumber, ((int)(resources.GetObject(ResourceKeys.Get(2017990568)))));
        this.lblNumber.Name = ResourceKeys.Get(2017990634);
        // 
        // pPrefix
        // 
        resources.ApplyResources(this.pPrefix, ResourceKeys.Get(2017990466));
        this.pPrefix.Controls.Add(this.cbPrefixEnabled);
        this.pPrefix.Controls.Add(this.cbPrefixAuto);
        this.pPrefix.Controls.Add(this.txtPrefix);
        this.pPrefix.Controls.Add(this.btnBrowsePrefix);
        this.pPrefix.Controls.Add(this.lblPrefix);
        this.ep.SetError(this.pPrefix, resources.GetString(ResourceKeys.Get(2017990519)));
        this.ep.SetIconAlignment(this.pPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990510)))));
        this.ep.SetIconPadding(this.pPrefix, ((int)(resources.GetObject(ResourceKeys.Get(2017990449)))));
        this.pPrefix.Name = ResourceKeys.Get(2017990466);
        // 
        // cbPrefixEnabled
        // 
        resources.ApplyResources(this.cbPrefixEnabled, ResourceKeys.Get(2017990446));
        this.ep.SetError(this.cbPrefixEnabled, resources.GetString(ResourceKeys.Get(2017990852)));
        this.ep.SetIconAlignment(this.cbPrefixEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990880)))));
        this.ep.SetIconPadding(this.cbPrefixEnabled, ((int)(resources.GetObject(ResourceKeys.Get(2017990788)))));
        this.cbPrefixEnabled.Name = ResourceKeys.Get(2017990446);
        this.cbPrefixEnabled.UseVisualStyleBackColor = true;
        // 
        // cbPrefixAuto
        // 
        resources.ApplyResources(this.cbPrefixAuto, ResourceKeys.Get(2017990822));
        this.ep.SetError(this.cbPrefixAuto, resources.GetString(ResourceKeys.Get(2017990722)));
        this.ep.SetIconAlignment(this.cbPrefixAuto, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990756)))));
        this.ep.SetIconPadding(this.cbPrefixAuto, ((int)(resources.GetObject(ResourceKeys.Get(2017990670)))));
        this.cbPrefixAuto.Name = ResourceKeys.Get(2017990822);
        this.cbPrefixAuto.UseVisualStyleBackColor = true;
        // 
        // txtPrefix
        // 
        resources.ApplyResources(this.txtPrefix, ResourceKeys.Get(2017991126));
        this.ep.SetError(this.txtPrefix, resources.GetString(ResourceKeys.Get(2017991153)));
        this.ep.SetIconAlignment(this.txtPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991150)))));
        this.ep.SetIconPadding(this.txtPrefix, ((int)(resources.GetObject(ResourceKeys.Get(2017991095)))));
        this.txtPrefix.Name = ResourceKeys.Get(2017991126);
        // 
        // btnBrowsePrefix
        // 
        resources.ApplyResources(this.btnBrowsePrefix, ResourceKeys.Get(2017991002));
        this.ep.SetError(this.btnBrowsePrefix, resources.GetString(ResourceKeys.Get(2017991028)));
        this.ep.SetIconAlignment(this.btnBrowsePrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017990932)))));
        this.ep.SetIconPadding(this.btnBrowsePrefix, ((int)(resources.GetObject(ResourceKeys.Get(2017990972)))));
        this.btnBrowsePrefix.Name = ResourceKeys.Get(2017991002);
        this.btnBrowsePrefix.UseVisualStyleBackColor = true;
        // 
        // lblPrefix
        // 
        resources.ApplyResources(this.lblPrefix, ResourceKeys.Get(2017991362));
        this.ep.SetError(this.lblPrefix, resources.GetString(ResourceKeys.Get(2017991408)));
        this.ep.SetIconAlignment(this.lblPrefix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991396)))));
        this.ep.SetIconPadding(this.lblPrefix, ((int)(resources.GetObject(ResourceKeys.Get(2017991296)))));
        this.lblPrefix.Name = ResourceKeys.Get(2017991362);
        // 
        // cbUseCallingCard
        // 
        resources.ApplyResources(this.cbUseCallingCard, ResourceKeys.Get(2017991354));
        this.ep.SetError(this.cbUseCallingCard, resources.GetString(ResourceKeys.Get(2017991254)));
        this.ep.SetIconAlignment(this.cbUseCallingCard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991288)))));
        this.ep.SetIconPadding(this.cbUseCallingCard, ((int)(resources.GetObject(ResourceKeys.Get(2017991170)))));
        this.cbUseCallingCard.Name = ResourceKeys.Get(2017991354);
        this.cbUseCallingCard.UseVisualStyleBackColor = true;
        // 
        // cbAutoDial
        // 
        resources.ApplyResources(this.cbAutoDial, ResourceKeys.Get(2017991210));
        this.ep.SetError(this.cbAutoDial, resources.GetString(ResourceKeys.Get(2017991621)));
        this.ep.SetIconAlignment(this.cbAutoDial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991650)))));
        this.ep.SetIconPadding(this.cbAutoDial, ((int)(resources.GetObject(ResourceKeys.Get(2017991563)))));
        this.cbAutoDial.Name = ResourceKeys.Get(2017991210);
        this.cbAutoDial.UseVisualStyleBackColor = true;
        // 
        // tpGeneral
        // 
        resources.ApplyResources(this.tpGeneral, ResourceKeys.Get(2017991598));
        this.tpGeneral.Controls.Add(this.cbSilentMode);
        this.tpGeneral.Controls.Add(this.cbRetryOnBusy);
        this.tpGeneral.Controls.Add(this.lblGeneral1);
        this.tpGeneral.Controls.Add(this.lblGeneral2);
        this.tpGeneral.Controls.Add(this.lblGeneral3);
        this.tpGeneral.Controls.Add(this.lblGeneral4);
        this.tpGeneral.Controls.Add(this.lblGeneral5);
        this.tpGeneral.Controls.Add(this.lblGeneral6);
        this.tpGeneral.Controls.Add(this.lblGeneral7);
        this.tpGeneral.Controls.Add(this.nudAttemptCount);
        this.tpGeneral.Controls.Add(this.nudDelaySeconds);
        this.tpGeneral.Controls.Add(this.nudTimeoutSeconds);
        this.ep.SetError(this.tpGeneral, resources.GetString(ResourceKeys.Get(2017991494)));
        this.ep.SetIconAlignment(this.tpGeneral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991524)))));
        this.ep.SetIconPadding(this.tpGeneral, ((int)(resources.GetObject(ResourceKeys.Get(2017991434)))));
        this.tpGeneral.Name = ResourceKeys.Get(2017991598);
        this.tpGeneral.UseVisualStyleBackColor = true;
        // 
        // cbSilentMode
        // 
        resources.ApplyResources(this.cbSilentMode, ResourceKeys.Get(2017991470));
        this.ep.SetError(this.cbSilentMode, resources.GetString(ResourceKeys.Get(2017991878)));
        this.ep.SetIconAlignment(this.cbSilentMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991908)))));
        this.ep.SetIconPadding(this.cbSilentMode, ((int)(resources.GetObject(ResourceKeys.Get(2017991818)))));
        this.cbSilentMode.Name = ResourceKeys.Get(2017991470);
        this.cbSilentMode.UseVisualStyleBackColor = true;
        // 
        // cbRetryOnBusy
        // 
        resources.ApplyResources(this.cbRetryOnBusy, ResourceKeys.Get(2017991854));
        this.ep.SetError(this.cbRetryOnBusy, resources.GetString(ResourceKeys.Get(2017991752)));
        this.ep.SetIconAlignment(this.cbRetryOnBusy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991784)))));
        this.ep.SetIconPadding(this.cbRetryOnBusy, ((int)(resources.GetObject(ResourceKeys.Get(2017991728)))));
        this.cbRetryOnBusy.Name = ResourceKeys.Get(2017991854);
        this.cbRetryOnBusy.UseVisualStyleBackColor = true;
        // 
        // lblGeneral1
        // 
        resources.ApplyResources(this.lblGeneral1, ResourceKeys.Get(2018004152));
        this.ep.SetError(this.lblGeneral1, resources.GetString(ResourceKeys.Get(2017992150)));
        this.ep.SetIconAlignment(this.lblGeneral1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992139)))));
        this.ep.SetIconPadding(this.lblGeneral1, ((int)(resources.GetObject(ResourceKeys.Get(2017992164)))));
        this.lblGeneral1.Name = ResourceKeys.Get(2018004152);
        // 
        // lblGeneral2
        // 
        resources.ApplyResources(this.lblGeneral2, ResourceKeys.Get(2018004115));
        this.ep.SetError(this.lblGeneral2, resources.GetString(ResourceKeys.Get(2018016476)));
        this.ep.SetIconAlignment(this.lblGeneral2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018016497)))));
        this.ep.SetIconPadding(this.lblGeneral2, ((int)(resources.GetObject(ResourceKeys.Get(2018016490)))));
        this.lblGeneral2.Name = ResourceKeys.Get(2018004115);
        // 
        // lblGeneral3
        // 
        resources.ApplyResources(this.lblGeneral3, ResourceKeys.Get(2018004090));
        this.ep.SetError(this.lblGeneral3, resources.GetString(ResourceKeys.Get(2018016023)));
        this.ep.SetIconAlignment(this.lblGeneral3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018016008)))));
        this.ep.SetIconPadding(this.lblGeneral3, ((int)(resources.GetObject(ResourceKeys.Get(2018016037)))));
        this.lblGeneral3.Name = ResourceKeys.Get(2018004090);
        // 
        // lblGeneral4
        // 
        resources.ApplyResources(this.lblGeneral4, ResourceKeys.Get(2018004460));
        this.ep.SetError(this.lblGeneral4, resources.GetString(ResourceKeys.Get(2018015016)));
        this.ep.SetIconAlignment(this.lblGeneral4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018015453)))));
        this.ep.SetIconPadding(this.lblGeneral4, ((int)(resources.GetObject(ResourceKeys.Get(2018015478)))));
        this.lblGeneral4.Name = ResourceKeys.Get(2018004460);
        // 
        // lblGeneral5
        // 
        resources.ApplyResources(this.lblGeneral5, ResourceKeys.Get(2018016641));
        this.ep.SetError(this.lblGeneral5, resources.GetString(ResourceKeys.Get(2018016652)));
        this.ep.SetIconAlignment(this.lblGeneral5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2018016673)))));
        this.ep.SetIconPadding(this.lblGeneral5, ((int)(resources.GetObject(ResourceKeys.Get(2018016602)))));
        this.lblGeneral5.Name = ResourceKeys.Get(2018016641);
        // 
        // lblGeneral6
        // 
        resources.ApplyResources(this.lblGeneral6, ResourceKeys.Get(2017992095));
        this.ep.SetError(this.lblGeneral6, resources.GetString(ResourceKeys.Get(2017992077)));
        this.ep.SetIconAlignment(this.lblGeneral6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992097)))));
        this.ep.SetIconPadding(this.lblGeneral6, ((int)(resources.GetObject(ResourceKeys.Get(2017992029)))));
        this.lblGeneral6.Name = ResourceKeys.Get(2017992095);
        // 
        // lblGeneral7
        // 
        resources.ApplyResources(this.lblGeneral7, ResourceKeys.Get(2017992055));
        this.ep.SetError(this.lblGeneral7, resources.GetString(ResourceKeys.Get(2017992037)));
        this.ep.SetIconAlignment(this.lblGeneral7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017991961)))));
        this.ep.SetIconPadding(this.lblGeneral7, ((int)(resources.GetObject(ResourceKeys.Get(2017991989)))));
        this.lblGeneral7.Name = ResourceKeys.Get(2017992055);
        // 
        // nudAttemptCount
        // 
        resources.ApplyResources(this.nudAttemptCount, ResourceKeys.Get(2017991983));
        this.ep.SetError(this.nudAttemptCount, resources.GetString(ResourceKeys.Get(2017992388)));
        this.ep.SetIconAlignment(this.nudAttemptCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992419)))));
        this.ep.SetIconPadding(this.nudAttemptCount, ((int)(resources.GetObject(ResourceKeys.Get(2017992326)))));
        this.nudAttemptCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudAttemptCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudAttemptCount.Name = ResourceKeys.Get(2017991983);
        this.nudAttemptCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
        // 
        // nudDelaySeconds
        // 
        resources.ApplyResources(this.nudDelaySeconds, ResourceKeys.Get(2017992363));
        this.ep.SetError(this.nudDelaySeconds, resources.GetString(ResourceKeys.Get(2017992258)));
        this.ep.SetIconAlignment(this.nudDelaySeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992291)))));
        this.ep.SetIconPadding(this.nudDelaySeconds, ((int)(resources.GetObject(ResourceKeys.Get(2017992200)))));
        this.nudDelaySeconds.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudDelaySeconds.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudDelaySeconds.Name = ResourceKeys.Get(2017992363);
        this.nudDelaySeconds.Value = new decimal(new int[] { 3, 0, 0, 0 });
        // 
        // nudTimeoutSeconds
        // 
        resources.ApplyResources(this.nudTimeoutSeconds, ResourceKeys.Get(2017992239));
        this.ep.SetError(this.nudTimeoutSeconds, resources.GetString(ResourceKeys.Get(2017992647)));
        this.ep.SetIconAlignment(this.nudTimeoutSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992677)))));
        this.ep.SetIconPadding(this.nudTimeoutSeconds, ((int)(resources.GetObject(ResourceKeys.Get(2017992587)))));
        this.nudTimeoutSeconds.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudTimeoutSeconds.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        this.nudTimeoutSeconds.Name = ResourceKeys.Get(2017992239);
        this.nudTimeoutSeconds.Value = new decimal(new int[] { 30, 0, 0, 0 });
        // 
        // tcSettings
        // 
        resources.ApplyResources(this.tcSettings, ResourceKeys.Get(2017992623));
        this.tcSettings.Controls.Add(this.tpGeneral);
        this.tcSettings.Controls.Add(this.tpDialing);
        this.tcSettings.Controls.Add(this.tpList);
        this.tcSettings.Controls.Add(this.tpVolume);
        this.tcSettings.Controls.Add(this.tpAdvanced);
        this.tcSettings.Controls.Add(this.tpLog);
        this.ep.SetError(this.tcSettings, resources.GetString(ResourceKeys.Get(2017992513)));
        this.ep.SetIconAlignment(this.tcSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017992569)))));
        this.ep.SetIconPadding(this.tcSettings, ((int)(resources.GetObject(ResourceKeys.Get(2017992473)))));
        this.tcSettings.Name = ResourceKeys.Get(2017992623);
        this.tcSettings.SelectedIndex = 0;
        // 
        // tpLog
        // 
        resources.ApplyResources(this.tpLog, ResourceKeys.Get(2017992503));
        this.tpLog.Controls.Add(this.pLog);
        this.ep.SetError(this.tpLog, resources.GetString(ResourceKeys.Get(2017992495)));
        this.ep.SetIconAlignment(this.tpLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017984717)))));
        this.ep.SetIconPadding(this.tpLog, ((int)(resources.GetObject(ResourceKeys.Get(2017984659)))));
        this.tpLog.Name = ResourceKeys.Get(2017992503);
        this.tpLog.UseVisualStyleBackColor = true;
        // 
        // pLog
        // 
        resources.ApplyResources(this.pLog, ResourceKeys.Get(2017984695));
        this.pLog.Controls.Add(this.btnRemove);
        this.pLog.Controls.Add(this.btnAdd);
        this.pLog.Controls.Add(this.lblLog);
        this.pLog.Controls.Add(this.btnEdit);
        this.pLog.Controls.Add(this.lvRecords);
        this.ep.SetError(this.pLog, resources.GetString(ResourceKeys.Get(2017984685)));
        this.ep.SetIconAlignment(this.pLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017984585)))));
        this.ep.SetIconPadding(this.pLog, ((int)(resources.GetObject(ResourceKeys.Get(2017984621)))));
        this.pLog.Name = ResourceKeys.Get(2017984695);
        // 
        // btnRemove
        // 
        resources.ApplyResources(this.btnRemove, ResourceKeys.Get(2017984527));
        this.ep.SetError(this.btnRemove, resources.GetString(ResourceKeys.Get(2017984547)));
        this.ep.SetIconAlignment(this.btnRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017984989)))));
        this.ep.SetIconPadding(this.btnRemove, ((int)(resources.GetObject(ResourceKeys.Get(2017985023)))));
        this.btnRemove.Name = ResourceKeys.Get(2017984527);
        this.btnRemove.UseVisualStyleBackColor = true;
        // 
        // btnAdd
        // 
        resources.ApplyResources(this.btnAdd, ResourceKeys.Get(2017984927));
        this.ep.SetError(this.btnAdd, resources.GetString(ResourceKeys.Get(2017984910)));
        this.ep.SetIconAlignment(this.btnAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017984935)))));
        this.ep.SetIconPadding(this.btnAdd, ((int)(resources.GetObject(ResourceKeys.Get(2017984836)))));
        this.btnAdd.Name = ResourceKeys.Get(2017984927);
        this.btnAdd.UseVisualStyleBackColor = true;
        // 
        // lblLog
        // 
        resources.ApplyResources(this.lblLog, ResourceKeys.Get(2017984867));
        this.ep.SetError(this.lblLog, resources.GetString(ResourceKeys.Get(2017984784)));
        this.ep.SetIconAlignment(this.lblLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017984775)))));
        this.ep.SetIconPadding(this.lblLog, ((int)(resources.GetObject(ResourceKeys.Get(2017984802)))));
        this.lblLog.Name = ResourceKeys.Get(2017984867);
        // 
        // btnEdit
        // 
        resources.ApplyResources(this.btnEdit, ResourceKeys.Get(2017985247));
        this.ep.SetError(this.btnEdit, resources.GetString(ResourceKeys.Get(2017985271)));
        this.ep.SetIconAlignment(this.btnEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017985173)))));
        this.ep.SetIconPadding(this.btnEdit, ((int)(resources.GetObject(ResourceKeys.Get(2017985211)))));
        this.btnEdit.Name = ResourceKeys.Get(2017985247);
        this.btnEdit.UseVisualStyleBackColor = true;
        // 
        // lvRecords
        // 
        resources.ApplyResources(this.lvRecords, ResourceKeys.Get(2017985119));
        this.lvRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chHost,
            this.chPort,
            this.chUsername});
        this.ep.SetError(this.lvRecords, resources.GetString(ResourceKeys.Get(2017985138)));
        this.lvRecords.FullRowSelect = true;
        this.lvRecords.GridLines = true;
        this.lvRecords.HideSelection = false;
        this.ep.SetIconAlignment(this.lvRecords, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(ResourceKeys.Get(2017985135)))));
        this.ep.SetIconPadding(this.lvRecords, ((int)(resources.GetObject(ResourceKeys.Get(2017985072)))));
        this.lvRecords.MultiSelect = false;
        this.lvRecords.Name = ResourceKeys.Get(2017985119);
        this.lvRecords.UseCompatibleStateImageBehavior = false;
        this.lvRecords.View = System.Windows.Forms.View.Details;
        // 
        // chHost
        // 
        resources.ApplyResources(this.chHost, ResourceKeys.Get(2017985491));
        // 
        // chPort
        // 
        resources.ApplyResources(this.chPort, ResourceKeys.Get(2017985484));
        // 
        // chUsername
        // 
        resources.ApplyResources(this.chUsername, ResourceKeys.Get(2017985512));
        // 
        // DialerSettingsForm
        // 
        this.AcceptButton = this.btnOk;
        resources.ApplyResources(this, ResourceKeys.Get(2018003996));
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.CancelButton = this.btnCancel;
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.tcSettings);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceKeys.Get(2017985410);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
        this.tpAdvanced.ResumeLayout(false);
        this.tpAdvanced.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudRepeatCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWaitSeconds)).EndInit();
        this.pMessage.ResumeLayout(false);
        this.pMessage.PerformLayout();
        this.tpVolume.ResumeLayout(false);
        this.tpVolume.PerformLayout();
        this.pVolume.ResumeLayout(false);
        this.pVolume.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
        this.tpList.ResumeLayout(false);
        this.tpList.PerformLayout();
        this.pList.ResumeLayout(false);
        this.tpDialing.ResumeLayout(false);
        this.tpDialing.PerformLayout();
        this.pNumber.ResumeLayout(false);
        this.pNumber.PerformLayout();
        this.pPrefix.ResumeLayout(false);
        this.pPrefix.PerformLayout();
        this.tpGeneral.ResumeLayout(false);
        this.tpGeneral.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudAttemptCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDelaySeconds)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutSeconds)).EndInit();
        this.tcSettings.ResumeLayout(false);
        this.tpLog.ResumeLayout(false);
        this.pLog.ResumeLayout(false);
        this.pLog.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private ProviderSettingsDialog presenter;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ErrorProvider ep;
    private System.Windows.Forms.TabControl tcSettings;
    private System.Windows.Forms.TabPage tpGeneral;
    private System.Windows.Forms.Label lblGeneral1;
    private System.Windows.Forms.Label lblGeneral2;
    private System.Windows.Forms.Label lblGeneral3;
    private System.Windows.Forms.Label lblGeneral4;
    private System.Windows.Forms.Label lblGeneral5;
    private System.Windows.Forms.Label lblGeneral6;
    private System.Windows.Forms.Label lblGeneral7;
    private System.Windows.Forms.NumericUpDown nudAttemptCount;
    private System.Windows.Forms.NumericUpDown nudDelaySeconds;
    private System.Windows.Forms.NumericUpDown nudTimeoutSeconds;
    private System.Windows.Forms.TabPage tpDialing;
    private System.Windows.Forms.Panel pNumber;
    private System.Windows.Forms.TextBox txtNumber;
    private System.Windows.Forms.Button btnBrowseNumber;
    private System.Windows.Forms.Label lblNumber;
    private System.Windows.Forms.Panel pPrefix;
    private System.Windows.Forms.CheckBox cbPrefixEnabled;
    private System.Windows.Forms.CheckBox cbPrefixAuto;
    private System.Windows.Forms.TextBox txtPrefix;
    private System.Windows.Forms.Button btnBrowsePrefix;
    private System.Windows.Forms.Label lblPrefix;
    private System.Windows.Forms.CheckBox cbUseCallingCard;
    private System.Windows.Forms.CheckBox cbAutoDial;
    private System.Windows.Forms.TabPage tpList;
    private System.Windows.Forms.Panel pList;
    private System.Windows.Forms.ListBox lbList;
    private System.Windows.Forms.Button btnRemoveFiles;
    private System.Windows.Forms.Button btnAddFiles;
    private System.Windows.Forms.CheckBox cbUseBlacklist;
    private System.Windows.Forms.TabPage tpVolume;
    private System.Windows.Forms.Panel pVolume;
    private System.Windows.Forms.Label lblVolume;
    private System.Windows.Forms.Label lblVolumeValue;
    private System.Windows.Forms.TrackBar tbVolume;
    private System.Windows.Forms.Label lblVolumeCaption;
    private System.Windows.Forms.CheckBox cbMute;
    private System.Windows.Forms.TabPage tpAdvanced;
    private System.Windows.Forms.Label lblAdvanced1;
    private System.Windows.Forms.Label lblAdvanced2;
    private System.Windows.Forms.NumericUpDown nudRepeatCount;
    private System.Windows.Forms.Panel pMessage;
    private System.Windows.Forms.TextBox txtMessage;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Label lblMessageHint;
    private System.Windows.Forms.CheckBox cbPlayMessage;
    private System.Windows.Forms.Label lblRepeatCount;
    private System.Windows.Forms.NumericUpDown nudWaitSeconds;
    private System.Windows.Forms.Label lblWaitSeconds;
    private System.Windows.Forms.TextBox txtGreeting;
    private System.Windows.Forms.Label lblGreeting;
    private System.Windows.Forms.Label lblAdvanced3;
    private System.Windows.Forms.CheckBox cbSilentMode;
    private System.Windows.Forms.CheckBox cbRetryOnBusy;
    private System.Windows.Forms.TabPage tpLog;
    private System.Windows.Forms.Label lblLog;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.ListView lvRecords;
    private System.Windows.Forms.ColumnHeader chHost;
    private System.Windows.Forms.ColumnHeader chPort;
    private System.Windows.Forms.ColumnHeader chUsername;
    private System.Windows.Forms.Panel pLog;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnAdd;
}
