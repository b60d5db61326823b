/*
 * Lets the user pick a model and scale, queue image files and run or cancel a batch, sharing one
 * OpenCV DNN super-resolution object through the form. The model combo boxes feed ChooseModel,
 * which stores the model name and weights path and configures superRes. Each queued file becomes a
 * JobState held in its list row's Tag. ItemContext.Execute then uses the form's superRes and
 * stored path to upscale one job. SetBusy switches the controls between the idle and running
 * states.
 */
using OpenCvSharp;
using OpenCvSharp.DnnSuperres;
using System;
using System.IO;
using System.Windows.Forms;

#nullable disable
public sealed partial class SuperResolutionForm
{
  private void InitializeOptions()
  {
    this.superRes = new DnnSuperResImpl();
    this.modelComboBox.Items.AddRange(new object[] { "EDSR", "ESPCN", "FSRCNN", "LapSRN" });
    this.scaleComboBox.Items.AddRange(new object[] { 2, 3, 4, 8 });
    this.modelComboBox.SelectedIndex = 1;
    this.scaleComboBox.SelectedIndex = 0;
    // Called by hand because the handlers are attached only afterwards, so the default ESPCN at
    // scale 2 is configured once at startup.
    this.ChooseModel(null, EventArgs.Empty);
    this.modelComboBox.SelectedIndexChanged += new EventHandler(this.ChooseModel);
    this.scaleComboBox.SelectedIndexChanged += new EventHandler(this.ChooseModel);
  }

  private void ChooseModel(object sender, EventArgs e)
  {
    this.modelName = this.modelComboBox.Text.ToLowerInvariant();
    // For LapSRN at scale 8 this gives the models folder's LapSRN_x8.pb; the file is only read
    // later in Execute.
    this.modelPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", this.modelComboBox.Text + "_x" + this.scaleComboBox.Text + ".pb");
    // The cast works because the scale items were added as boxed ints.
    this.superRes.SetModel(this.modelName, (int) this.scaleComboBox.SelectedItem);
  }

  private void SetBusy(bool busy)
  {
    // Chained assignment gives every input control the same enabled state, the opposite of
    // Cancel's.
    this.addButton.Enabled = this.addFilesMenuItem.Enabled = this.clearMenuItem.Enabled = this.startButton.Enabled = this.modelComboBox.Enabled = this.scaleComboBox.Enabled = !busy;
    this.cancelButton.Enabled = busy;
    this.progressBar.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
  }

  private void AddFiles(object sender, EventArgs e)
  {
    using (OpenFileDialog dialog = new OpenFileDialog())
    {
      dialog.Filter = ResourceStrings.Get(-236862994);
      dialog.Multiselect = true;
      if (dialog.ShowDialog(this) != DialogResult.OK)
        return;
      foreach (string fileName in dialog.FileNames)
        this.AddFile(fileName);
    }
  }

  private void AddFile(string fileName)
  {
    SuperResolutionForm.JobState job = new SuperResolutionForm.JobState(fileName);
    // Source is null when the file could not be decoded, leaving the size column empty; otherwise
    // width and height fill the format.
    string size = job.Source == null ? string.Empty : string.Format(ResourceStrings.Get(-236862977), job.Source.Width, job.Source.Height);
    // The row's Tag keeps the JobState so later processing can reach the job from its list entry.
    this.fileListView.Items.Add(new ListViewItem(new string[] { Path.GetFileName(fileName), size, Path.GetDirectoryName(fileName), ResourceStrings.Get(-236862960) })).Tag = job;
  }

  private void Start(object sender, EventArgs e) => this.ProcessFiles();

  private void Cancel(object sender, EventArgs e) => this.cancellationSource.Cancel();

  private void Clear(object sender, EventArgs e) => this.fileListView.Items.Clear();

  private void Exit(object sender, EventArgs e) => this.Close();

  private void About(object sender, EventArgs e)
  {
    MessageBox.Show(this, ResourceStrings.Get(-236863011), this.Text);
  }

  private sealed partial class JobState
  {
    public Mat Source;

    public JobState(string filePath)
    {
      this.filePath = filePath;
      // ImRead returns an empty Mat for unreadable files, in which case Source stays null.
      Mat image = Cv2.ImRead(filePath);
      if (!image.Empty())
        this.Source = image;
    }

    public string GetPath() => this.filePath;
  }

  private sealed partial class ItemContext
  {
    public void Execute()
    {
      using (Mat result = new Mat())
      {
        // The weights are read on every call from whatever path ChooseModel last stored.
        this.Owner.superRes.ReadModel(this.Owner.modelPath);
        // The result is the source scaled by the chosen factor, e.g. a 5 x 4 image at scale 8
        // becomes 40 x 32.
        this.Owner.superRes.Upsample(this.Job.Source, result);
        result.SaveImage(this.OutputPath);
      }
    }
  }
}
