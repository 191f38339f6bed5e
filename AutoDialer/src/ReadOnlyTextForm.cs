using System.Windows.Forms;

public sealed partial class ReadOnlyTextForm : Form {
  public ReadOnlyTextForm() {
    InitializeComponent();
  }
}
