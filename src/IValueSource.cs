/*
 * Declares an empty generic internal interface that requires no members.
 */
#nullable disable
internal interface IValueSource<T>
{
}
