/*
 * The main window upscales a batch of listed images with an OpenCvSharp DNN super-resolution
 * model. ProcessFiles walks the list view on the UI thread and gives each pending item's JobState
 * and output path to an ItemContext. It runs that context's Execute on the thread pool and updates
 * the item's status column before and after the run. SetBusy brackets the whole batch, and the
 * cancellation source is recreated for every run.
 */
using OpenCvSharp.DnnSuperres;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

#nullable disable
public sealed partial class SuperResolutionForm : Form
{
  private CancellationTokenSource cancellationSource;
  private string modelPath = string.Empty;
  private string modelName = string.Empty;
  private string outputFolder = string.Empty;
  private DnnSuperResImpl superRes;
  private IContainer components;
  private Button addButton;
  private Button startButton;
  private Button cancelButton;
  private ComboBox modelComboBox;
  private ComboBox scaleComboBox;
  private ProgressBar progressBar;
  private ListView fileListView;
  private StatusStrip statusStrip;
  private ToolStripStatusLabel statusLabel;
  private Label modelLabel;
  private Label scaleLabel;
  private MenuStrip menuStrip;
  private ToolStripMenuItem fileMenuItem;
  private ToolStripMenuItem addFilesMenuItem;
  private ToolStripMenuItem clearMenuItem;
  private ToolStripMenuItem exitMenuItem;
  private ToolStripMenuItem helpMenuItem;
  private ToolStripMenuItem aboutMenuItem;

  public SuperResolutionForm()
  {
    this.InitializeComponent();
    this.InitializeOptions();
    // This runs during construction and returns at once if the list view has no items yet.
    this.ProcessFiles();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Because the method is async void, every exception must be handled here; the two catches and
  /// the finally cover all the awaited work.
  /// </summary>
  private async void ProcessFiles()
  {
    if (this.fileListView.Items.Count == 0)
      return;
    this.cancellationSource = new CancellationTokenSource();
    this.SetBusy(true);
    try
    {
      try
      {
        foreach (ListViewItem item in this.fileListView.Items)
        {
          SuperResolutionForm.ItemContext context = new SuperResolutionForm.ItemContext();
          context.Owner = this;
          // Column 3 holds the status text, and items already showing the string set after
          // completion are skipped.
          if (item.SubItems[3].Text == ResourceStrings.Get(-236862722))
            continue;
          context.Job = (SuperResolutionForm.JobState) item.Tag;
          // Jobs without a source are left untouched and keep their current status.
          if (context.Job.Source == null)
            continue;
          item.SubItems[3].Text = ResourceStrings.Get(-236862738);
          // The output file sits beside its input: for C:\img\photo.png it is C:\img\photo
          // followed by the suffix string.
          context.OutputPath = Path.Combine(Path.GetDirectoryName(context.Job.GetPath()), Path.GetFileNameWithoutExtension(context.Job.GetPath()) + ResourceStrings.Get(-236862758));
          // The token is checked only before Execute starts; once it is running, the work finishes
          // before any cancellation is seen.
          await Task.Run(new Action(context.Execute), this.cancellationSource.Token);
          item.SubItems[3].Text = ResourceStrings.Get(-236862722);
        }
        this.statusLabel.Text = ResourceStrings.Get(-236862775);
      }
      catch (OperationCanceledException)
      {
        this.statusLabel.Text = ResourceStrings.Get(-236862943);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ResourceStrings.Get(-236862855) + ex.Message, ResourceStrings.Get(-236862882), MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.statusLabel.Text = ResourceStrings.Get(-236862899);
      }
    }
    finally
    {
      // This runs after success, cancellation or error, and undoes the SetBusy(true) above.
      this.SetBusy(false);
    }
  }

  public sealed class ImageOptions
  {
    private int width;
    private int height;
    private double scaleFactor;
    private long elapsedTicks;
    private bool isDone;

    public ImageOptions()
    {
    }
  }

  private sealed partial class JobState
  {
    private SuperResolutionForm.ImageOptions options;
    private string filePath = string.Empty;
  }

  private sealed partial class ItemContext
  {
    public SuperResolutionForm.JobState Job;
    public string OutputPath;
    public SuperResolutionForm Owner;
  }

  private sealed class BatchContext
  {
    public int Index;
    public SuperResolutionForm.RunInfo Info;
  }

  private sealed class RunInfo
  {
    public SuperResolutionForm Owner;
    public long Elapsed;
    public SuperResolutionForm.ImageOptions Options;
  }

  private sealed class FileTask
  {
    public string Path;
    public SuperResolutionForm Owner;
    public int Attempts;
  }
}
