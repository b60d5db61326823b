/*
 * A form holding a prompt label, a text box and an OK button, all built by InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
public sealed partial class InputForm : Form
{
  private IContainer components;
  private Label promptLabel;
  private TextBox inputTextBox;
  private Button okButton;

  public InputForm() => this.InitializeComponent();

  /// <summary>
  /// Designer-created components are released only on explicit disposal, not from the finalizer
  /// path.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }
}
