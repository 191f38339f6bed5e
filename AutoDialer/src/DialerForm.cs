/*
 * A modal dialog takes a phone number and exposes its controls through plain properties so a
 * presenter can read and drive them. Each edit of the phone box raises the form's Validating
 * event, which the presenter handles to refresh the button state. Attaching a presenter registers
 * its Dial method as the call button's action.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AutoDialer.UI;

public sealed class DialerForm : Form, IView
{
    private DialerPresenter controller;
    private IContainer components;
    private Button buttonCall;
    private Button buttonCancel;
    private Label labelInfo;
    private TextBox textPhone;
    private Label labelPhone;
    private PictureBox pingAlert;
    private Label pingResult;
    private Panel panelButtons;
    private Label labelDivider;

    public DialerForm()
    {
        InitializeComponent();
        // Raising Validating on every text change makes listeners run on each keystroke, not only
        // when focus leaves the box.
        this.textPhone.TextChanged += delegate
            { this.OnValidating(new CancelEventArgs()); };
    }

    void IView.AttachPresenter<TView>(PresenterBase<TView> controller)
    {
        // The presenter is kept as a DialerPresenter, and its Dial method becomes the call
        // button's handler.
        this.controller = controller as DialerPresenter;

        this.controller.RegisterAction(
            this.buttonCall,
            new CommandHandler(this.controller.Dial));
    }

    public string Number
    {
        get
        {
            return this.textPhone.Text;
        }

        set
        {
            this.textPhone.Text = value;
        }
    }

    public bool IsAvailable
    {
        get
        {
            // Always true, whatever state the controls are in.
            return true;
        }
    }

    /// <summary>
    /// Shows or hides the pingAlert image, which the presenter turns on only while a call is
    /// active.
    /// </summary>
    public bool LogoVisible
    {
        get
        {
            return (this.pingAlert.Visible);
        }
        set
        {
            this.pingAlert.Visible = value;
        }
    }

    public string StatusText
    {
        get
        {
            return this.pingResult.Text;
        }
        set
        {
            this.pingResult.Text = value;
        }

    }

    public string ButtonText
    {
        get
        {
            return this.buttonCall.Text;
        }
        set
        {
            this.buttonCall.Text = value;
        }
    }

    public bool NumberEnabled
    {
        get
        {
            return this.textPhone.Enabled;
        }
        set
        {
            this.textPhone.Enabled = value;
        }
    }

    public bool ButtonEnabled
    {
        get
        {
            return this.buttonCall.Enabled;
        }
        set
        {
            this.buttonCall.Enabled = value;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The designer container is released only on explicit disposal, but base.Dispose runs on
        // both paths.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout stays suspended until every control is added. The button panel docks at the bottom,
    /// and Cancel is the form's CancelButton, so Escape closes the dialog.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonCall = new Button();
        this.buttonCancel = new Button();
        this.labelInfo = new Label();
        this.textPhone = new TextBox();
        this.labelPhone = new Label();
        this.pingAlert = new PictureBox();
        this.pingResult = new Label();
        this.panelButtons = new Panel();
        this.labelDivider = new Label();
        ((ISupportInitialize)(this.pingAlert)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        //
        // buttonCall
        //
        this.buttonCall.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonCall.Location = new Point(241, 10);
        this.buttonCall.Name = "buttonCall";
        this.buttonCall.Size = new Size(75, 23);
        this.buttonCall.TabIndex = 4;
        this.buttonCall.Text = "Call";
        this.buttonCall.UseVisualStyleBackColor = true;
        //
        // buttonCancel
        //
        this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonCancel.BackColor = SystemColors.Control;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(322, 10);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(75, 23);
        this.buttonCancel.TabIndex = 5;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = false;
        //
        // labelInfo
        //
        this.labelInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.labelInfo.Location = new Point(10, 11);
        this.labelInfo.Name = "labelInfo";
        this.labelInfo.Size = new Size(387, 22);
        this.labelInfo.TabIndex = 12;
        this.labelInfo.Text = "Enter the phone number to call.";
        //
        // textPhone
        //
        this.textPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.textPhone.Location = new Point(100, 43);
        this.textPhone.Name = "textPhone";
        this.textPhone.Size = new Size(215, 20);
        this.textPhone.TabIndex = 0;
        //
        // labelPhone
        //
        this.labelPhone.AutoSize = true;
        this.labelPhone.Location = new Point(16, 46);
        this.labelPhone.Name = "labelPhone";
        this.labelPhone.Size = new Size(81, 13);
        this.labelPhone.TabIndex = 42;
        this.labelPhone.Text = "Phone number:";
        //
        // pingAlert
        //
        this.pingAlert.Image = UiResources.ImageResource001();
        this.pingAlert.Location = new Point(321, 48);
        this.pingAlert.Name = "pingAlert";
        this.pingAlert.Size = new Size(76, 10);
        this.pingAlert.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pingAlert.TabIndex = 43;
        this.pingAlert.TabStop = false;
        //
        // pingResult
        //
        this.pingResult.AutoSize = true;
        this.pingResult.Location = new Point(97, 66);
        this.pingResult.Name = "pingResult";
        this.pingResult.Size = new Size(62, 13);
        this.pingResult.TabIndex = 44;
        this.pingResult.Text = "Status";
        //
        // panelButtons
        //
        this.panelButtons.Controls.Add(this.labelDivider);
        this.panelButtons.Controls.Add(this.buttonCancel);
        this.panelButtons.Controls.Add(this.buttonCall);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new Point(0, 100);
        this.panelButtons.Name = "panelButtons";
        this.panelButtons.Size = new Size(409, 44);
        this.panelButtons.TabIndex = 82;
        //
        // labelDivider
        //
        this.labelDivider.BorderStyle = BorderStyle.Fixed3D;
        this.labelDivider.Dock = DockStyle.Top;
        this.labelDivider.Location = new Point(0, 0);
        this.labelDivider.Name = "labelDivider";
        this.labelDivider.Size = new Size(409, 2);
        this.labelDivider.TabIndex = 45;
        this.labelDivider.Text = "labelDivider";
        //
        // DialerForm
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(409, 144);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.pingResult);
        this.Controls.Add(this.pingAlert);
        this.Controls.Add(this.labelPhone);
        this.Controls.Add(this.labelInfo);
        this.Controls.Add(this.textPhone);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DialerForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Call";
        ((ISupportInitialize)(this.pingAlert)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
