using System;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
public sealed partial class SuperResolutionForm
{
  private void InitializeComponent()
  {
    this.menuStrip = new MenuStrip();
    this.addFilesMenuItem = new ToolStripMenuItem("&Add Files...", null, new EventHandler(this.AddFiles));
    this.clearMenuItem = new ToolStripMenuItem("&Clear", null, new EventHandler(this.Clear));
    this.exitMenuItem = new ToolStripMenuItem("E&xit", null, new EventHandler(this.Exit));
    this.fileMenuItem = new ToolStripMenuItem("&File", null, this.addFilesMenuItem, this.clearMenuItem, this.exitMenuItem);
    this.aboutMenuItem = new ToolStripMenuItem("&About", null, new EventHandler(this.About));
    this.helpMenuItem = new ToolStripMenuItem("&Help", null, this.aboutMenuItem);
    this.modelLabel = new Label();
    this.modelComboBox = new ComboBox();
    this.scaleLabel = new Label();
    this.scaleComboBox = new ComboBox();
    this.addButton = new Button();
    this.startButton = new Button();
    this.cancelButton = new Button();
    this.fileListView = new ListView();
    this.progressBar = new ProgressBar();
    this.statusStrip = new StatusStrip();
    this.statusLabel = new ToolStripStatusLabel("Ready");
    this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.helpMenuItem });
    this.modelLabel.AutoSize = true;
    this.modelLabel.Location = new Point(12, 36);
    this.modelLabel.Text = "Model:";
    this.modelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.modelComboBox.Location = new Point(60, 32);
    this.modelComboBox.Width = 100;
    this.scaleLabel.AutoSize = true;
    this.scaleLabel.Location = new Point(175, 36);
    this.scaleLabel.Text = "Scale:";
    this.scaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.scaleComboBox.Location = new Point(220, 32);
    this.scaleComboBox.Width = 60;
    this.addButton.Location = new Point(300, 31);
    this.addButton.Text = "Add";
    this.addButton.Click += new EventHandler(this.AddFiles);
    this.startButton.Location = new Point(385, 31);
    this.startButton.Text = "Start";
    this.startButton.Click += new EventHandler(this.Start);
    this.cancelButton.Enabled = false;
    this.cancelButton.Location = new Point(470, 31);
    this.cancelButton.Text = "Cancel";
    this.cancelButton.Click += new EventHandler(this.Cancel);
    this.fileListView.Columns.Add("File", 160);
    this.fileListView.Columns.Add("Size", 90);
    this.fileListView.Columns.Add("Folder", 260);
    this.fileListView.Columns.Add("Status", 100);
    this.fileListView.Location = new Point(12, 62);
    this.fileListView.Size = new Size(616, 300);
    this.fileListView.View = View.Details;
    this.progressBar.Location = new Point(12, 370);
    this.progressBar.Size = new Size(616, 20);
    this.statusStrip.Items.Add(this.statusLabel);
    this.ClientSize = new Size(640, 420);
    this.Controls.AddRange(new Control[] { this.modelLabel, this.modelComboBox, this.scaleLabel, this.scaleComboBox, this.addButton, this.startButton, this.cancelButton, this.fileListView, this.progressBar, this.statusStrip, this.menuStrip });
    this.MainMenuStrip = this.menuStrip;
    this.Text = "PixelUp";
  }
}
