/*
 * A modal dialog that asks the user to append or overwrite, with append checked by default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ChoiceDialog : Form
{
    IContainer components;
    Button _btnCancel;
    Button _btnOk;
    RadioButton _btnAppend;
    RadioButton _btnOverwrite;
    Label _lblMessage;

    public ChoiceDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns true for append and false for overwrite. Any result other than OK, such as Cancel or
    /// closing the window, throws OperationCanceledException instead.
    /// </summary>
    public static bool ShowChoice()
    {
        using (ChoiceDialog choice = new ChoiceDialog())
        {
            if (DialogResult.OK != choice.ShowDialog())
                throw new OperationCanceledException();

            return choice._btnAppend.Checked;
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

    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoiceDialog));
        _btnCancel = new Button();
        _btnOk = new Button();
        _btnAppend = new RadioButton();
        _btnOverwrite = new RadioButton();
        _lblMessage = new Label();
        this.SuspendLayout();

        resources.ApplyResources(_btnCancel, ResourceKeys.Get(2018003737));
        _btnCancel.DialogResult = DialogResult.Cancel;
        _btnCancel.Name = ResourceKeys.Get(2018003737);
        _btnCancel.UseVisualStyleBackColor = true;

        resources.ApplyResources(_btnOk, ResourceKeys.Get(2018004429));
        _btnOk.BackColor = SystemColors.Control;
        _btnOk.DialogResult = DialogResult.OK;
        _btnOk.Name = ResourceKeys.Get(2018004429);
        _btnOk.UseVisualStyleBackColor = false;

        resources.ApplyResources(_btnAppend, ResourceKeys.Get(2018010670));
        _btnAppend.Checked = true;
        _btnAppend.Name = ResourceKeys.Get(2018010670);
        _btnAppend.TabStop = true;
        _btnAppend.UseVisualStyleBackColor = true;

        resources.ApplyResources(_btnOverwrite, ResourceKeys.Get(2018011078));
        _btnOverwrite.Name = ResourceKeys.Get(2018011078);
        _btnOverwrite.UseVisualStyleBackColor = true;

        resources.ApplyResources(_lblMessage, ResourceKeys.Get(2018004115));
        _lblMessage.Name = ResourceKeys.Get(2018004115);

        AcceptButton = _btnOk;
        resources.ApplyResources(this, ResourceKeys.Get(2018003996));
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = _btnCancel;
        this.Controls.Add(_btnCancel);
        this.Controls.Add(_lblMessage);
        this.Controls.Add(_btnOk);
        this.Controls.Add(_btnOverwrite);
        this.Controls.Add(_btnAppend);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = ResourceKeys.Get(2018011132);
        ShowIcon = false;
        ShowInTaskbar = false;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
