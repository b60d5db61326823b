/*
 * Starts the Windows Forms application by showing the super-resolution form. It also declares
 * three worker classes that share a StateBase<int> base and the same five interfaces. Each
 * worker's constructor stores its state argument and the managed ID of the thread that created it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

#nullable disable
internal static class ThreadBoundStates
{
  internal sealed class PrimaryWorker :
    StateBase<int>,
    IStateObserver,
    IValueSource<int>,
    IRefreshable,
    IPipelineStage
  {
    private int state;
    private int current;
    private int initialThreadId;
    private int index;
    /// <summary>
    /// Total is the only public field here, so outside code can read and write it directly.
    /// </summary>
    public int Total;
    private int count;
    private int step;
    private IValueSource<int> source;
    private int limit;

    [DebuggerHidden]
    public PrimaryWorker(int state)
    {
      this.state = state;
      this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
    }
  }

  internal sealed class SecondaryWorker :
    StateBase<int>,
    IStateObserver,
    IValueSource<int>,
    IRefreshable,
    IPipelineStage
  {
    private int state;
    private int current;
    private int initialThreadId;
    private int index;
    public int Total;
    private int count;
    private IValueSource<int> source;

    [DebuggerHidden]
    public SecondaryWorker(int state)
    {
      this.state = state;
      this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
    }
  }

  internal sealed class TertiaryWorker :
    StateBase<int>,
    IStateObserver,
    IValueSource<int>,
    IRefreshable,
    IPipelineStage
  {
    private int state;
    private int current;
    private int initialThreadId;
    private int index;

    [DebuggerHidden]
    public TertiaryWorker(int state)
    {
      this.state = state;
      this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
    }
  }
}

namespace PixelUp
{
  internal static class Program
  {
    /// <summary>
    /// Windows Forms controls need a single-threaded apartment on the UI thread, hence STAThread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      // Visual styles must be enabled before any control is created, so this call comes before the
      // form is built.
      Application.EnableVisualStyles();
      // Run blocks and pumps messages until the form closes.
      Application.Run(new SuperResolutionForm());
    }
  }
}
