/*
 * Shows one parameter as a row: the label text and an optional symbol are painted on the left, and
 * an edit box anchored to the right edge holds the value. Assigning Parameter goes through
 * SetParameter. It detaches the old parameter's events, unit registration and validation, then
 * attaches the new parameter and loads its value, error, tooltip and read-only flag into the box.
 * Parameter events push value, error, read-only and visibility changes into the box or the row
 * height. Validating the control reads the box back through Extension.DFM and writes
 * Parameter.Value. Error icon and tooltip come from the containing BExtensionForm, so they are
 * applied in SetParameter if that form is already found, or in OnHandleCreated.
 */
using System;
using System.Drawing;
using REX.Controls.Common;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
  public class BEditBoxParameterControl : BPanel, IBParameterControl
  {
    #region Fields

    #region Private Fields

    /// <summary>
    /// The edit box takes focus whenever the row is clicked, and its value is kept in step with the
    /// parameter in both directions.
    /// </summary>
    private BEditBox _EditBox;

    /// <summary>
    /// Cached result of FindForm; while it is null the lookup is repeated on every access of
    /// ExtensionForm.
    /// </summary>
    private BExtensionForm _ExtensionForm;

    /// <summary>
    /// Height restored when a hidden parameter becomes visible again; zero means it has not been
    /// computed yet.
    /// </summary>
    private int _ExpandedHeightCore;

    private IBParameter _Parameter;

    protected const string TextPropertyName = "Text";

    #region DefaultValue

    private static readonly Padding BMargin = BDefaultValue.Forms.BEDitBoxParameterControl.BMargin;
    private static readonly Size BMaximumSize = BDefaultValue.Forms.BEDitBoxParameterControl.BMaximumSize;
    private static readonly Size BMinimumSize = BDefaultValue.Forms.BEDitBoxParameterControl.BMinimumSize;
    private static readonly Padding BPadding = BDefaultValue.Forms.BEDitBoxParameterControl.BPadding;
    private static readonly Size BSize = BDefaultValue.Forms.BEDitBoxParameterControl.BSize;
    /// <summary>
    /// Starts as the shared default and is replaced in the constructor by a size whose height fits
    /// the edit box.
    /// </summary>
    private Size _DefaultSize = BSize;

    #endregion

    #endregion

    #endregion

    #region Constructors

    public BEditBoxParameterControl(BExtension extension, IBParameter parameter)
      : base(extension)
    {
      // A fixed height lets the visibility handler collapse and restore the row, and the redraw on
      // resize is needed because label and symbol positions depend on Width.
      AutoSize = false;
      ResizeRedraw = true;

      _EditBox = new BEditBox();
      // Anchored to the right so the box keeps its distance from the right edge on resize; its
      // starting X is the current width minus the box width and right padding.
      _EditBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      _EditBox.Location = new Point(Width - _EditBox.Width - Padding.Right, 
        Padding.Top);
      _EditBox.LooseFocusOnEnter = true;
      _EditBox.RememberCorrect = true;

      Controls.Add(_EditBox);
      
      // Assigned only after the edit box exists and is added, because SetParameter configures
      // EditBox.
      Parameter = parameter;

      // Row height fits the box plus its vertical margin and the panel's vertical padding; e.g. a
      // 20-pixel box with 3+3 margin and 2+2 padding gives 30.
      this.Height = EditBox.Height + EditBox.Margin.Vertical + Padding.Vertical;
      // Keeps the width of the current default size but records the computed height, which
      // ExpandedHeightCore later reuses.
      _DefaultSize = new Size(DefaultSize.Width, this.Height);
      
      parameter.ErrorTextChanged += new EventHandler(OnParameterErrorTextChanged);
    }

    #endregion

    #region Methods

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      _EditBox.Focus();
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      EditBox.Focus();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // x marks the right limit of free space, starting 3 pixels left of the edit box; each
      // painted item moves it further left.
      int x = Width - Padding.Right - EditBox.Width - 3;
      Brush brush = new SolidBrush(ForeColor);

      StringFormat sf = new StringFormat();
      sf.LineAlignment = StringAlignment.Near;
      sf.Trimming = StringTrimming.EllipsisWord;

      // One line's height in this font, measured with a string that has both an ascender and a
      // descender, then capped to the inner height.
      int height = Size.Ceiling(e.Graphics.MeasureString("Ay", Font)).Height;
      height = Math.Min(height, Height - Padding.Vertical);

      string symbol = null;
      if (!string.IsNullOrEmpty(Symbol))
      {
        symbol = string.Format(Formats.BParameterControl_Symbol, Symbol);
      }

      if (!string.IsNullOrEmpty(symbol))
      {
        // The symbol is measured in a box at most 50 pixels wide and one line high, aligned far so
        // it sits right against the edit box.
        Size sz = new Size(50, height);
        sf.Alignment = StringAlignment.Far;

        sz = Size.Ceiling(e.Graphics.MeasureString(symbol, Font, sz, sf));
        x -= sz.Width;

        // Centred in the padded area: with Height 30, padding 2+2 and a 14-pixel text, y = 2 + (30
        // - 4 - 14) / 2 = 8.
        int y = Padding.Top + (Height - Padding.Vertical - sz.Height) / 2;

        Rectangle r = new Rectangle(x, y, sz.Width, sz.Height);
        
        e.Graphics.DrawString(symbol, Font, brush, r, sf);

        // Leaves another 3-pixel gap between the symbol and the label.
        x -= 3;
      }

      #region Draw Text

      var text = Text;

      if (!string.IsNullOrEmpty(text))
      {
        int left = Padding.Left;
        // The label gets the width from the left padding up to x and one line of height; longer
        // text is cut with an ellipsis at a word boundary.
        Size sz = new Size(x - left, height);

        sf.Alignment = StringAlignment.Near;
        sz = Size.Ceiling(e.Graphics.MeasureString(text, Font, sz, sf));

        int y = Padding.Top + (Height - Padding.Vertical - sz.Height) / 2;

        Rectangle r = new Rectangle(left, y, sz.Width, sz.Height);

        e.Graphics.DrawString(text, Font, brush, r, sf);
      }

      #endregion

      brush.Dispose();
      sf.Dispose();
    }

    /// <summary>
    /// After the parameter ends a transaction, its value is copied into the edit box through
    /// Extension.DFM.
    /// </summary>
    protected virtual void OnParameterTransactionEnded(object sender, EventArgs e)
    {
      Extension.DFM.SetDataBase(EditBox, Parameter.Value);
    }

    /// <summary>
    /// Extension.DFM reads the edit box before the box's base value is taken and written to
    /// Parameter.Value.
    /// </summary>
    protected override void OnValidated(EventArgs e)
    {
      Extension.DFM.GetDataBase(EditBox);

      base.OnValidated(e);      
      var value = EditBox.GetValueBase();
      Parameter.Value = value;
    }

    protected virtual void OnParameterErrorTextChanged(object sender, EventArgs e)
    {
      // The error is forwarded only once the row sits on a form.
      if(FindForm() != null)
        EditBox.SetErrorText(Parameter.ErrorText);
    }

    protected virtual void OnParameterValueChanged(object sender, EventArgs e)
    {
      EditBox.SetValueBase(Parameter.Value);
    }

    protected virtual void SetParameter(IBParameter value)
    {
      // These defaults cover a null parameter: no error, no tooltip and a read-only box.
      string errorText = null;
      string toolTipText = null;
      bool readOnly = true;

      if (_Parameter != null)
      {
        _Parameter.ValueChanged -= new EventHandler(OnParameterValueChanged);
        _Parameter.ErrorTextChanged -= new EventHandler(OnParameterErrorTextChanged);
        _Parameter.TransactionEnded -= new EventHandler(OnParameterTransactionEnded);
        _Parameter.ReadOnlyChanged -= new EventHandler(OnParameterReadOnlyChanged);
        _Parameter.VisibleChanged -= new EventHandler(OnParameterVisibleChanged);

        // Restores the empty validation, removes the box from the DFM unit handling and resets it,
        // so nothing of the old parameter stays in the box.
        EditBox.SetUserValidation(BEmpty.UserValidation);
        Extension.DFM.RemoveUnitObject(EditBox);
        EditBox.Reset();
      }

      _Parameter = value;
      if (_Parameter != null)
      {
        _Parameter.ValueChanged += new EventHandler(OnParameterValueChanged);
        _Parameter.ErrorTextChanged += new EventHandler(OnParameterErrorTextChanged);
        _Parameter.TransactionEnded += new EventHandler(OnParameterTransactionEnded);
        _Parameter.ReadOnlyChanged += new EventHandler(OnParameterReadOnlyChanged);
        _Parameter.VisibleChanged += new EventHandler(OnParameterVisibleChanged);

        errorText = _Parameter.ErrorText;
        toolTipText = Parameter.ToolTipText;
        readOnly = Parameter.ReadOnly;

        // The box is registered with the parameter's units before the parameter value is loaded
        // into it.
        DFMExtension.AddUnitObject2(Extension.DFM, EditBox, Parameter.EnumUnits, 1);
        EditBox.SetValueBase(Parameter.Value);
        
        EditBox.SetUserValidation(Parameter.UserValidation);
      }

      // While the row is not yet on a BExtensionForm this is skipped, and OnHandleCreated applies
      // error and tooltip later.
      if (ExtensionForm != null)
      {
        SetErrorAndToolTip(errorText, toolTipText);
      }

      // Applied in every case, so with no parameter the box stays read-only.
      EditBox.ReadOnly = readOnly;
    }

    /// <summary>
    /// Shows the error and the tooltip of the edit box through the form's error provider and tooltip.
    /// </summary>
    private void SetErrorAndToolTip(string errorText, string toolTipText)
    {
      ErrorProvider provider = ExtensionForm.ErrorProvider;
      // A MiddleLeft icon padded by minus its own width is drawn over the left part of the box
      // rather than outside it.
      provider.SetIconAlignment(EditBox, ErrorIconAlignment.MiddleLeft);
      provider.SetIconPadding(EditBox, -provider.Icon.Width);
      provider.SetError(EditBox, errorText);

      ExtensionForm.ToolTip.SetToolTip(EditBox, toolTipText);
    }

    protected virtual void OnParameterVisibleChanged(object sender, EventArgs e)
    {
      // Hiding collapses the row to zero height; showing restores ExpandedHeightCore.
      Height = Parameter.Visible ? ExpandedHeightCore : 0;
    }

    protected virtual void OnParameterReadOnlyChanged(object sender, EventArgs e)
    {
      EditBox.ReadOnly = Parameter.ReadOnly;
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);

      // The form is only known once the row has been placed on it.
      if (Parameter != null && ExtensionForm != null)
      {
        SetErrorAndToolTip(Parameter.ErrorText, Parameter.ToolTipText);
      }
    }
    #endregion

    #region Properties

    protected override Padding DefaultMargin
    {
      get { return BMargin; }
    }

    protected override Size DefaultMaximumSize
    {
      get { return BMaximumSize; }
    }

    protected override Size DefaultMinimumSize
    {
      get { return BMinimumSize; }
    }

    protected override Padding DefaultPadding
    {
      get { return BPadding; }
    }

    /// <summary>
    /// Returns the size computed in the constructor, so the default height matches the edit box.
    /// </summary>
    protected override Size DefaultSize
    {
      get { return _DefaultSize; }
    }

    #region Public Properties

    public virtual BEditBox EditBox
    { 
      get { return _EditBox; } 
    }

    public virtual BExtensionForm ExtensionForm
    {
      get
      {
        if (_ExtensionForm == null)
        {
          // The cast gives null when the form found is not a BExtensionForm, so the lookup is
          // tried again on the next access.
          _ExtensionForm = FindForm() as BExtensionForm;
        }

        return _ExtensionForm;
      }
    }

    protected virtual int ExpandedHeightCore
    {
      get
      {
        // Filled from DefaultSize the first time only; later the cached value is returned
        // unchanged.
        if (_ExpandedHeightCore == 0)
        {
          _ExpandedHeightCore = DefaultSize.Height;
        }

        return _ExpandedHeightCore;
      }
    }

    public virtual IBParameter Parameter
    {
      get { return _Parameter; }
      // Assigning the current instance again does nothing, so its handlers are not attached a
      // second time.
      protected set { if (_Parameter != value) SetParameter(value); }
    }

    public virtual string Symbol
    {
      get
      {
        if (Parameter != null)
          return Parameter.Symbol;

        return null;
      }
    }

    /// <summary>
    /// The text shown is the parameter's text; assignment is refused, because the setter calls a
    /// helper that reports Text as not assignable.
    /// </summary>
    public override string Text
    {
      get 
      {
        if (Parameter != null)
          return Parameter.Text;

        return null;
      }
      set
      {
        BException.ThrowNotSupportedExceptionPropertyIsNotAssignable(
          TextPropertyName, this.GetType());
      }
    }

    public virtual string ToolTipText
    {
      get 
      {
        if (Parameter != null)
          return Parameter.ToolTipText;

        return null;
      }
    }

    #endregion

    #endregion

  }
}
