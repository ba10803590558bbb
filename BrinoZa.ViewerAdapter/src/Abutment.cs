namespace BrinoZa.ViewerAdapter
{
    /// <summary>
    /// An abutment is drawn like a pier, and only when it is used.
    /// </summary>
    public class Abutment : Pier
    {
        public bool abutmentUse;
    }
}
