/*
 * Abstract generic base whose methods do nothing or return false or null.
 */
#nullable disable
internal abstract class StateBase<T>
{
  public void Refresh()
  {
  }

  public bool IsEnabled() => false;

  public object GetState() => null;

  public void Reset()
  {
  }
}
