using PixelUp;

#nullable disable
public sealed class Placeholder
{
}
