/*
 * An empty sealed class with no members, state or behavior.
 */
#nullable disable
public sealed class Placeholder
{
}
