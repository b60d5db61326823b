/*
 * Declares an empty internal interface, so implementers owe no members.
 */
#nullable disable
internal interface IStateObserver
{
}
