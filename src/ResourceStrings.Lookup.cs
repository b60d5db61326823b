/*
 * Returns display strings by integer id, filling a shared cache from an embedded text resource
 * whenever the cache is found empty.
 */
using System.IO;

#nullable disable
internal static partial class ResourceStrings
{
  public static string Get(int id)
  {
    if (ResourceStrings.cache.IsEmpty)
    {
      using (StreamReader table = new StreamReader(typeof(ResourceStrings).Assembly.GetManifestResourceStream("PixelUp.strings.txt")))
      {
        // Each line is split at its first '=', so the text after it may contain further '=' signs.
        for (string line = table.ReadLine(); line != null; line = table.ReadLine())
          ResourceStrings.cache[int.Parse(line.Substring(0, line.IndexOf('=')))] = line.Substring(line.IndexOf('=') + 1);
      }
    }
    return ResourceStrings.cache[id];
  }

  private enum Flags
  {
  }
}
