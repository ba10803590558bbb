namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    /// <summary>
    /// The message, caption and Yes button state of the error message box.
    /// </summary>
    public class ErrorViewModel : BaseViewModel
    {
        public ErrorViewModel(string text, string caption, bool yesVisible)
        {
            Text = text;
            Caption = caption;
            YesVisible = yesVisible;
        }

        public string Text { get; }

        public string Caption { get; }

        public bool YesVisible { get; }
    }
}
