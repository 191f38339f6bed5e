using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AutoDialer.UI;
using LorriNor.Library.Helpers;

internal sealed class SettingsDialog: Form, IView
{
    private ProviderProfileEditor m_presenter;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabConnections;
    private System.Windows.Forms.TabPage tabConnections_TAPI;
    private System.Windows.Forms.TabPage tabConnections_MODEM;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtTAPINumber;
    private System.Windows.Forms.TextBox txtTAPIName;
    private System.Windows.Forms.TextBox txtModemNumber;
    private System.Windows.Forms.TextBox txtModemName;
    private System.Windows.Forms.Label lblTAPIServer;
    private System.Windows.Forms.Label lblTAPITSP;
    private System.Windows.Forms.Label lblTAPIAddress;
    private System.Windows.Forms.Label lblModemDevice;
    private System.Windows.Forms.TextBox txtTAPIServer;
    private System.Windows.Forms.Label lblTAPILine;
    private System.Windows.Forms.TextBox txtModemPassword;
    private System.Windows.Forms.Button btnCancelConSettings;
    private System.Windows.Forms.Button btnOkConSettings;
    private System.Windows.Forms.ErrorProvider errorValidator;
    private System.Windows.Forms.Panel panelTapi;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown numericUpDownTapiLine;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox txtTapiPassword;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.NumericUpDown numericUpDownTapiMaxRedialAttempts;
    private System.Windows.Forms.Panel panelModem;
    private System.Windows.Forms.TextBox txtModemUserName;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.CheckBox checkBoxAlwaysDisconnect;
    private System.Windows.Forms.Label label6;
		public SettingsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
    
      txtTAPINumber.TextChanged += new System.EventHandler(txtTAPINumber_TextChanged);
      txtModemUserName.TextChanged += new System.EventHandler(txtModemUserName_TextChanged);
      txtModemNumber.TextChanged += new System.EventHandler(txtModemNumber_TextChanged);
      txtModemName.TextChanged += new System.EventHandler(txtModemName_TextChanged);
      checkBoxAlwaysDisconnect.CheckedChanged += new System.EventHandler(checkBoxAlwaysDisconnect_CheckedChanged);
		}

    public void AttachPresenter<TView>( PresenterBase<TView> presenter ) where TView : Control, IView
    {
      m_presenter = presenter as ProviderProfileEditor;
    }

    /// <summary>
    /// Gets Host .
    /// </summary>
    public string GetHost()
    {
      return txtTAPINumber.Text; 
    }

    /// <summary>
    /// Sets Host .
    /// </summary>
    public void SetHost( string value )
    {
      txtTAPINumber.Text = value;
    }

    /// <summary>
    /// Gets Port .
    /// </summary>
    public string GetPort()
    {
      return txtTAPIName.Text; 
    }

    /// <summary>
    /// Sets Port .
    /// </summary>
    public void SetPort( string value )
    {
      txtTAPIName.Text = value;
    }

    /// <summary>
    /// Gets User .
    /// </summary>
    public string GetLogin()
    {
      return txtModemNumber.Text; 
    }

    /// <summary>
    /// Sets User .
    /// </summary>
    public void SetLogin( string value )
    {
      txtModemNumber.Text = value;
    }

    /// <summary>
    /// Gets Password .
    /// </summary>
    public string GetPassword()
    {
      return txtModemName.Text; 
    }

    /// <summary>
    /// Sets Password .
    /// </summary>
    public void SetPassword( string value )
    {
      txtModemName.Text = value;
    }

    /// <summary>
    /// Gets Database .
    /// </summary>
    public string GetUserName()
    {
      return txtModemPassword.Text; 
    }

    /// <summary>
    /// Sets Database .
    /// </summary>
    public void SetUserName( string value )
    {
      txtModemPassword.Text = value;
    }

    /// <summary>
    /// Gets Prefix .
    /// </summary>
    public string GetPrefix()
    {
      return txtTapiPassword.Text; 
    }

    /// <summary>
    /// Sets Prefix .
    /// </summary>
    public void SetPrefix( string value )
    {
      txtTapiPassword.Text = value;
    }

    /// <summary>
    /// Gets Max Lines .
    /// </summary>
    public int GetMaxLines()
    {
      return (int)numericUpDownTapiMaxRedialAttempts.Value; 
    }

    /// <summary>
    /// Sets Max Lines .
    /// </summary>
    public void SetMaxLines( int value )
    {
      numericUpDownTapiMaxRedialAttempts.Value = value;
    }
    
    /// <summary>
    /// Gets Auto Answer .
    /// </summary>
    public bool IsProxyUsed()
    {
      return checkBoxAlwaysDisconnect.Checked;
    }

    /// <summary>
    /// Sets Auto Answer .
    /// </summary>
    public void SetProxyUsed( bool value )
    {
      checkBoxAlwaysDisconnect.Checked = value;
    }

    /// <summary>
    /// Gets Answer Text .
    /// </summary>
    public string GetProxy()
    {
      return txtModemUserName.Text; 
    }

    /// <summary>
    /// Sets Answer Text .
    /// </summary>
    public void SetProxy( string value )
    {
      txtModemUserName.Text = value;
    }

    /// <summary>
    /// Gets Answer Control State .
    /// </summary>
    public bool IsProxyPanelEnabled()
    {
      return panelModem.Enabled;
    }

    /// <summary>
    /// Sets Answer Control State .
    /// </summary>
    public void SetProxyPanelEnabled( bool value )
    {
      panelModem.Enabled = value;
    }

    /// <summary>
    /// Gets Retry Count .
    /// </summary>
    public int GetRetryCount()
    {
      return (int)numericUpDownTapiLine.Value; 
    }

    /// <summary>
    /// Sets Retry Count .
    /// </summary>
    public void SetRetryCount( int value )
    {
      numericUpDownTapiLine.Value = value;
    }

    /// <summary>
    /// Sets Max Lines Range .
    /// </summary>
    public void SetMaxLinesRange( int intMin, int intMax, int intValue )
    {
      UIHelper.SetRange( numericUpDownTapiMaxRedialAttempts, intMin, intMax, intValue );
    }

    /// <summary>
    /// Gets Answer Text Error .
    /// </summary>
    public string GetProxyError()
    {
      return errorValidator.GetError(txtModemUserName);
    }

    /// <summary>
    /// Sets Answer Text Error .
    /// </summary>
    public void SetProxyError( string value )
    {
      errorValidator.SetError(txtModemUserName, value);
    }

    /// <summary>
    /// Gets Host Error .
    /// </summary>
    public string GetHostError()
    {
      return errorValidator.GetError(txtTAPINumber);
    }

    /// <summary>
    /// Sets Host Error .
    /// </summary>
    public void SetHostError( string value )
    {
      errorValidator.SetError(txtTAPINumber, value);
    }

    /// <summary>
    /// Gets User Error .
    /// </summary>
    public string GetLoginError()
    {
      return errorValidator.GetError(txtModemNumber);
    }

    /// <summary>
    /// Sets User Error .
    /// </summary>
    public void SetLoginError( string value )
    {
      errorValidator.SetError(txtModemNumber, value);
    }

    /// <summary>
    /// Gets Password Error .
    /// </summary>
    public string GetPasswordError()
    {
      return errorValidator.GetError(txtModemName);
    }

    /// <summary>
    /// Sets Password Error .
    /// </summary>
    public void SetPasswordError( string value )
    {
      errorValidator.SetError(txtModemName, value);
    }

    /// <summary>
    /// Gets OK Button State .
    /// </summary>
    public bool IsOkEnabled()
    {
      return btnOkConSettings.Enabled;
    }

    /// <summary>
    /// Sets OK Button State .
    /// </summary>
    public void SetOkEnabled( bool value )
    {
      btnOkConSettings.Enabled = value;
    }

    /// <summary>
    /// Selects Connection Tab Page .
    /// </summary>
    public void ShowConnectionTab()
    {
      tabConnections.SelectTab( tabConnections_TAPI );
    }

    /// <summary>
    /// Selects Dialing Tab Page .
    /// </summary>
    public void ShowDialingTab()
    {
      tabConnections.SelectTab( tabConnections_MODEM );
    }

    /// <summary>
    /// Gets Connection Control State .
    /// </summary>
    public bool IsConnectionEnabled()
    {
      return panelTapi.Enabled;
    }

    /// <summary>
    /// Sets Connection Control State .
    /// </summary>
    public void SetConnectionEnabled( bool value )
    {
      panelTapi.Enabled = value;
    }
    
    #region Dispose
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    
    #endregion

		#region Visual Editor Code.
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
      this.tabConnections = new ErrorTabControl();
      this.tabConnections_TAPI = new System.Windows.Forms.TabPage();
      this.panelTapi = new System.Windows.Forms.Panel();
      this.label6 = new System.Windows.Forms.Label();
      this.lblTAPIAddress = new System.Windows.Forms.Label();
      this.lblTAPILine = new System.Windows.Forms.Label();
      this.lblTAPITSP = new System.Windows.Forms.Label();
      this.txtModemPassword = new System.Windows.Forms.TextBox();
      this.lblTAPIServer = new System.Windows.Forms.Label();
      this.txtModemNumber = new System.Windows.Forms.TextBox();
      this.txtModemName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtTAPIName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtTAPINumber = new System.Windows.Forms.TextBox();
      this.tabConnections_MODEM = new System.Windows.Forms.TabPage();
      this.label3 = new System.Windows.Forms.Label();
      this.numericUpDownTapiLine = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.txtTapiPassword = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.numericUpDownTapiMaxRedialAttempts = new System.Windows.Forms.NumericUpDown();
      this.panelModem = new System.Windows.Forms.Panel();
      this.txtModemUserName = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.checkBoxAlwaysDisconnect = new System.Windows.Forms.CheckBox();
      this.lblModemDevice = new System.Windows.Forms.Label();
      this.txtTAPIServer = new System.Windows.Forms.TextBox();
      this.btnCancelConSettings = new System.Windows.Forms.Button();
      this.btnOkConSettings = new System.Windows.Forms.Button();
      this.errorValidator = new System.Windows.Forms.ErrorProvider(this.components);
      this.tabConnections.SuspendLayout();
      this.tabConnections_TAPI.SuspendLayout();
      this.panelTapi.SuspendLayout();
      this.tabConnections_MODEM.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTapiLine)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTapiMaxRedialAttempts)).BeginInit();
      this.panelModem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorValidator)).BeginInit();
      this.SuspendLayout();
      // 
      // tabConnections
      // 
      resources.ApplyResources(this.tabConnections, "tabConnections");
      this.tabConnections.Controls.Add(this.tabConnections_TAPI);
      this.tabConnections.Controls.Add(this.tabConnections_MODEM);
      this.errorValidator.SetError(this.tabConnections, resources.GetString("tabConnections.Error"));
      this.errorValidator.SetIconAlignment(this.tabConnections, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabConnections.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.tabConnections, ((int)(resources.GetObject("tabConnections.IconPadding"))));
      this.tabConnections.Name = "tabConnections";
      this.tabConnections.SelectedIndex = 0;
      // 
      // tabConnections_TAPI
      // 
      resources.ApplyResources(this.tabConnections_TAPI, "tabConnections_TAPI");
      this.tabConnections_TAPI.Controls.Add(this.panelTapi);
      this.errorValidator.SetError(this.tabConnections_TAPI, resources.GetString("tabConnections_TAPI.Error"));
      this.errorValidator.SetIconAlignment(this.tabConnections_TAPI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabConnections_TAPI.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.tabConnections_TAPI, ((int)(resources.GetObject("tabConnections_TAPI.IconPadding"))));
      this.tabConnections_TAPI.Name = "tabConnections_TAPI";
      this.tabConnections_TAPI.UseVisualStyleBackColor = true;
      // 
      // panelTapi
      // 
      resources.ApplyResources(this.panelTapi, "panelTapi");
      this.panelTapi.Controls.Add(this.label6);
      this.panelTapi.Controls.Add(this.lblTAPIAddress);
      this.panelTapi.Controls.Add(this.lblTAPILine);
      this.panelTapi.Controls.Add(this.lblTAPITSP);
      this.panelTapi.Controls.Add(this.txtModemPassword);
      this.panelTapi.Controls.Add(this.lblTAPIServer);
      this.panelTapi.Controls.Add(this.txtModemNumber);
      this.panelTapi.Controls.Add(this.txtModemName);
      this.panelTapi.Controls.Add(this.label2);
      this.panelTapi.Controls.Add(this.txtTAPIName);
      this.panelTapi.Controls.Add(this.label1);
      this.panelTapi.Controls.Add(this.txtTAPINumber);
      this.errorValidator.SetError(this.panelTapi, resources.GetString("panelTapi.Error"));
      this.errorValidator.SetIconAlignment(this.panelTapi, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelTapi.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.panelTapi, ((int)(resources.GetObject("panelTapi.IconPadding"))));
      this.panelTapi.Name = "panelTapi";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.errorValidator.SetError(this.label6, resources.GetString("label6.Error"));
      this.errorValidator.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
      this.label6.Name = "label6";
      // 
      // lblTAPIAddress
      // 
      resources.ApplyResources(this.lblTAPIAddress, "lblTAPIAddress");
      this.errorValidator.SetError(this.lblTAPIAddress, resources.GetString("lblTAPIAddress.Error"));
      this.errorValidator.SetIconAlignment(this.lblTAPIAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTAPIAddress.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.lblTAPIAddress, ((int)(resources.GetObject("lblTAPIAddress.IconPadding"))));
      this.lblTAPIAddress.Name = "lblTAPIAddress";
      // 
      // lblTAPILine
      // 
      resources.ApplyResources(this.lblTAPILine, "lblTAPILine");
      this.errorValidator.SetError(this.lblTAPILine, resources.GetString("lblTAPILine.Error"));
      this.errorValidator.SetIconAlignment(this.lblTAPILine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTAPILine.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.lblTAPILine, ((int)(resources.GetObject("lblTAPILine.IconPadding"))));
      this.lblTAPILine.Name = "lblTAPILine";
      // 
      // lblTAPITSP
      // 
      resources.ApplyResources(this.lblTAPITSP, "lblTAPITSP");
      this.errorValidator.SetError(this.lblTAPITSP, resources.GetString("lblTAPITSP.Error"));
      this.errorValidator.SetIconAlignment(this.lblTAPITSP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTAPITSP.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.lblTAPITSP, ((int)(resources.GetObject("lblTAPITSP.IconPadding"))));
      this.lblTAPITSP.Name = "lblTAPITSP";
      // 
      // txtModemPassword
      // 
      resources.ApplyResources(this.txtModemPassword, "txtModemPassword");
      this.errorValidator.SetError(this.txtModemPassword, resources.GetString("txtModemPassword.Error"));
      this.errorValidator.SetIconAlignment(this.txtModemPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModemPassword.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtModemPassword, ((int)(resources.GetObject("txtModemPassword.IconPadding"))));
      this.txtModemPassword.Name = "txtModemPassword";
      // 
      // lblTAPIServer
      // 
      resources.ApplyResources(this.lblTAPIServer, "lblTAPIServer");
      this.errorValidator.SetError(this.lblTAPIServer, resources.GetString("lblTAPIServer.Error"));
      this.errorValidator.SetIconAlignment(this.lblTAPIServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTAPIServer.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.lblTAPIServer, ((int)(resources.GetObject("lblTAPIServer.IconPadding"))));
      this.lblTAPIServer.Name = "lblTAPIServer";
      // 
      // txtModemNumber
      // 
      resources.ApplyResources(this.txtModemNumber, "txtModemNumber");
      this.errorValidator.SetError(this.txtModemNumber, resources.GetString("txtModemNumber.Error"));
      this.errorValidator.SetIconAlignment(this.txtModemNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModemNumber.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtModemNumber, ((int)(resources.GetObject("txtModemNumber.IconPadding"))));
      this.txtModemNumber.Name = "txtModemNumber";
      // 
      // txtModemName
      // 
      resources.ApplyResources(this.txtModemName, "txtModemName");
      this.errorValidator.SetError(this.txtModemName, resources.GetString("txtModemName.Error"));
      this.errorValidator.SetIconAlignment(this.txtModemName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModemName.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtModemName, ((int)(resources.GetObject("txtModemName.IconPadding"))));
      this.txtModemName.Name = "txtModemName";
      this.txtModemName.UseSystemPasswordChar = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.errorValidator.SetError(this.label2, resources.GetString("label2.Error"));
      this.errorValidator.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
      this.label2.Name = "label2";
      // 
      // txtTAPIName
      // 
      resources.ApplyResources(this.txtTAPIName, "txtTAPIName");
      this.errorValidator.SetError(this.txtTAPIName, resources.GetString("txtTAPIName.Error"));
      this.errorValidator.SetIconAlignment(this.txtTAPIName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTAPIName.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtTAPIName, ((int)(resources.GetObject("txtTAPIName.IconPadding"))));
      this.txtTAPIName.Name = "txtTAPIName";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.errorValidator.SetError(this.label1, resources.GetString("label1.Error"));
      this.errorValidator.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
      this.label1.Name = "label1";
      // 
      // txtTAPINumber
      // 
      resources.ApplyResources(this.txtTAPINumber, "txtTAPINumber");
      this.errorValidator.SetError(this.txtTAPINumber, resources.GetString("txtTAPINumber.Error"));
      this.errorValidator.SetIconAlignment(this.txtTAPINumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTAPINumber.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtTAPINumber, ((int)(resources.GetObject("txtTAPINumber.IconPadding"))));
      this.txtTAPINumber.Name = "txtTAPINumber";
      // 
      // tabConnections_MODEM
      // 
      resources.ApplyResources(this.tabConnections_MODEM, "tabConnections_MODEM");
      this.tabConnections_MODEM.Controls.Add(this.label3);
      this.tabConnections_MODEM.Controls.Add(this.numericUpDownTapiLine);
      this.tabConnections_MODEM.Controls.Add(this.label5);
      this.tabConnections_MODEM.Controls.Add(this.txtTapiPassword);
      this.tabConnections_MODEM.Controls.Add(this.label8);
      this.tabConnections_MODEM.Controls.Add(this.label9);
      this.tabConnections_MODEM.Controls.Add(this.label10);
      this.tabConnections_MODEM.Controls.Add(this.label11);
      this.tabConnections_MODEM.Controls.Add(this.numericUpDownTapiMaxRedialAttempts);
      this.tabConnections_MODEM.Controls.Add(this.panelModem);
      this.tabConnections_MODEM.Controls.Add(this.checkBoxAlwaysDisconnect);
      this.tabConnections_MODEM.Controls.Add(this.lblModemDevice);
      this.tabConnections_MODEM.Controls.Add(this.txtTAPIServer);
      this.errorValidator.SetError(this.tabConnections_MODEM, resources.GetString("tabConnections_MODEM.Error"));
      this.errorValidator.SetIconAlignment(this.tabConnections_MODEM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabConnections_MODEM.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.tabConnections_MODEM, ((int)(resources.GetObject("tabConnections_MODEM.IconPadding"))));
      this.tabConnections_MODEM.Name = "tabConnections_MODEM";
      this.tabConnections_MODEM.UseVisualStyleBackColor = true;
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.errorValidator.SetError(this.label3, resources.GetString("label3.Error"));
      this.errorValidator.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
      this.label3.Name = "label3";
      // 
      // numericUpDownTapiLine
      // 
      resources.ApplyResources(this.numericUpDownTapiLine, "numericUpDownTapiLine");
      this.errorValidator.SetError(this.numericUpDownTapiLine, resources.GetString("numericUpDownTapiLine.Error"));
      this.errorValidator.SetIconAlignment(this.numericUpDownTapiLine, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownTapiLine.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.numericUpDownTapiLine, ((int)(resources.GetObject("numericUpDownTapiLine.IconPadding"))));
      this.numericUpDownTapiLine.Name = "numericUpDownTapiLine";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.errorValidator.SetError(this.label5, resources.GetString("label5.Error"));
      this.errorValidator.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
      this.label5.Name = "label5";
      // 
      // txtTapiPassword
      // 
      resources.ApplyResources(this.txtTapiPassword, "txtTapiPassword");
      this.errorValidator.SetError(this.txtTapiPassword, resources.GetString("txtTapiPassword.Error"));
      this.errorValidator.SetIconAlignment(this.txtTapiPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTapiPassword.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtTapiPassword, ((int)(resources.GetObject("txtTapiPassword.IconPadding"))));
      this.txtTapiPassword.Name = "txtTapiPassword";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.errorValidator.SetError(this.label8, resources.GetString("label8.Error"));
      this.errorValidator.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
      this.label8.Name = "label8";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.errorValidator.SetError(this.label9, resources.GetString("label9.Error"));
      this.errorValidator.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
      this.label9.Name = "label9";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.errorValidator.SetError(this.label10, resources.GetString("label10.Error"));
      this.errorValidator.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
      this.label10.Name = "label10";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.errorValidator.SetError(this.label11, resources.GetString("label11.Error"));
      this.errorValidator.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
      this.label11.Name = "label11";
      // 
      // numericUpDownTapiMaxRedialAttempts
      // 
      resources.ApplyResources(this.numericUpDownTapiMaxRedialAttempts, "numericUpDownTapiMaxRedialAttempts");
      this.errorValidator.SetError(this.numericUpDownTapiMaxRedialAttempts, resources.GetString("numericUpDownTapiMaxRedialAttempts.Error"));
      this.errorValidator.SetIconAlignment(this.numericUpDownTapiMaxRedialAttempts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDownTapiMaxRedialAttempts.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.numericUpDownTapiMaxRedialAttempts, ((int)(resources.GetObject("numericUpDownTapiMaxRedialAttempts.IconPadding"))));
      this.numericUpDownTapiMaxRedialAttempts.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.numericUpDownTapiMaxRedialAttempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownTapiMaxRedialAttempts.Name = "numericUpDownTapiMaxRedialAttempts";
      this.numericUpDownTapiMaxRedialAttempts.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // panelModem
      // 
      resources.ApplyResources(this.panelModem, "panelModem");
      this.panelModem.Controls.Add(this.txtModemUserName);
      this.panelModem.Controls.Add(this.label7);
      this.panelModem.Controls.Add(this.label4);
      this.errorValidator.SetError(this.panelModem, resources.GetString("panelModem.Error"));
      this.errorValidator.SetIconAlignment(this.panelModem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelModem.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.panelModem, ((int)(resources.GetObject("panelModem.IconPadding"))));
      this.panelModem.Name = "panelModem";
      // 
      // txtModemUserName
      // 
      resources.ApplyResources(this.txtModemUserName, "txtModemUserName");
      this.errorValidator.SetError(this.txtModemUserName, resources.GetString("txtModemUserName.Error"));
      this.errorValidator.SetIconAlignment(this.txtModemUserName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModemUserName.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtModemUserName, ((int)(resources.GetObject("txtModemUserName.IconPadding"))));
      this.txtModemUserName.Name = "txtModemUserName";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.errorValidator.SetError(this.label7, resources.GetString("label7.Error"));
      this.errorValidator.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
      this.label7.Name = "label7";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.errorValidator.SetError(this.label4, resources.GetString("label4.Error"));
      this.errorValidator.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
      this.label4.Name = "label4";
      // 
      // checkBoxAlwaysDisconnect
      // 
      resources.ApplyResources(this.checkBoxAlwaysDisconnect, "checkBoxAlwaysDisconnect");
      this.errorValidator.SetError(this.checkBoxAlwaysDisconnect, resources.GetString("checkBoxAlwaysDisconnect.Error"));
      this.errorValidator.SetIconAlignment(this.checkBoxAlwaysDisconnect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxAlwaysDisconnect.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.checkBoxAlwaysDisconnect, ((int)(resources.GetObject("checkBoxAlwaysDisconnect.IconPadding"))));
      this.checkBoxAlwaysDisconnect.Name = "checkBoxAlwaysDisconnect";
      this.checkBoxAlwaysDisconnect.UseVisualStyleBackColor = true;
      // 
      // lblModemDevice
      // 
      resources.ApplyResources(this.lblModemDevice, "lblModemDevice");
      this.errorValidator.SetError(this.lblModemDevice, resources.GetString("lblModemDevice.Error"));
      this.errorValidator.SetIconAlignment(this.lblModemDevice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblModemDevice.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.lblModemDevice, ((int)(resources.GetObject("lblModemDevice.IconPadding"))));
      this.lblModemDevice.Name = "lblModemDevice";
      // 
      // txtTAPIServer
      // 
      resources.ApplyResources(this.txtTAPIServer, "txtTAPIServer");
      this.errorValidator.SetError(this.txtTAPIServer, resources.GetString("txtTAPIServer.Error"));
      this.errorValidator.SetIconAlignment(this.txtTAPIServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtTAPIServer.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.txtTAPIServer, ((int)(resources.GetObject("txtTAPIServer.IconPadding"))));
      this.txtTAPIServer.Name = "txtTAPIServer";
      // 
      // btnCancelConSettings
      // 
      resources.ApplyResources(this.btnCancelConSettings, "btnCancelConSettings");
      this.btnCancelConSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.errorValidator.SetError(this.btnCancelConSettings, resources.GetString("btnCancelConSettings.Error"));
      this.errorValidator.SetIconAlignment(this.btnCancelConSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancelConSettings.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.btnCancelConSettings, ((int)(resources.GetObject("btnCancelConSettings.IconPadding"))));
      this.btnCancelConSettings.Name = "btnCancelConSettings";
      this.btnCancelConSettings.UseVisualStyleBackColor = true;
      // 
      // btnOkConSettings
      // 
      resources.ApplyResources(this.btnOkConSettings, "btnOkConSettings");
      this.btnOkConSettings.BackColor = System.Drawing.SystemColors.Control;
      this.btnOkConSettings.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.errorValidator.SetError(this.btnOkConSettings, resources.GetString("btnOkConSettings.Error"));
      this.errorValidator.SetIconAlignment(this.btnOkConSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOkConSettings.IconAlignment"))));
      this.errorValidator.SetIconPadding(this.btnOkConSettings, ((int)(resources.GetObject("btnOkConSettings.IconPadding"))));
      this.btnOkConSettings.Name = "btnOkConSettings";
      this.btnOkConSettings.UseVisualStyleBackColor = false;
      // 
      // errorValidator
      // 
      this.errorValidator.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.errorValidator.ContainerControl = this;
      resources.ApplyResources(this.errorValidator, "errorValidator");
      // 
      // SettingsDialog
      // 
      this.AcceptButton = this.btnOkConSettings;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancelConSettings;
      this.Controls.Add(this.btnCancelConSettings);
      this.Controls.Add(this.btnOkConSettings);
      this.Controls.Add(this.tabConnections);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConnectionSettingsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.tabConnections.ResumeLayout(false);
      this.tabConnections_TAPI.ResumeLayout(false);
      this.panelTapi.ResumeLayout(false);
      this.panelTapi.PerformLayout();
      this.tabConnections_MODEM.ResumeLayout(false);
      this.tabConnections_MODEM.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTapiLine)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTapiMaxRedialAttempts)).EndInit();
      this.panelModem.ResumeLayout(false);
      this.panelModem.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorValidator)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

    private void txtTAPINumber_TextChanged(object sender, System.EventArgs e)
    {
      OnValidating( new CancelEventArgs() );
    }

    private void txtModemUserName_TextChanged(object sender, System.EventArgs e)
    {
      OnValidating( new CancelEventArgs() );
    }

    private void txtModemNumber_TextChanged(object sender, System.EventArgs e)
    {
      OnValidating( new CancelEventArgs() );
    }

    private void txtModemName_TextChanged(object sender, System.EventArgs e)
    {
      OnValidating( new CancelEventArgs() );
    }

    private void checkBoxAlwaysDisconnect_CheckedChanged(object sender, System.EventArgs e)
    {
      OnValidating( new CancelEventArgs() );
    }
}
