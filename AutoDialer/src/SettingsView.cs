internal sealed class SettingsView : BaseView
{
	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.TextBox filePathTextBox;

	private global::System.Windows.Forms.Panel headerPanel;

	private global::System.Windows.Forms.PictureBox logoPictureBox;

	private global::System.Windows.Forms.Button helpButton;

	private global::System.Windows.Forms.Label titleLabel;

	private global::System.Windows.Forms.Label subtitleLabel;

	private global::System.Windows.Forms.Label descriptionLabel;

	private global::System.Windows.Forms.Button browseButton;

	private global::System.Windows.Forms.Panel headerLinePanel;

	private global::System.Windows.Forms.RadioButton fileModeRadioButton;

	private global::System.Windows.Forms.RadioButton textModeRadioButton;

	private global::System.Windows.Forms.Panel fileSourcePanel;

	private global::System.Windows.Forms.TextBox textContentTextBox;

	private global::System.Windows.Forms.Label textContentLabel;

	private global::System.Windows.Forms.Label filePathLabel;

	private global::System.Windows.Forms.Button openButton;

	private global::System.Windows.Forms.Panel textSourcePanel;

	private global::System.Windows.Forms.Button startButton;

	public SettingsView()
	{
		InitializeComponent();
		filePathTextBox.TextChanged += delegate
		{
			OnValidating(new global::System.ComponentModel.CancelEventArgs());
		};
		textContentTextBox.TextChanged += delegate
		{
			OnValidating(new global::System.ComponentModel.CancelEventArgs());
		};
		fileModeRadioButton.CheckedChanged += delegate
		{
			OnValidating(new global::System.ComponentModel.CancelEventArgs());
		};
		textModeRadioButton.CheckedChanged += delegate
		{
			OnValidating(new global::System.ComponentModel.CancelEventArgs());
		};
	}

	public string FilePath
	{
		get
		{
			return filePathTextBox.Text;
		}
		set
		{
			filePathTextBox.Text = value;
		}
	}

	public bool PlayFileSelected
	{
		get
		{
			return textModeRadioButton.Checked;
		}
		set
		{
			textModeRadioButton.Checked = value;
		}
	}

	public bool FileSourcePanelEnabled
	{
		get
		{
			return fileSourcePanel.Enabled;
		}
		set
		{
			fileSourcePanel.Enabled = value;
		}
	}

	public string TextContent
	{
		get
		{
			return textContentTextBox.Text;
		}
		set
		{
			textContentTextBox.Text = value;
		}
	}

	public bool SpeakTextSelected
	{
		get
		{
			return fileModeRadioButton.Checked;
		}
		set
		{
			fileModeRadioButton.Checked = value;
		}
	}

	public bool TextSourcePanelEnabled
	{
		get
		{
			return textSourcePanel.Enabled;
		}
		set
		{
			textSourcePanel.Enabled = value;
		}
	}

	public override void AttachPresenter<TView>(PresenterBase<TView> presenter)
	{
		base.AttachPresenter<TView>(presenter);
		SettingsPresenter settingsPresenter = (SettingsPresenter)GetPresenter();
		settingsPresenter.RegisterAction(helpButton, new CommandHandler(settingsPresenter.OpenHelp));
		settingsPresenter.RegisterAction(browseButton, new CommandHandler(settingsPresenter.BrowseFile));
		settingsPresenter.RegisterAction(openButton, new CommandHandler(settingsPresenter.PlayFile));
		settingsPresenter.RegisterAction(startButton, new CommandHandler(settingsPresenter.TogglePreview));
	}

	public string FileError
	{
		get
		{
			return errorProvider.GetError(filePathTextBox);
		}
		set
		{
			errorProvider.SetError(filePathTextBox, value);
		}
	}

	public string StartButtonText
	{
		get
		{
			return startButton.Text;
		}
		set
		{
			startButton.Text = value;
		}
	}

	public bool OpenButtonEnabled
	{
		get
		{
			return openButton.Enabled;
		}
		set
		{
			openButton.Enabled = value;
		}
	}

	public bool StartButtonEnabled
	{
		get
		{
			return startButton.Enabled;
		}
		set
		{
			startButton.Enabled = value;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(SettingsView));
		filePathTextBox = new global::System.Windows.Forms.TextBox();
		headerPanel = new global::System.Windows.Forms.Panel();
		headerLinePanel = new global::System.Windows.Forms.Panel();
		logoPictureBox = new global::System.Windows.Forms.PictureBox();
		helpButton = new global::System.Windows.Forms.Button();
		titleLabel = new global::System.Windows.Forms.Label();
		subtitleLabel = new global::System.Windows.Forms.Label();
		descriptionLabel = new global::System.Windows.Forms.Label();
		browseButton = new global::System.Windows.Forms.Button();
		fileModeRadioButton = new global::System.Windows.Forms.RadioButton();
		textModeRadioButton = new global::System.Windows.Forms.RadioButton();
		fileSourcePanel = new global::System.Windows.Forms.Panel();
		openButton = new global::System.Windows.Forms.Button();
		filePathLabel = new global::System.Windows.Forms.Label();
		textContentTextBox = new global::System.Windows.Forms.TextBox();
		textContentLabel = new global::System.Windows.Forms.Label();
		textSourcePanel = new global::System.Windows.Forms.Panel();
		startButton = new global::System.Windows.Forms.Button();
		((global::System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
		headerPanel.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
		fileSourcePanel.SuspendLayout();
		textSourcePanel.SuspendLayout();
		SuspendLayout();
		componentResourceManager.ApplyResources(errorProvider, ResourceKeys.Get(2018014552));
		componentResourceManager.ApplyResources(filePathTextBox, ResourceKeys.Get(2018013993));
		errorProvider.SetError(filePathTextBox, componentResourceManager.GetString(ResourceKeys.Get(2018014430)));
		errorProvider.SetIconAlignment(filePathTextBox, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018014461)));
		errorProvider.SetIconPadding(filePathTextBox, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018014336)));
		filePathTextBox.Name = ResourceKeys.Get(2018013993);
		componentResourceManager.ApplyResources(headerPanel, ResourceKeys.Get(2018016794));
		headerPanel.BackColor = global::System.Drawing.Color.White;
		headerPanel.Controls.Add(headerLinePanel);
		headerPanel.Controls.Add(logoPictureBox);
		headerPanel.Controls.Add(helpButton);
		headerPanel.Controls.Add(titleLabel);
		headerPanel.Controls.Add(subtitleLabel);
		headerPanel.Controls.Add(descriptionLabel);
		errorProvider.SetError(headerPanel, componentResourceManager.GetString(ResourceKeys.Get(2018016776)));
		errorProvider.SetIconAlignment(headerPanel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018016828)));
		errorProvider.SetIconPadding(headerPanel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018017240)));
		headerPanel.Name = ResourceKeys.Get(2018016794);
		componentResourceManager.ApplyResources(headerLinePanel, ResourceKeys.Get(2018017266));
		headerLinePanel.BackColor = global::System.Drawing.Color.FromArgb(147, 160, 196);
		errorProvider.SetError(headerLinePanel, componentResourceManager.GetString(ResourceKeys.Get(2018017248)));
		errorProvider.SetIconAlignment(headerLinePanel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018017172)));
		errorProvider.SetIconPadding(headerLinePanel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018017200)));
		headerLinePanel.Name = ResourceKeys.Get(2018017266);
		componentResourceManager.ApplyResources(logoPictureBox, ResourceKeys.Get(2018004956));
		errorProvider.SetError(logoPictureBox, componentResourceManager.GetString(ResourceKeys.Get(2018017194)));
		errorProvider.SetIconAlignment(logoPictureBox, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018017093)));
		errorProvider.SetIconPadding(logoPictureBox, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018017124)));
		logoPictureBox.Image = UiResources.ImageResource005();
		logoPictureBox.Name = ResourceKeys.Get(2018004956);
		logoPictureBox.TabStop = false;
		componentResourceManager.ApplyResources(helpButton, ResourceKeys.Get(2018017029));
		helpButton.BackColor = global::System.Drawing.SystemColors.Control;
		errorProvider.SetError(helpButton, componentResourceManager.GetString(ResourceKeys.Get(2018017057)));
		errorProvider.SetIconAlignment(helpButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009283)));
		errorProvider.SetIconPadding(helpButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009325)));
		helpButton.Name = ResourceKeys.Get(2018017029);
		helpButton.UseVisualStyleBackColor = false;
		componentResourceManager.ApplyResources(titleLabel, ResourceKeys.Get(2018009269));
		errorProvider.SetError(titleLabel, componentResourceManager.GetString(ResourceKeys.Get(2018009250)));
		errorProvider.SetIconAlignment(titleLabel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009177)));
		errorProvider.SetIconPadding(titleLabel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009204)));
		titleLabel.Name = ResourceKeys.Get(2018009269);
		componentResourceManager.ApplyResources(subtitleLabel, ResourceKeys.Get(2018009105));
		errorProvider.SetError(subtitleLabel, componentResourceManager.GetString(ResourceKeys.Get(2018009118)));
		errorProvider.SetIconAlignment(subtitleLabel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009141)));
		errorProvider.SetIconPadding(subtitleLabel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009552)));
		subtitleLabel.Name = ResourceKeys.Get(2018009105);
		componentResourceManager.ApplyResources(descriptionLabel, ResourceKeys.Get(2018009549));
		errorProvider.SetError(descriptionLabel, componentResourceManager.GetString(ResourceKeys.Get(2018009595)));
		errorProvider.SetIconAlignment(descriptionLabel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009583)));
		errorProvider.SetIconPadding(descriptionLabel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009483)));
		descriptionLabel.Name = ResourceKeys.Get(2018009549);
		componentResourceManager.ApplyResources(browseButton, ResourceKeys.Get(2018014373));
		browseButton.BackColor = global::System.Drawing.SystemColors.Control;
		errorProvider.SetError(browseButton, componentResourceManager.GetString(ResourceKeys.Get(2018014301)));
		errorProvider.SetIconAlignment(browseButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018014331)));
		errorProvider.SetIconPadding(browseButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018014209)));
		browseButton.Name = ResourceKeys.Get(2018014373);
		browseButton.UseVisualStyleBackColor = false;
		componentResourceManager.ApplyResources(fileModeRadioButton, ResourceKeys.Get(2018014245));
		fileModeRadioButton.Checked = true;
		errorProvider.SetError(fileModeRadioButton, componentResourceManager.GetString(ResourceKeys.Get(2018014676)));
		errorProvider.SetIconAlignment(fileModeRadioButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018014669)));
		errorProvider.SetIconPadding(fileModeRadioButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018014698)));
		fileModeRadioButton.Name = ResourceKeys.Get(2018014245);
		fileModeRadioButton.TabStop = true;
		fileModeRadioButton.UseVisualStyleBackColor = true;
		componentResourceManager.ApplyResources(textModeRadioButton, ResourceKeys.Get(2018013517));
		errorProvider.SetError(textModeRadioButton, componentResourceManager.GetString(ResourceKeys.Get(2018013564)));
		errorProvider.SetIconAlignment(textModeRadioButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018013461)));
		errorProvider.SetIconPadding(textModeRadioButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018013490)));
		textModeRadioButton.Name = ResourceKeys.Get(2018013517);
		textModeRadioButton.UseVisualStyleBackColor = true;
		componentResourceManager.ApplyResources(fileSourcePanel, ResourceKeys.Get(2018014189));
		fileSourcePanel.Controls.Add(openButton);
		fileSourcePanel.Controls.Add(filePathLabel);
		fileSourcePanel.Controls.Add(filePathTextBox);
		fileSourcePanel.Controls.Add(browseButton);
		errorProvider.SetError(fileSourcePanel, componentResourceManager.GetString(ResourceKeys.Get(2018014108)));
		errorProvider.SetIconAlignment(fileSourcePanel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018014133)));
		errorProvider.SetIconPadding(fileSourcePanel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018014034)));
		fileSourcePanel.Name = ResourceKeys.Get(2018014189);
		componentResourceManager.ApplyResources(openButton, ResourceKeys.Get(2018009509));
		openButton.BackColor = global::System.Drawing.SystemColors.Control;
		errorProvider.SetError(openButton, componentResourceManager.GetString(ResourceKeys.Get(2018009431)));
		errorProvider.SetIconAlignment(openButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009423)));
		errorProvider.SetIconPadding(openButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009455)));
		openButton.Name = ResourceKeys.Get(2018009509);
		openButton.UseVisualStyleBackColor = false;
		componentResourceManager.ApplyResources(filePathLabel, ResourceKeys.Get(2018014065));
		errorProvider.SetError(filePathLabel, componentResourceManager.GetString(ResourceKeys.Get(2018014079)));
		errorProvider.SetIconAlignment(filePathLabel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018013971)));
		errorProvider.SetIconPadding(filePathLabel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018013967)));
		filePathLabel.Name = ResourceKeys.Get(2018014065);
		componentResourceManager.ApplyResources(textContentTextBox, ResourceKeys.Get(2018013877));
		errorProvider.SetError(textContentTextBox, componentResourceManager.GetString(ResourceKeys.Get(2018013869)));
		errorProvider.SetIconAlignment(textContentTextBox, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018013771)));
		errorProvider.SetIconPadding(textContentTextBox, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018013713)));
		textContentTextBox.Name = ResourceKeys.Get(2018013877);
		componentResourceManager.ApplyResources(textContentLabel, ResourceKeys.Get(2018013749));
		errorProvider.SetError(textContentLabel, componentResourceManager.GetString(ResourceKeys.Get(2018013731)));
		errorProvider.SetIconAlignment(textContentLabel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018014167)));
		errorProvider.SetIconPadding(textContentLabel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018014195)));
		textContentLabel.Name = ResourceKeys.Get(2018013749);
		componentResourceManager.ApplyResources(textSourcePanel, ResourceKeys.Get(2018013905));
		textSourcePanel.Controls.Add(startButton);
		textSourcePanel.Controls.Add(textContentTextBox);
		errorProvider.SetError(textSourcePanel, componentResourceManager.GetString(ResourceKeys.Get(2018013888)));
		errorProvider.SetIconAlignment(textSourcePanel, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018013945)));
		errorProvider.SetIconPadding(textSourcePanel, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018013846)));
		textSourcePanel.Name = ResourceKeys.Get(2018013905);
		componentResourceManager.ApplyResources(startButton, ResourceKeys.Get(2018009357));
		startButton.BackColor = global::System.Drawing.SystemColors.Control;
		errorProvider.SetError(startButton, componentResourceManager.GetString(ResourceKeys.Get(2018009406)));
		errorProvider.SetIconAlignment(startButton, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018009817)));
		errorProvider.SetIconPadding(startButton, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018009848)));
		startButton.Name = ResourceKeys.Get(2018009357);
		startButton.UseVisualStyleBackColor = false;
		componentResourceManager.ApplyResources(this, ResourceKeys.Get(2018003996));
		BackColor = global::System.Drawing.Color.FromArgb(228, 235, 248);
		Controls.Add(textModeRadioButton);
		Controls.Add(textSourcePanel);
		Controls.Add(textContentLabel);
		Controls.Add(fileSourcePanel);
		Controls.Add(fileModeRadioButton);
		Controls.Add(headerPanel);
		errorProvider.SetError(this, componentResourceManager.GetString(ResourceKeys.Get(2018016989)));
		errorProvider.SetIconAlignment(this, (global::System.Windows.Forms.ErrorIconAlignment)componentResourceManager.GetObject(ResourceKeys.Get(2018016975)));
		errorProvider.SetIconPadding(this, (int)componentResourceManager.GetObject(ResourceKeys.Get(2018017001)));
		Name = ResourceKeys.Get(2018009753);
		((global::System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
		headerPanel.ResumeLayout(false);
		headerPanel.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
		fileSourcePanel.ResumeLayout(false);
		fileSourcePanel.PerformLayout();
		textSourcePanel.ResumeLayout(false);
		textSourcePanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
