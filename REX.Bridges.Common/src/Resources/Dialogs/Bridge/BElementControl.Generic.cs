/*
 * Edits one typed element by handing it to child controls for categories, family type, parameters
 * and the categories image, along with a copy-from-first check box and a more-parameters link.
 * Setting Element runs OnElementChanged only once the handle exists, and that method wraps the
 * whole reload in BeginUpdate and EndUpdate. Element property changes for IsFirst and
 * CopyFromFirst recompute the check box and the enabled state, and a FamilyName change re-checks
 * the link. Ticking the check box writes CopyFromFirst back to the element and disables the other
 * child controls.
 */
using System;
using System.ComponentModel;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
  public class BElementControl<T> : BElementControl, IBElementControl<T> where T : BElement
  {
    #region Fields

    private T elementCore;

    #endregion

    #region Constructors

    public BElementControl()
    {
      #region Handle Controls Events

      CheckBoxesControlCore.CopyFromFirstCheckBoxCheckedChanged 
        += new EventHandler(OnCopyFromFirstCheckBoxCheckedChanged);
      LinkLabelsControlCore.MoreParametersLinkLabelClick 
        += new EventHandler(OnMoreParametersLinkLabelClick);

      #endregion

    }

    #endregion

    #region Methods

    protected override void OnElementChanged()
    {
      BeginUpdate();

      // The caption follows the element name and is cleared for a null element; the early return
      // still ends the update.
      Text = Element != null ? Element.Name : null;
      if (Element == null)
      {
        EndUpdate(true);
        return;
      }
      // Element is non-null from here on.
      Element.NameChanged += new EventHandler(OnElementNameChanged);

      base.OnElementChanged();
      CategoriesControlCore.Element = Element;

      // The family type name is saved before the family type control gets the element; if that
      // assignment changed it, a non-empty saved name is written back.
      var familyTypeName = Element.FamilyTypeName;

      FamilyTypeControlCore.Element = Element;
      if (Element.FamilyTypeName != familyTypeName
        && !string.IsNullOrEmpty(familyTypeName))
      {
        Element.FamilyTypeName = familyTypeName;
      }

      ParametersControlCore.Element = Element;

      CategoriesImageControlCore.Element = Element;

      // The link is shown only when the extension's product type equals 1, and its enabled state
      // then follows HasMoreParameters.
      LinkLabelsControlCore.MoreParametersLinkLabelVisible = true;
      if (Extension.ProductType == (REXInterfaceType)1)
      {
        SetEnabledOnMoreParametersLink();
      }
      else 
      { 
        LinkLabelsControlCore.MoreParametersLinkLabelVisible = false; 
      }

      SetCheckBoxesControlCore();

      if (elementCore != null)
      {
        elementCore.PropertyChanged 
          += new PropertyChangedEventHandler(_Element_PropertyChanged);
      }
      EndUpdate(true);
    }

    private void SetCheckBoxesControlCore()
    {
      // With the first-element mechanism off, the check box is hidden and the enabled state is
      // left as it is.
      CheckBoxesControlCore.CopyFromFirstVisible
        = Element.EnableBElementWithFirstMechanism;

      if (Element.EnableBElementWithFirstMechanism)
        if (Element.AsIBElementWithFirst.IsFirst)
        {
          // The first element has nothing to copy from, so the box is hidden and all child
          // controls are enabled.
          CheckBoxesControlCore.CopyFromFirstVisible = false;
          EnableGUI(true);
        }
        else
        {
          CheckBoxesControlCore.CopyFromFirstEnabled = true;
          CheckBoxesControlCore.CopyFromFirstChecked
            = Element.AsIBElementWithFirst.CopyFromFirst;
          // Other elements show the box ticked according to CopyFromFirst, and the child controls
          // are disabled while copying.
          EnableGUI(!CheckBoxesControlCore.CopyFromFirstChecked);
        }
    }

    private void _Element_PropertyChanged(object sender, 
      PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "IsFirst")
        SetCheckBoxesControlCore();
      if (e.PropertyName == "CopyFromFirst")
        SetCheckBoxesControlCore();
      if (e.PropertyName == "FamilyName"
        && LinkLabelsControlCore.MoreParametersLinkLabelVisible)
      {
        SetEnabledOnMoreParametersLink();
      }
    }

    private void SetEnabledOnMoreParametersLink()
    {
      if (Element != null && Element.HasMoreParameters)
      {
        LinkLabelsControlCore.MoreParametersLinkLabelEnabled = true;
      }
      else
      {
        LinkLabelsControlCore.MoreParametersLinkLabelEnabled = false;
      }
    }

    protected virtual void OnElementNameChanged(object sender, EventArgs e)
    {
      Text = Element.Name;
    }

    protected virtual void OnMoreParametersLinkLabelClick(object sender, EventArgs e)
    {
      if (Extension.ControlsBridge != null)
      {
        Extension.ControlsBridge.ShowMoreParametersForm(Element);
      }
    }

    protected virtual void OnCopyFromFirstCheckBoxCheckedChanged(object sender, EventArgs e)
    {
      // The old value is read first so that CopyDataFromFirst runs only on a change from false to
      // true; unticking only re-enables the controls.
      var oldValue = Element.AsIBElementWithFirst.CopyFromFirst;

      var newValue = CheckBoxesControlCore.CopyFromFirstChecked;
      Element.AsIBElementWithFirst.CopyFromFirst = newValue;

      if (newValue && !oldValue)
        Element.AsIBElementWithFirst.CopyDataFromFirst();

      EnableGUI(!newValue);
    }

    protected virtual void EnableGUI(bool enable)
    {
      LinkLabelsControlCore.Enabled = enable;
      CategoriesControlCore.Enabled = enable;
      ParametersControlCore.Enabled = enable;
      FamilyTypeControlCore.Enabled = enable;
    }

    #endregion

    #region Properties

    #region Public Properties

    public virtual new T Element
    {
      get { return elementCore; }
      set
      {
        if (elementCore == value) return;

        elementCore = value;
        // Before the handle exists OnElementChanged is not called here, and only the link's
        // enabled state is updated.
        if (IsHandleCreated) OnElementChanged();

        SetEnabledOnMoreParametersLink();
      }
    }

    BElement IBElementControl.Element
    {
      get { return Element; }
    }

    string IBElementControl.Name
    {
      get { return this.Name; }
    }

    #endregion

    #endregion
  }
}
