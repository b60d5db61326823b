/*
 * Contract for a stage that reports whether it is enabled, exposes its state and resets.
 */
#nullable disable
internal interface IPipelineStage
{
  bool IsEnabled();

  object GetState();

  void Reset();
}
