/*
 * Builds a vertically scrolling list of parameter rows for an element, grouped into one
 * BGroupFlowLayoutPanel per group name. RefreshParameters disposes all existing children. It then
 * walks the element's parameters filtered by bridge name and visibility, and creates a
 * BEditBoxParameterControl for each edit-box parameter under its GroupText. Groups are made on
 * first use and found by name in an ordered list. A rebuild runs on load outside design mode, when
 * Element changes after loading, and when the element reports a categories change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using System.ComponentModel;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
  public class BParametersControl : BFlowLayoutPanel
  {
    #region Fields

    private IBParameterControl _CurrentParameterControl;

    private BElement _Element;

    private List<KeyValuePair<string, BGroupFlowLayoutPanel>> _GroupControlsByNameCore;

    #endregion

    #region Constructors

    public BParametersControl()
    {
      FlowDirection = FlowDirection.TopDown;
      WrapContents = false;
      AutoScroll = true;
    }

    #endregion

    #region Methods

    /// <summary>
    /// The control is stretched to the group's width; sending it to the back keeps it at the end of
    /// the child collection, which the flow layout places last.
    /// </summary>
    protected virtual void AddControlCore(Control control, BGroupFlowLayoutPanel groupControl)
    {
      groupControl.SetStretch(control, true);
      groupControl.Controls.Add(control);
      control.SendToBack();
    }

    public virtual void AddControlCore(Control control, string groupName)
    {
      AddControlCore(control, GetGroupControlCore(groupName));
    }

    protected virtual BGroupFlowLayoutPanel AddGroupControlCore(string groupName)
    {
      BGroupFlowLayoutPanel result = new BGroupFlowLayoutPanel(groupName);
      // Registered in the name list so later parameters with the same group name land in this
      // panel.
      GroupControlsByNameCore.Add(new KeyValuePair<string, BGroupFlowLayoutPanel>(groupName, 
        result));
      result.TrimToLast = true;

      SetStretch(result, true);
      Controls.Add(result);
      result.SendToBack();

      return result;
    }

    protected virtual bool ContainsGroupControlCore(string groupName)
    {
      return FindGroupControlCore(groupName) != null;
    }

    /// <summary>
    /// Linear search with exact string comparison; the first match wins, and a null name matches a
    /// group created with null.
    /// </summary>
    protected virtual BGroupFlowLayoutPanel FindGroupControlCore(string groupName)
    {
      foreach (var keyValue in GroupControlsByNameCore)
      {
        if (keyValue.Key == groupName)
          return keyValue.Value;
      }

      return null;
    }

    /// <summary>
    /// Gets or creates the group, so a group exists only once it has at least one row.
    /// </summary>
    protected virtual BGroupFlowLayoutPanel GetGroupControlCore(string groupName)
    {
      BGroupFlowLayoutPanel result = FindGroupControlCore(groupName);
      if (result == null)
        result = AddGroupControlCore(groupName);

      return result;
    }

    protected virtual void OnElementChanged()
    {
      // Before loading the rebuild is skipped, because OnLoad builds the rows.
      if (Loaded) RefreshParameters();

      if (Element != null)
        Element.CategoriesChanged += 
          new ListChangedEventHandler(OnElementCategoriesChanged);
    }

    protected virtual void OnElementCategoriesChanged(object sender,
      ListChangedEventArgs e)
    {
      RefreshParameters();
    }

    protected override void OnLoad()
    {
      base.OnLoad();
      if (!DesignMode) RefreshParameters();
    }

    /// <summary>
    /// Needs a non-null Element; RefreshParameters checks that before calling it.
    /// </summary>
    protected virtual IEnumerable<IBParameter> GetParameters()
    {
      foreach (IBParameter value in BEx.GetVisible(BEx.GetWithBridgeName(Element.Parameters)))
        yield return value;
    }

    protected virtual void ClearControlsCore()
    {
      // Children are copied to an array first, because disposing a control removes it from the
      // collection being walked.
      var controls = new Control[this.Controls.Count];
      this.Controls.CopyTo(controls, 0);

      foreach (Control control in controls)
      {
        control.Dispose();
      }

      // The group list is cleared as well, so that the next rebuild creates fresh groups.
      GroupControlsByNameCore.Clear();
      this.Controls.Clear();

    }

    protected virtual void RefreshParameters()
    {
      if (Element != null)
      {
        #region Destroy Controls

        ClearControlsCore();

        #endregion

        #region Create & Fill Controls

        var componentIndex = 0;
        foreach (var component in GetParameters())
        {
          Control control = null;

          var editType = component.EditType;
          switch (editType)
          {
            // Only edit-box parameters get a row; any other edit type leaves control null and is
            // skipped.
            case BParameterEditType.EditBox:
              control = new BEditBoxParameterControl(Extension, component);
              break;
          }

          if (control != null)
          {
            // A read-only parameter disables the whole row, not only its edit box.
            if (component.ReadOnly) control.Enabled = false;

            AddControlCore(control, component.GroupText);
          }

          componentIndex++;
        }

        #endregion

      }
    }

    #endregion

    #region Properties

    #region Public Properties

    public virtual IBParameterControl CurrentParameterControl
    {
      get { return _CurrentParameterControl; }
    }

    public virtual BElement Element
    {
      get { return _Element; }
      set
      {
        // Assigning the same element again does nothing, so no rebuild and no extra handler.
        if (_Element == value) return;

        _Element = value;
        OnElementChanged();
      }
    }

    #endregion

    #region Protected Properties

    protected virtual List<KeyValuePair<string, BGroupFlowLayoutPanel>> GroupControlsByNameCore
    {
      get 
      {
        // Created on first access, so the group list is never null for callers.
        if (_GroupControlsByNameCore == null)
          GroupControlsByNameCore = new List<KeyValuePair<string, BGroupFlowLayoutPanel>>();

        return _GroupControlsByNameCore; 
      }
      set { _GroupControlsByNameCore = value; }
    }

    protected virtual IEnumerable<BGroupFlowLayoutPanel> GroupControlsCore
    {
      get
      {
        foreach (var keyValue in GroupControlsByNameCore)
          yield return keyValue.Value;
      }
    }

    #endregion

    #endregion  
  }
}
