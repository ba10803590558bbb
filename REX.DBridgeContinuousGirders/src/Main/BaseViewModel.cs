using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the named property (the caller's name
    /// when none is given).
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
