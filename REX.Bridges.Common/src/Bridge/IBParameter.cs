using System;
using System.Windows.Forms;

using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;

using Autodesk.REX.Framework;
using REX.Controls.Common;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// This defines a interface for a bridge element.
	/// </summary>
	public interface IBParameter : IComparable, IBExtensionChildObject
	{
		/// <summary>
		/// If Control is neccessary, call this method.
		/// </summary>
		Control GetControl();

		/// <summary>
		/// Gets the bridge name of this object.
		/// </summary>
		string BridgeName { get; }

		/// <summary>
		/// Gets the bridge element that this object belongs to.
		/// </summary>
		BElement Element { get; }

		/// <summary>
		/// Gets the enumeration that represents type of this.
		/// </summary>
		EUnitType EnumUnits { get; }

        /// <summary>
        /// Raised when the error text changes, for example after AddErrorText.
        /// </summary>
        event EventHandler ErrorTextChanged;
        /// <summary>
        /// Gets the error text of the parameter.
        /// </summary>
        string ErrorText { get; }
        /// <summary>
        /// Adds the error text to the parameter.
        /// </summary>
        /// <param name="text"></param>
        void AddErrorText(string text);

		/// <summary>
		/// Gets or sets whether this parameter is read only.
		/// </summary>
		bool ReadOnly { get; set; }
        /// <summary>
        /// ReadOnly가 변경되면 일어나는 이벤트
        /// </summary>
        event EventHandler ReadOnlyChanged;

		/// <summary>
		/// Gets or sets the UI string of this object.
		/// </summary>
		string Text { get; set; }

		/// <summary>
		/// Gets the tool tip text that displayed in UI.
		/// </summary>
		string ToolTipText { get; }

        /// <summary>
        /// 한 번의 Transaction 안에 여러 개의 Value를 세팅하면
        /// ValueChanged가 자주 일어나 사용자는 아무것도 할  수 없다.
        /// TransactionEnded는 Transaction이 끝날 때,
        /// 뿐만 아니라 행동을 하지 않을 때에도,
        /// UI의 그룹별로 일어난다.
        /// Data를 가져와서 보여주는데 사용한다.
        /// </summary>
	    event EventHandler TransactionEnded;

        /// <summary>
        /// Gets or sets the unit text of this.
        /// </summary>
        string Symbol { get; set; }

		/// <summary>
		/// ValueString이 변하면 일어나는 Event
		/// </summary>
		event EventHandler ValueChanged;
        /// <summary>
        /// Gets or sets the distance value of this object.
        /// </summary>
        double Value { get; set; }

        /// <summary>
        /// Gets or sets whether this parameters are visible.
        /// </summary>
        bool Visible { get; set; }
        /// <summary>
        /// Visible이 변경되면 일어나는 Event
        /// </summary>
        event EventHandler VisibleChanged;

        /// <summary>
        /// Gets the type of UI control with which this parameter is edited.
        /// </summary>
        BParameterEditType EditType { get; }

		/// <summary>
		/// Gets ot Sets the name of the group of parameters to which this parameter belongs.
		/// </summary>
		string GroupName { get; set; }
		/// <summary>
		/// Gets the text displayed in the group box of parameters to which this parameter belongs.
		/// </summary>
		string GroupText { get; }

        /// <summary>
		/// 센티미터 단위등의 단위까지 포함해서 돌려줌.(디스플레이용)
		/// </summary>
		string DisplayFormattedValue { get; }

        /// <summary>
        /// Gets or sets the name of this object.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets whether the value of this object is editable in the user interface.
        /// </summary>
        bool RefreshFromContext { get; }

        /// <summary>
        /// The unit set used for conversion; BParameterType notes that the two are related.
        /// </summary>
        BType<IBUnit> UnitType { get; }

        /// <summary>
        /// Clears the value kept for undo.
        /// </summary>
        void ResetUndoValue();

        UserValidation UserValidation { get; }
		
        /// <summary>
        /// Flags that choose where the parameter is used: in the mass family, and in Revit XML.
        /// </summary>
        bool Mass { get; set; }

        bool RevitXml { get; set; }

        /// <summary>
        /// Gets or sets whether this parameter is related with a object of RoadwaySurface.CrossSectionSet.
        /// </summary>
        bool CrossSection { get; set; }
	}
}
