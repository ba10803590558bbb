namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Selects which control GetControl builds for the parameter.
	/// </summary>
	public enum BParameterEditType
	{
		/// <summary>
		/// It is most common way of editing.
		/// By Label and EditBox using the ground.
		/// (ex. :IBParameter/IBParameter)
		/// </summary>
        EditBox,

		/// <summary>
		/// It need buoy to the DataGridView.
		/// (Ex. :Haunch Width, Correction Values)
		/// </summary>
        DataGridView
	}
}
