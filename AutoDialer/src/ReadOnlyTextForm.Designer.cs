partial class ReadOnlyTextForm {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  private System.Windows.Forms.TextBox messageText;

  /// <summary>
  /// Releases unmanaged and - optionally - managed resources.
  /// </summary>
  /// <param name="disposing"><b>True</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadOnlyTextForm));
    this.messageText = new System.Windows.Forms.TextBox();
    this.SuspendLayout();
    // 
    // messageText
    // 
    this.messageText.AcceptsReturn = true;
    this.messageText.AcceptsTab = true;
    this.messageText.Dock = System.Windows.Forms.DockStyle.Fill;
    this.messageText.Location = new System.Drawing.Point(0, 0);
    this.messageText.Multiline = true;
    this.messageText.Name = "messageText";
    this.messageText.ReadOnly = true;
    this.messageText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.messageText.ShortcutsEnabled = false;
    this.messageText.Size = new System.Drawing.Size(337, 240);
    this.messageText.TabIndex = 0;
    this.messageText.Text = resources.GetString("messageText.Text");
    // 
    // ReadOnlyTextForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(337, 240);
    this.Controls.Add(this.messageText);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "_1";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "_";
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  #endregion
}
