using WisdomSiteManagement.Model;
using System.Collections.ObjectModel;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.ViewModel
{
    /// <summary>
    /// 查询页面VM
    /// </summary>
    public class SearchViewModel : BaseViewModel
    {
        /// <summary>
        /// 巡视点集合
        /// </summary>
        private ObservableCollection<PatrolPointDTO> points;

        /// <summary>
        /// 巡视点集合
        /// </summary>
        public ObservableCollection<PatrolPointDTO> Points
        {
            get { return points; }
            set 
            { 
                points = value;
                NotifyPropertyChanged("Points");
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SearchViewModel()
        {
            points = new ObservableCollection<PatrolPointDTO>();
        }

        /// <summary>
        /// 取巡视点信息
        /// </summary>
        public void GetPoints()
        {
            // Replacing through the property raises NotifyPropertyChanged, so a view bound to Points
            // before this call shows the new collection.
            Points = new ObservableCollection<PatrolPointDTO>();

            // Copies the cached patrol points; an empty source gives an empty list.
            foreach (var item in LocationDataBase.PatrolPointDs)
            {
                points.Add(item);
            }
        }
    }
}
