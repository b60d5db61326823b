/*
 * A static holder for integer-keyed string lookups. It keeps a thread-safe cache, raw byte data
 * and a stream reader wrapper, and its static constructor sets up that state once.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;

#nullable disable
internal static partial class ResourceStrings
{
  private static ConcurrentDictionary<int, string> cache;
  private static byte[] data;
  private static short version;
  private static ResourceStrings.Flags flags;
  private static ResourceStrings.StreamBuffer reader;
  private static int offset;
  private static int length;
  private static byte[] key;
  private static int counter;

  [MethodImpl(MethodImplOptions.NoInlining)]
  static ResourceStrings()
  {
    int seed = -733007949;
    int mask = -153528597 ^ seed;
    ResourceStrings.cache = new ConcurrentDictionary<int, string>();
    // ORs bit 16 into the flags and keeps any bits already set.
    ResourceStrings.flags = (ResourceStrings.Flags) 16 | ResourceStrings.flags;
    ResourceStrings.counter += ~-(-~~-~-~(256917390 - seed + mask));
  }

  private sealed class StreamBuffer
  {
    private Stream stream;
    private byte[] buffer;

    public StreamBuffer(Stream stream)
    {
      this.stream = stream;
      // A four-byte scratch buffer allocated once per reader.
      this.buffer = new byte[4];
    }
  }
}
