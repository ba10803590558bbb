/*
 * Shows an element's categories image in a white panel with a black border. Assigning Element
 * subscribes to the element's PropertyChanged and reloads the image. A later change reported for
 * "Categories" reloads it again, and a null element clears the image.
 */
using System.ComponentModel;
using System.Drawing;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
  public class BElementCategoriesImageControl : BImagePanel, 
    IBElementControl<BElement>
  {
    #region Fields

    private BElement elementCore;

    #endregion

    #region Constructors

    public BElementCategoriesImageControl()
    {
      InitializeControl();
    }

    public BElementCategoriesImageControl(BExtension extension)
      : base(extension)
    {
      InitializeControl();
    }
    
    #endregion

    #region Methods

    private void InitializeControl()
    {
      BackColor = Color.White;
      BorderColor = Color.Black;
    }

    protected virtual void OnElementChanged()
    {
      if (Element != null) 
        Element.PropertyChanged += new PropertyChangedEventHandler(OnElementPropertyChanged);

      RefreshImage();
    }

    protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "Categories")
      {
        RefreshImage();
      }
    }

    /// <summary>
    /// RefreshImage gets its image through this virtual method; with no element it returns null.
    /// </summary>
    protected virtual Image GetImage()
    {
      if (Element != null)
        return Element.CategoriesImage;

      return null;
    }

    public virtual void RefreshImage()    
    {
      Image = GetImage();
    }

    #endregion

    #region Properties

    #region Public Properties

    public virtual BElement Element
    {
      set
      {
        // Assigning the same element again neither reloads the image nor adds another handler.
        if (elementCore == value) return;

        elementCore = value;
        OnElementChanged();
      }
      get { return elementCore; }
    }

    string IBElementControl.Name
    {
      get { return Name; }
    }

    #endregion

    #endregion
  }
}
