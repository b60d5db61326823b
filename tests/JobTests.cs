/*
 * xUnit tests that drive the super-resolution form through its controls, with one form and one
 * random temp folder per test instance. Files are queued by invoking the private AddFile through
 * reflection. Buttons and combo boxes are found by their position in the form's Controls. RunBatch
 * clicks Start, optionally clicks Cancel, then pumps messages until Start is enabled again.
 */
using OpenCvSharp;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class JobTests
{
  private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
  private readonly SuperResolutionForm form = new SuperResolutionForm();

  /// <summary>
  /// OfType keeps the AddRange order, so buttons 0, 1 and 2 are Add, Start and Cancel, and combo
  /// boxes 0 and 1 are model and scale.
  /// </summary>
  private T Control<T>(int index = 0) => this.form.Controls.OfType<T>().ElementAt(index);

  private ListViewItem Add(string name)
  {
    string path = Path.Combine(this.folder, name);
    // Every file starts as text, and only .png names are overwritten with a 4-row, 5-column image,
    // so other names stay undecodable.
    File.WriteAllText(path, "not an image");
    if (name.EndsWith(".png"))
      Cv2.ImWrite(path, new Mat(4, 5, MatType.CV_8UC3));
    typeof(SuperResolutionForm).GetMethod("AddFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { path });
    return this.Control<ListView>().Items.Cast<ListViewItem>().Last();
  }

  private string RunBatch(bool cancel = false)
  {
    this.form.Show();
    this.Control<Button>(1).PerformClick();
    if (cancel)
      this.Control<Button>(2).PerformClick();
    // Waits up to 30 seconds for Start to come back, which marks the end of the run.
    for (DateTime end = DateTime.Now.AddSeconds(30); !this.Control<Button>(1).Enabled && DateTime.Now < end;)
      Application.DoEvents();
    return this.Control<StatusStrip>().Items[0].Text;
  }

  [Fact]
  public void AddListsImagesWithSizeAndOthersWithout()
  {
    Assert.Equal(new[] { "a.png", "5 x 4", this.folder, "Waiting" }, this.Add("a.png").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
    Assert.Equal("", this.Add("b.txt").SubItems[1].Text);
  }

  [Fact]
  public void StartUpscalesOnceWithChosenModelAndScale()
  {
    this.Control<ComboBox>(0).SelectedItem = "LapSRN";
    this.Control<ComboBox>(1).SelectedItem = 8;
    ListViewItem image = this.Add("a.png");
    this.Add("b.txt");
    Assert.Equal("All images processed.", this.RunBatch());
    string output = Path.Combine(this.folder, "a_upscaled.png");
    // 5 x 4 at scale 8 yields 40 x 32.
    Assert.Equal(new Size(40, 32), Cv2.ImRead(output).Size());
    Assert.Equal("Done", image.SubItems[3].Text);
    // Three files are a.png, b.txt and a_upscaled.png, so the undecodable b.txt produced no
    // output.
    Assert.Equal(3, Directory.GetFiles(this.folder).Length);
    File.Delete(output);
    // A second run must not recreate the deleted output, since the image was already processed.
    this.RunBatch();
    Assert.False(File.Exists(output));
  }

  [Fact]
  public void CancelStopsBeforeNextImage()
  {
    this.Add("a.png");
    this.Add("b.png");
    Assert.Equal("Cancelled.", this.RunBatch(true));
    Assert.False(File.Exists(Path.Combine(this.folder, "b_upscaled.png")));
  }

  [Fact]
  public void ClearEmptiesListAndExitClosesWindow()
  {
    this.Add("a.png");
    this.form.Show();
    ToolStripItemCollection file = ((ToolStripMenuItem) this.form.MainMenuStrip.Items[0]).DropDownItems;
    // File menu entries 1 and 2 are Clear and Exit.
    file[1].PerformClick();
    Assert.Empty(this.Control<ListView>().Items);
    file[2].PerformClick();
    Assert.True(this.form.IsDisposed);
  }

  [Fact]
  public void InputFormOkClosesWithOk()
  {
    InputForm input = new InputForm();
    input.Shown += (s, e) => input.AcceptButton.PerformClick();
    Assert.Equal(DialogResult.OK, input.ShowDialog());
  }
}
