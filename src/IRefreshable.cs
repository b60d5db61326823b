/*
 * Contract for objects that can be told to refresh themselves.
 */
#nullable disable
internal interface IRefreshable
{
  void Refresh();
}
