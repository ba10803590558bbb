using System.Text;

namespace RevitEntityDataOperations
{
  /// <summary>
  /// Turns the bytes of a serialized model into the string kept in extensible storage and back.
  /// UTF-8 round-trips any text that was written as UTF-8, a byte order mark included.
  /// </summary>
  internal static class StringByteConversion
  {
    public static byte[] GetBytes(string text)
    {
      return Encoding.UTF8.GetBytes(text);
    }

    public static string GetString(byte[] bytes)
    {
      return Encoding.UTF8.GetString(bytes);
    }
  }
}
