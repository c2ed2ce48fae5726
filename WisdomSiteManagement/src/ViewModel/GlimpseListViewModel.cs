/*
 * Turns the glimpse works held in LocationDataBase into display copies whose image path points
 * into the app's resource folder. GetGlimpseWorks reads the stored list and appends to the same
 * collection the constructor creates, so bound views see each added item through the collection's
 * change events.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using WisdomSiteManagement.Common;
using WisdomSiteManagement.Model;

namespace WisdomSiteManagement.ViewModel
{
    public class GlimpseListViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// List of glimpse
        /// </summary>
        private ObservableCollection<GlimpseWorksDTO> _glimpses;
        public ObservableCollection<GlimpseWorksDTO> Glimpses
        {
            get
            {
                return _glimpses;
            }
            set
            {
                _glimpses = value;
                NotifyPropertyChanged("Glimpses");
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Constructor of glimpse view model
        /// </summary>
        public GlimpseListViewModel()
        {
            this._glimpses = new ObservableCollection<GlimpseWorksDTO>();
        }

        #endregion

        #region Methods

        public void GetGlimpseWorks()
        {
            foreach (var item in LocationDataBase.GlimpseWorksDs)
            {
                GlimpseWorksDTO gw = new GlimpseWorksDTO();
                gw.Name = item.Name;
                gw.Remark = item.Remark;
                gw.Time = item.Time;
                // Prefixes the stored file name: a stored "a.jpg" becomes AppResourcePath followed
                // by "\GlimpseWorksPicture\a.jpg".
                gw.ImageLocationPath = Consts.AppResourcePath + "\\GlimpseWorksPicture\\" + item.ImageLocationPath;
                // The collection is not cleared first, so a second call appends every stored entry
                // again.
                _glimpses.Add(gw);
            }
        }
        #endregion
    }
}
