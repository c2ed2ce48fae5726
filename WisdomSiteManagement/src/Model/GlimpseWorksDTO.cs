/*
 * Holds one glimpse works entry: its name, time, remark and image path. Each setter stores the
 * value and then raises PropertyChanged with the property's name, so bound views refresh. All four
 * strings start as empty, not null. The event is raised even when the new value equals the old
 * one.
 */
using System.ComponentModel;

namespace WisdomSiteManagement.Model
{
    public class GlimpseWorksDTO : INotifyPropertyChanged
    {
        string name = string.Empty;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                RaisePropertyChanged("Name");
            }
        }

        string time = string.Empty;
        public string Time
        {
            get { return time; }
            set
            {
                time = value;
                RaisePropertyChanged("Time");
            }
        }

        string remark = string.Empty;
        public string Remark
        {
            get { return remark; }
            set
            {
                remark = value;
                RaisePropertyChanged("Remark");
            }
        }


        /// <summary>
        /// The field name differs from the property name. The event must carry "ImageLocationPath",
        /// because bindings match on the property name.
        /// </summary>
        string imagePath = string.Empty;
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageLocationPath
        {
            get { return imagePath; }
            set
            {
                imagePath = value;
                RaisePropertyChanged("ImageLocationPath");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can observe or change every change notification in one place.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The name passed here must exactly match the property name, or bindings to that property
        /// will not update.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
