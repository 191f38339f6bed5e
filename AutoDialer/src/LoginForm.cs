/*
 * A Windows Forms view collects e-mail, phone, name and password entries and exposes them, along
 * with per-field error text and enable and visibility switches, through properties that read and
 * write the controls directly. The constructor builds the controls and then wires change handlers.
 * Edits to the e-mail, name, password or confirmation box re-run the form's validation, and
 * toggling the check box notifies subscribers added through AddTermsChanged. Until AttachPresenter
 * runs, the cancel button, submit button and link have no commands bound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

/// <summary>
/// Form for entering the user's registration data: e-mail, phone, name and password.
/// </summary>
internal sealed class LoginForm : BaseView
{
	/// <summary>
	/// Subscribers to the check-box change; null until the first AddTermsChanged, and handed to
	/// EventHelper.Fire on each raise.
	/// </summary>
	private EventHandler<EventArgs> _termsChanged;
	/// <summary>
	/// Assigned only in AttachPresenter, so it is null before a presenter is attached.
	/// </summary>
	private CallHandler _presenter;
	private IContainer components = null;

	private TextBox _nameField;
	private TextBox _passwordField;
	private TextBox _confirmPasswordField;
	private TextBox _emailField;
	private TextBox _phoneField;
	private Label _label1;
	private Label _label2;
	private Label _label3;
	private Label _label4;
	private Label _label5;
	private Label _label6;
	private Label _headerLabel1;
	private Label _label7;
	private Button _submitButton;
	private Button _cancelButton;
	private Panel _headerPanel;
	private PictureBox _headerPicture;
	private Label _headerLabel2;
	private Panel _headerStripe;
	private Panel _inputPanel;
	private CheckBox _rememberCheck;
	private LinkLabel _rememberLink;
	private Label _rememberLabel1;
	private Label _rememberLabel2;
	private Label _headerLabel3;

	public LoginForm()
	{
		// Must come first: the control fields are null until InitializeComponent creates them, so
		// subscribing earlier would throw.
		InitializeComponent();

		_emailField.TextChanged += OnEmailTextChanged;
		_nameField.TextChanged += OnNameTextChanged;
		_passwordField.TextChanged += OnPasswordTextChanged;
		// Both password boxes share one handler, so editing either box re-validates the pair.
		_confirmPasswordField.TextChanged += OnPasswordTextChanged;
		_rememberCheck.CheckedChanged += OnRememberCheckedChanged;
	}

	#region Properties

	public string EmailText
	{
		get { return _emailField.Text; }
		set { _emailField.Text = value; }
	}

	public string PhoneText
	{
		get { return _phoneField.Text; }
		set { _phoneField.Text = value; }
	}

	public string NameText
	{
		get { return _nameField.Text; }
		set { _nameField.Text = value; }
	}

	public string PasswordText
	{
		get { return _passwordField.Text; }
		set { _passwordField.Text = value; }
	}

	public string ConfirmPasswordText
	{
		get { return _confirmPasswordField.Text; }
		set { _confirmPasswordField.Text = value; }
	}

	/// <summary>
	/// Text shown by the error provider's icon beside the field; an empty string clears the icon.
	/// </summary>
	public string EmailError
	{
		get { return errorProvider.GetError(_emailField); }
		set { errorProvider.SetError(_emailField, value); }
	}

	public string NameError
	{
		get { return errorProvider.GetError(_nameField); }
		set { errorProvider.SetError(_nameField, value); }
	}

	public string PasswordError
	{
		get { return errorProvider.GetError(_passwordField); }
		set { errorProvider.SetError(_passwordField, value); }
	}

	public bool CancelEnabled
	{
		get { return _cancelButton.Enabled; }
		set { _cancelButton.Enabled = value; }
	}

	public bool InputPanelEnabled
	{
		get { return _inputPanel.Enabled; }
		set { _inputPanel.Enabled = value; }
	}

	public bool TermsAccepted
	{
		get { return _rememberCheck.Checked; }
		set { _rememberCheck.Checked = value; }
	}

	/// <summary>
	/// The getter reports only the check box, while the setter shows or hides the check box, link
	/// and both labels together.
	/// </summary>
	public bool TermsVisible
	{
		get { return _rememberCheck.Visible; }
		set
		{
			_rememberLink.Visible = value;
			_rememberCheck.Visible = value;
			_rememberLabel1.Visible = value;
			_rememberLabel2.Visible = value;
		}
	}

	public bool SubmitEnabled
	{
		get { return _submitButton.Enabled; }
		set { _submitButton.Enabled = value; }
	}

	#endregion

	public override void AttachPresenter<TView>(PresenterBase<TView> presenter)
	{
		base.AttachPresenter<TView>(presenter);
		// The base call runs first so GetPresenter returns this presenter; the cast throws if it
		// is not a CallHandler.
		_presenter = (CallHandler)GetPresenter();
		_presenter.RegisterAction(_cancelButton, new CommandHandler(_presenter.Cancel));
		_presenter.RegisterAction(_submitButton, new CommandHandler(_presenter.Submit));
		_presenter.RegisterAction(_rememberLink, new CommandHandler(_presenter.OpenTerms));
	}

	public void AddTermsChanged(EventHandler<EventArgs> handler)
	{
		_termsChanged += handler;
	}

	public void RemoveTermsChanged(EventHandler<EventArgs> handler)
	{
		_termsChanged -= handler;
	}

	private void RaiseTermsChanged(EventArgs e)
	{
		EventHelper.Fire(_termsChanged, this, e);
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
		this._headerLabel1 = new Label();
		this._nameField = new TextBox();
		this._passwordField = new TextBox();
		this._confirmPasswordField = new TextBox();
		this._emailField = new TextBox();
		this._label1 = new Label();
		this._label2 = new Label();
		this._label3 = new Label();
		this._label4 = new Label();
		this._label5 = new Label();
		this._label6 = new Label();
		this._label7 = new Label();
		this._phoneField = new TextBox();
		this._submitButton = new Button();
		this._cancelButton = new Button();
		this._headerPanel = new Panel();
		this._headerStripe = new Panel();
		this._headerPicture = new PictureBox();
		this._headerLabel3 = new Label();
		this._headerLabel2 = new Label();
		this._inputPanel = new Panel();
		this._rememberCheck = new CheckBox();
		this._rememberLink = new LinkLabel();
		this._rememberLabel1 = new Label();
		this._rememberLabel2 = new Label();
		((ISupportInitialize)(this.errorProvider)).BeginInit();
		this._headerPanel.SuspendLayout();
		((ISupportInitialize)(this._headerPicture)).BeginInit();
		this._inputPanel.SuspendLayout();
		this.SuspendLayout();
		resources.ApplyResources(this.errorProvider, ResourceKeys.Get(2018014552));
		// 
		// _headerLabel1
		// 
		resources.ApplyResources(this._headerLabel1, ResourceKeys.Get(2018009549));
		this.errorProvider.SetError(this._headerLabel1, resources.GetString(ResourceKeys.Get(2018009595)));
		this.errorProvider.SetIconAlignment(this._headerLabel1, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018009583)));
		this.errorProvider.SetIconPadding(this._headerLabel1, (int)resources.GetObject(ResourceKeys.Get(2018009483)));
		this._headerLabel1.Name = ResourceKeys.Get(2018009549);
		// 
		// _nameField
		// 
		resources.ApplyResources(this._nameField, ResourceKeys.Get(2017986411));
		this.errorProvider.SetError(this._nameField, resources.GetString(ResourceKeys.Get(2017986315)));
		this.errorProvider.SetIconAlignment(this._nameField, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986769)));
		this.errorProvider.SetIconPadding(this._nameField, (int)resources.GetObject(ResourceKeys.Get(2017986815)));
		this._nameField.Name = ResourceKeys.Get(2017986411);
		// 
		// _passwordField
		// 
		resources.ApplyResources(this._passwordField, ResourceKeys.Get(2017986699));
		this.errorProvider.SetError(this._passwordField, resources.GetString(ResourceKeys.Get(2017986720)));
		this.errorProvider.SetIconAlignment(this._passwordField, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986655)));
		this.errorProvider.SetIconPadding(this._passwordField, (int)resources.GetObject(ResourceKeys.Get(2017986658)));
		this._passwordField.Name = ResourceKeys.Get(2017986699);
		this._passwordField.UseSystemPasswordChar = true;
		// 
		// _confirmPasswordField
		// 
		resources.ApplyResources(this._confirmPasswordField, ResourceKeys.Get(2017986055));
		this.errorProvider.SetError(this._confirmPasswordField, resources.GetString(ResourceKeys.Get(2017986081)));
		this.errorProvider.SetIconAlignment(this._confirmPasswordField, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986497)));
		this.errorProvider.SetIconPadding(this._confirmPasswordField, (int)resources.GetObject(ResourceKeys.Get(2017986537)));
		this._confirmPasswordField.Name = ResourceKeys.Get(2017986055);
		// 
		// _emailField
		// 
		resources.ApplyResources(this._emailField, ResourceKeys.Get(2017986853));
		this.errorProvider.SetError(this._emailField, resources.GetString(ResourceKeys.Get(2017987288)));
		this.errorProvider.SetIconAlignment(this._emailField, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017987317)));
		this.errorProvider.SetIconPadding(this._emailField, (int)resources.GetObject(ResourceKeys.Get(2017987222)));
		this._emailField.Name = ResourceKeys.Get(2017986853);
		// 
		// _label1
		// 
		resources.ApplyResources(this._label1, ResourceKeys.Get(2017985805));
		this.errorProvider.SetError(this._label1, resources.GetString(ResourceKeys.Get(2017985851)));
		this.errorProvider.SetIconAlignment(this._label1, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017985839)));
		this.errorProvider.SetIconPadding(this._label1, (int)resources.GetObject(ResourceKeys.Get(2017986251)));
		this._label1.Name = ResourceKeys.Get(2017985805);
		// 
		// _label2
		// 
		resources.ApplyResources(this._label2, ResourceKeys.Get(2018011538));
		this.errorProvider.SetError(this._label2, resources.GetString(ResourceKeys.Get(2017986939)));
		this.errorProvider.SetIconAlignment(this._label2, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986927)));
		this.errorProvider.SetIconPadding(this._label2, (int)resources.GetObject(ResourceKeys.Get(2017986827)));
		this._label2.Name = ResourceKeys.Get(2018011538);
		// 
		// _label3
		// 
		resources.ApplyResources(this._label3, ResourceKeys.Get(2017987829));
		this.errorProvider.SetError(this._label3, resources.GetString(ResourceKeys.Get(2017987811)));
		this.errorProvider.SetIconAlignment(this._label3, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017987735)));
		this.errorProvider.SetIconPadding(this._label3, (int)resources.GetObject(ResourceKeys.Get(2017987763)));
		this._label3.Name = ResourceKeys.Get(2017987829);
		// 
		// _label4
		// 
		resources.ApplyResources(this._label4, ResourceKeys.Get(2018011603));
		this.errorProvider.SetError(this._label4, resources.GetString(ResourceKeys.Get(2017986141)));
		this.errorProvider.SetIconAlignment(this._label4, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986161)));
		this.errorProvider.SetIconPadding(this._label4, (int)resources.GetObject(ResourceKeys.Get(2017986157)));
		this._label4.Name = ResourceKeys.Get(2018011603);
		// 
		// _label5
		// 
		resources.ApplyResources(this._label5, ResourceKeys.Get(2017986567));
		this.errorProvider.SetError(this._label5, resources.GetString(ResourceKeys.Get(2017986613)));
		this.errorProvider.SetIconAlignment(this._label5, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986601)));
		this.errorProvider.SetIconPadding(this._label5, (int)resources.GetObject(ResourceKeys.Get(2017987013)));
		this._label5.Name = ResourceKeys.Get(2017986567);
		// 
		// _label6
		// 
		resources.ApplyResources(this._label6, ResourceKeys.Get(2017986277));
		this.errorProvider.SetError(this._label6, resources.GetString(ResourceKeys.Get(2017986195)));
		this.errorProvider.SetIconAlignment(this._label6, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986183)));
		this.errorProvider.SetIconPadding(this._label6, (int)resources.GetObject(ResourceKeys.Get(2017986211)));
		this._label6.Name = ResourceKeys.Get(2017986277);
		// 
		// _label7
		// 
		resources.ApplyResources(this._label7, ResourceKeys.Get(2017986447));
		this.errorProvider.SetError(this._label7, resources.GetString(ResourceKeys.Get(2017986492)));
		this.errorProvider.SetIconAlignment(this._label7, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986387)));
		this.errorProvider.SetIconPadding(this._label7, (int)resources.GetObject(ResourceKeys.Get(2017986382)));
		this._label7.Name = ResourceKeys.Get(2017986447);
		// 
		// _phoneField
		// 
		resources.ApplyResources(this._phoneField, ResourceKeys.Get(2017987071));
		this.errorProvider.SetError(this._phoneField, resources.GetString(ResourceKeys.Get(2017986964)));
		this.errorProvider.SetIconAlignment(this._phoneField, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017986995)));
		this.errorProvider.SetIconPadding(this._phoneField, (int)resources.GetObject(ResourceKeys.Get(2017986902)));
		this._phoneField.Name = ResourceKeys.Get(2017987071);
		// 
		// _submitButton
		// 
		resources.ApplyResources(this._submitButton, ResourceKeys.Get(2017988410));
		this._submitButton.BackColor = SystemColors.Control;
		this.errorProvider.SetError(this._submitButton, resources.GetString(ResourceKeys.Get(2017997012)));
		this.errorProvider.SetIconAlignment(this._submitButton, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997044)));
		this.errorProvider.SetIconPadding(this._submitButton, (int)resources.GetObject(ResourceKeys.Get(2017996956)));
		this._submitButton.Name = ResourceKeys.Get(2017988410);
		this._submitButton.UseVisualStyleBackColor = false;
		// 
		// _cancelButton
		// 
		resources.ApplyResources(this._cancelButton, ResourceKeys.Get(2017996962));
		this._cancelButton.BackColor = SystemColors.Control;
		this.errorProvider.SetError(this._cancelButton, resources.GetString(ResourceKeys.Get(2017996888)));
		this.errorProvider.SetIconAlignment(this._cancelButton, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017996916)));
		this.errorProvider.SetIconPadding(this._cancelButton, (int)resources.GetObject(ResourceKeys.Get(2017996824)));
		this._cancelButton.Name = ResourceKeys.Get(2017996962);
		this._cancelButton.UseVisualStyleBackColor = false;
		// 
		// _headerPanel
		// 
		resources.ApplyResources(this._headerPanel, ResourceKeys.Get(2018016794));
		this._headerPanel.BackColor = Color.White;
		this._headerPanel.Controls.Add(this._headerStripe);
		this._headerPanel.Controls.Add(this._headerPicture);
		this._headerPanel.Controls.Add(this._cancelButton);
		this._headerPanel.Controls.Add(this._headerLabel3);
		this._headerPanel.Controls.Add(this._headerLabel2);
		this._headerPanel.Controls.Add(this._headerLabel1);
		this.errorProvider.SetError(this._headerPanel, resources.GetString(ResourceKeys.Get(2018016776)));
		this.errorProvider.SetIconAlignment(this._headerPanel, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018016828)));
		this.errorProvider.SetIconPadding(this._headerPanel, (int)resources.GetObject(ResourceKeys.Get(2018017240)));
		this._headerPanel.Name = ResourceKeys.Get(2018016794);
		// 
		// _headerStripe
		// 
		resources.ApplyResources(this._headerStripe, ResourceKeys.Get(2018017266));
		this._headerStripe.BackColor = Color.FromArgb(147, 160, 196);
		this.errorProvider.SetError(this._headerStripe, resources.GetString(ResourceKeys.Get(2018017248)));
		this.errorProvider.SetIconAlignment(this._headerStripe, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018017172)));
		this.errorProvider.SetIconPadding(this._headerStripe, (int)resources.GetObject(ResourceKeys.Get(2018017200)));
		this._headerStripe.Name = ResourceKeys.Get(2018017266);
		// 
		// _headerPicture
		// 
		resources.ApplyResources(this._headerPicture, ResourceKeys.Get(2018004956));
		this.errorProvider.SetError(this._headerPicture, resources.GetString(ResourceKeys.Get(2018017194)));
		this.errorProvider.SetIconAlignment(this._headerPicture, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018017093)));
		this.errorProvider.SetIconPadding(this._headerPicture, (int)resources.GetObject(ResourceKeys.Get(2018017124)));
		this._headerPicture.Image = UiResources.ImageResource005();
		this._headerPicture.Name = ResourceKeys.Get(2018004956);
		this._headerPicture.TabStop = false;
		// 
		// _headerLabel3
		// 
		resources.ApplyResources(this._headerLabel3, ResourceKeys.Get(2018009269));
		this.errorProvider.SetError(this._headerLabel3, resources.GetString(ResourceKeys.Get(2018009250)));
		this.errorProvider.SetIconAlignment(this._headerLabel3, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018009177)));
		this.errorProvider.SetIconPadding(this._headerLabel3, (int)resources.GetObject(ResourceKeys.Get(2018009204)));
		this._headerLabel3.Name = ResourceKeys.Get(2018009269);
		// 
		// _headerLabel2
		// 
		resources.ApplyResources(this._headerLabel2, ResourceKeys.Get(2018009105));
		this.errorProvider.SetError(this._headerLabel2, resources.GetString(ResourceKeys.Get(2018009118)));
		this.errorProvider.SetIconAlignment(this._headerLabel2, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018009141)));
		this.errorProvider.SetIconPadding(this._headerLabel2, (int)resources.GetObject(ResourceKeys.Get(2018009552)));
		this._headerLabel2.Name = ResourceKeys.Get(2018009105);
		// 
		// _inputPanel
		// 
		resources.ApplyResources(this._inputPanel, ResourceKeys.Get(2017996858));
		this._inputPanel.Controls.Add(this._emailField);
		this._inputPanel.Controls.Add(this._phoneField);
		this._inputPanel.Controls.Add(this._confirmPasswordField);
		this._inputPanel.Controls.Add(this._nameField);
		this._inputPanel.Controls.Add(this._passwordField);
		this.errorProvider.SetError(this._inputPanel, resources.GetString(ResourceKeys.Get(2017997264)));
		this.errorProvider.SetIconAlignment(this._inputPanel, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997260)));
		this.errorProvider.SetIconPadding(this._inputPanel, (int)resources.GetObject(ResourceKeys.Get(2017997200)));
		this._inputPanel.Name = ResourceKeys.Get(2017996858);
		// 
		// _rememberCheck
		// 
		resources.ApplyResources(this._rememberCheck, ResourceKeys.Get(2017997234));
		this.errorProvider.SetError(this._rememberCheck, resources.GetString(ResourceKeys.Get(2017997225)));
		this.errorProvider.SetIconAlignment(this._rememberCheck, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997122)));
		this.errorProvider.SetIconPadding(this._rememberCheck, (int)resources.GetObject(ResourceKeys.Get(2017997159)));
		this._rememberCheck.Name = ResourceKeys.Get(2017997234);
		this._rememberCheck.UseVisualStyleBackColor = true;
		// 
		// _rememberLink
		// 
		resources.ApplyResources(this._rememberLink, ResourceKeys.Get(2017997062));
		this.errorProvider.SetError(this._rememberLink, resources.GetString(ResourceKeys.Get(2017997089)));
		this.errorProvider.SetIconAlignment(this._rememberLink, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997534)));
		this.errorProvider.SetIconPadding(this._rememberLink, (int)resources.GetObject(ResourceKeys.Get(2017997543)));
		this._rememberLink.Name = ResourceKeys.Get(2017997062);
		this._rememberLink.TabStop = true;
		// 
		// _rememberLabel1
		// 
		resources.ApplyResources(this._rememberLabel1, ResourceKeys.Get(2017997450));
		this.errorProvider.SetError(this._rememberLabel1, resources.GetString(ResourceKeys.Get(2017997503)));
		this.errorProvider.SetIconAlignment(this._rememberLabel1, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997398)));
		this.errorProvider.SetIconPadding(this._rememberLabel1, (int)resources.GetObject(ResourceKeys.Get(2017997433)));
		this._rememberLabel1.Name = ResourceKeys.Get(2017997450);
		// 
		// _rememberLabel2
		// 
		resources.ApplyResources(this._rememberLabel2, ResourceKeys.Get(2017997334));
		this.errorProvider.SetError(this._rememberLabel2, resources.GetString(ResourceKeys.Get(2017997324)));
		this.errorProvider.SetIconAlignment(this._rememberLabel2, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2017997352)));
		this.errorProvider.SetIconPadding(this._rememberLabel2, (int)resources.GetObject(ResourceKeys.Get(2017997772)));
		this._rememberLabel2.Name = ResourceKeys.Get(2017997334);
		// 
		// LoginForm
		// 
		resources.ApplyResources(this, ResourceKeys.Get(2018003996));
		this.BackColor = Color.FromArgb(228, 235, 248);
		this.Controls.Add(this._label3);
		this.Controls.Add(this._rememberLabel2);
		this.Controls.Add(this._rememberLabel1);
		this.Controls.Add(this._rememberLink);
		this.Controls.Add(this._rememberCheck);
		this.Controls.Add(this._label2);
		this.Controls.Add(this._label5);
		this.Controls.Add(this._inputPanel);
		this.Controls.Add(this._headerPanel);
		this.Controls.Add(this._submitButton);
		this.Controls.Add(this._label1);
		this.Controls.Add(this._label7);
		this.Controls.Add(this._label4);
		this.Controls.Add(this._label6);
		this.errorProvider.SetError(this, resources.GetString(ResourceKeys.Get(2018016989)));
		this.errorProvider.SetIconAlignment(this, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018016975)));
		this.errorProvider.SetIconPadding(this, (int)resources.GetObject(ResourceKeys.Get(2018017001)));
		this.Name = ResourceKeys.Get(2017997806);
		((ISupportInitialize)(this.errorProvider)).EndInit();
		this._headerPanel.ResumeLayout(false);
		this._headerPanel.PerformLayout();
		((ISupportInitialize)(this._headerPicture)).EndInit();
		this._inputPanel.ResumeLayout(false);
		this._inputPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private void OnEmailTextChanged(object sender, EventArgs e)
	{
		// Validation runs on every keystroke with a fresh, uncancelled argument; the phone box is
		// not wired here, so its edits do not trigger it.
		this.OnValidating(new CancelEventArgs());
	}

	private void OnNameTextChanged(object sender, EventArgs e)
	{
		this.OnValidating(new CancelEventArgs());
	}

	private void OnPasswordTextChanged(object sender, EventArgs e)
	{
		this.OnValidating(new CancelEventArgs());
	}

	private void OnRememberCheckedChanged(object sender, EventArgs e)
	{
		// Forwards the check box's own event arguments unchanged to the terms subscribers.
		RaiseTermsChanged(e);
	}
}
