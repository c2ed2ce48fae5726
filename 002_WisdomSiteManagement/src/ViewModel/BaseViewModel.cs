using System.ComponentModel;

namespace WisdomSiteManagement.ViewModel
{
    /// <summary>
    /// Does not declare INotifyPropertyChanged, so WPF does not subscribe to this event and
    /// bindings are not refreshed through it.
    /// </summary>
    public class BaseViewModel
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
