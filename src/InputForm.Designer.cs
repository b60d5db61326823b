using System.Drawing;
using System.Windows.Forms;

#nullable disable
public sealed partial class InputForm
{
  private void InitializeComponent()
  {
    this.promptLabel = new Label();
    this.inputTextBox = new TextBox();
    this.okButton = new Button();
    this.promptLabel.AutoSize = true;
    this.promptLabel.Location = new Point(12, 12);
    this.promptLabel.Text = "Enter a value:";
    this.inputTextBox.Location = new Point(12, 32);
    this.inputTextBox.Width = 260;
    this.okButton.DialogResult = DialogResult.OK;
    this.okButton.Location = new Point(197, 62);
    this.okButton.Text = "OK";
    this.AcceptButton = this.okButton;
    this.ClientSize = new Size(284, 97);
    this.Controls.AddRange(new Control[] { this.promptLabel, this.inputTextBox, this.okButton });
    this.FormBorderStyle = FormBorderStyle.FixedDialog;
    this.Text = "PixelUp";
  }
}
