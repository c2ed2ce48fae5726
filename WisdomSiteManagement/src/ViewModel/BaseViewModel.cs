using System.ComponentModel;

namespace WisdomSiteManagement.ViewModel
{
    /// <summary>
    /// Declares INotifyPropertyChanged, so WPF bindings are refreshed through this event.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
