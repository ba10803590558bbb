using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace REX.DBridgesBeamsGirder.Main.ViewModel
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
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
