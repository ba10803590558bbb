using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace REX.Common.Tools.Drawing
{
  /// <summary>
  /// Temporary image files for host menus that take images only by file name.
  /// </summary>
  public static class BitmapConvert
  {
    private static readonly List<string> tempFiles = new List<string>();

    /// <summary>
    /// Copies an image file to a temporary file and returns its name.
    /// </summary>
    public static string CreateTempFile(string FileName)
    {
      string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + Path.GetExtension(FileName));
      File.Copy(FileName, temp);
      tempFiles.Add(temp);
      return temp;
    }

    /// <summary>
    /// Writes an image to a temporary PNG file and returns its name; "" for no image.
    /// </summary>
    public static string CreateTempPNG(Image Picture)
    {
      if (Picture == null)
        return "";
      string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
      Picture.Save(temp, ImageFormat.Png);
      tempFiles.Add(temp);
      return temp;
    }

    /// <summary>
    /// Deletes the temporary files made so far; one that cannot be deleted is left.
    /// </summary>
    public static void RemoveTemporaryFiles()
    {
      foreach (string file in tempFiles)
      {
        try
        {
          File.Delete(file);
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
      }
      tempFiles.Clear();
    }
  }
}
