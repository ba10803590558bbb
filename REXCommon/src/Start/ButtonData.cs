using System;
using System.Drawing;

namespace REX.Common.Start
{
  /// <summary>
  /// One button of a start: the id its command is run with, its text and images, and the host's
  /// element made for it.
  /// </summary>
  public class ButtonData
  {
    public String Id;
    public String Text;
    public Image Image;
    public Image LargeImage;
    public String ImagePath = "";
    public String LargeImagePath = "";
    public Object ButtonObject;

    public ButtonData(String id, String text)
    {
      Id = id;
      Text = text;
    }
  }
}
