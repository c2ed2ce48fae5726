/*
 * A view model for the details view. Assigning Glimpse raises PropertyChanged, so bindings on
 * Glimpse and its members refresh when a new entry is set.
 */
using WisdomSiteManagement.Model;

namespace WisdomSiteManagement.ViewModel
{
    public class GlimpseDetailViewModel : BaseViewModel
    {
        GlimpseWorksDTO glimpse;
        public GlimpseWorksDTO Glimpse
        {
            get
            {
                return glimpse;
            }
            set
            {
                glimpse = value;
                NotifyPropertyChanged("Glimpse");
            }
        }
    }
}
