/*
 * Adds change notification to a CorridorModel Alignment; no code here raises the event by itself,
 * so callers must call OnPropertyChanged after changing a property.
 */
using System.ComponentModel;
using CorridorModel;

namespace REX.DBridgeContinuousGirders.Main
{
    public class ObservableAlignment : Alignment, INotifyPropertyChanged
    {
        public ObservableAlignment() { }

        public ObservableAlignment(Alignment alignment)
            : base(alignment)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the null-conditional call skips it
            // instead of throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
