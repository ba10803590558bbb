using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace REX.Controls.WPF.Common
{
    /// <summary>
    /// A view model that writes its values into a descriptor: raises PropertyChanged and lets the
    /// derived class push its state into the descriptor in UpdateDescriptor.
    /// </summary>
    public class BaseWithDescriptorViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void UpdateDescriptor()
        {
        }
    }
}
