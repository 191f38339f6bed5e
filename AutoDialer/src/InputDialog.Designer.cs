partial class InputDialog {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.Label inputLabel;
  private System.Windows.Forms.TextBox inputText;
  private System.Windows.Forms.Label codeLabel;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.Label questionLabel;
  private System.Windows.Forms.LinkLabel questionLink;
  private System.Windows.Forms.PictureBox messagePicture;
  private System.Windows.Forms.Label messageLabel;
  private System.Windows.Forms.Panel dataPanel;
  private System.Windows.Forms.Label horizontalLine;
  private System.Windows.Forms.Button forwardButton;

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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDialog));
    this.cancelButton = new System.Windows.Forms.Button();
    this.inputLabel = new System.Windows.Forms.Label();
    this.inputText = new System.Windows.Forms.TextBox();
    this.codeLabel = new System.Windows.Forms.Label();
    this.messagePicture = new System.Windows.Forms.PictureBox();
    this.messageLabel = new System.Windows.Forms.Label();
    this.okButton = new System.Windows.Forms.Button();
    this.questionLabel = new System.Windows.Forms.Label();
    this.questionLink = new System.Windows.Forms.LinkLabel();
    this.dataPanel = new System.Windows.Forms.Panel();
    this.forwardButton = new System.Windows.Forms.Button();
    this.horizontalLine = new System.Windows.Forms.Label();
    ((System.ComponentModel.ISupportInitialize)(this.messagePicture)).BeginInit();
    this.dataPanel.SuspendLayout();
    this.SuspendLayout();
    // 
    // cancelButton
    // 
    resources.ApplyResources(this.cancelButton, "cancelButton");
    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.cancelButton.Name = "cancelButton";
    this.cancelButton.UseVisualStyleBackColor = true;
    // 
    // inputLabel
    // 
    resources.ApplyResources(this.inputLabel, "inputLabel");
    this.inputLabel.Name = "inputLabel";
    // 
    // inputText
    // 
    resources.ApplyResources(this.inputText, "inputText");
    this.inputText.Name = "inputText";
    // 
    // codeLabel
    // 
    resources.ApplyResources(this.codeLabel, "codeLabel");
    this.codeLabel.Name = "codeLabel";
    // 
    // messagePicture
    // 
    resources.ApplyResources(this.messagePicture, "messagePicture");
    this.messagePicture.Name = "messagePicture";
    this.messagePicture.TabStop = false;
    // 
    // messageLabel
    // 
    resources.ApplyResources(this.messageLabel, "messageLabel");
    this.messageLabel.Name = "messageLabel";
    // 
    // okButton
    // 
    resources.ApplyResources(this.okButton, "okButton");
    this.okButton.Name = "okButton";
    this.okButton.UseVisualStyleBackColor = true;
    // 
    // questionLabel
    // 
    resources.ApplyResources(this.questionLabel, "questionLabel");
    this.questionLabel.Name = "questionLabel";
    // 
    // questionLink
    // 
    resources.ApplyResources(this.questionLink, "questionLink");
    this.questionLink.LinkColor = System.Drawing.Color.Blue;
    this.questionLink.Name = "questionLink";
    ((System.Windows.Forms.Label)this.questionLink).TabStop = true;
    // 
    // dataPanel
    // 
    resources.ApplyResources(this.dataPanel, "dataPanel");
    this.dataPanel.Controls.Add(this.forwardButton);
    this.dataPanel.Controls.Add(this.horizontalLine);
    this.dataPanel.Controls.Add(this.cancelButton);
    this.dataPanel.Controls.Add(this.messagePicture);
    this.dataPanel.Controls.Add(this.okButton);
    this.dataPanel.Controls.Add(this.messageLabel);
    this.dataPanel.Name = "dataPanel";
    // 
    // forwardButton
    // 
    resources.ApplyResources(this.forwardButton, "forwardButton");
    this.forwardButton.Name = "forwardButton";
    this.forwardButton.UseVisualStyleBackColor = true;
    // 
    // horizontalLine
    // 
    resources.ApplyResources(this.horizontalLine, "horizontalLine");
    this.horizontalLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.horizontalLine.Name = "horizontalLine";
    // 
    // InputDialog
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this.cancelButton;
    this.Controls.Add(this.dataPanel);
    this.Controls.Add(this.questionLink);
    this.Controls.Add(this.questionLabel);
    this.Controls.Add(this.codeLabel);
    this.Controls.Add(this.inputText);
    this.Controls.Add(this.inputLabel);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "_";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    ((System.ComponentModel.ISupportInitialize)(this.messagePicture)).EndInit();
    this.dataPanel.ResumeLayout(false);
    this.dataPanel.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  #endregion
}
