using System.Linq;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.ViewModel
{
    /// <summary>
    /// 违规详情页面VM
    /// </summary>
    public class ViolationDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// 违规信息
        /// </summary>
        private ViolationDTO violationDTO;

        /// <summary>
        /// 采集信息
        /// </summary>
        private InspectionDTO inspectionDTO;

        /// <summary>
        /// 条例信息
        /// </summary>
        private RegulationsDTO regulationsDTO;


        /// <summary>
        /// 违规信息
        /// </summary>
        public ViolationDTO ViolationDTO
        {
            get { return violationDTO; }
            set 
            { 
                violationDTO = value;
                NotifyPropertyChanged("ViolationDTO");
            }
        }

        /// <summary>
        /// 采集信息
        /// </summary>
        public InspectionDTO InspectionDTO
        {
            get { return inspectionDTO; }
            set 
            { 
                inspectionDTO = value;
                NotifyPropertyChanged("InspectionDTO");
            }
        }

        /// <summary>
        /// 条例信息
        /// </summary>
        public RegulationsDTO RegulationsDTO
        {
            get { return regulationsDTO; }
            set 
            { 
                regulationsDTO = value;
                NotifyPropertyChanged("RegulationsDTO");
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViolationDetailsViewModel()
        {
            // Start with empty DTOs so the view can read fields before any lookup has run.
            violationDTO = new ViolationDTO();
            inspectionDTO = new InspectionDTO();
            regulationsDTO = new RegulationsDTO();
        }

        /// <summary>
        /// 根据ID查询详情
        /// </summary>
        /// <param name="inspectionId"></param>
        public void GetViolationDetails(string inspectionId)
        {
            // The lookups leave these properties null when no record matches the id; each is set
            // through its property, so bound views are notified.
            InspectionDTO = LocationDataBase.InspectionDs.FirstOrDefault(i => i.InspectionID == inspectionId);
            ViolationDTO = LocationDataBase.ViolationDs.FirstOrDefault(i => i.InspectionID == inspectionId);
            // The regulation lookup needs the violation's RegulationsID, so it runs only when a
            // violation was found; otherwise an empty RegulationsDTO takes its place.
            if (violationDTO != null)
            {
                RegulationsDTO = LocationDataBase.RegulationsDs.FirstOrDefault(i => i.RegulationsID == violationDTO.RegulationsID);
            }
            else
            {
                RegulationsDTO = new RegulationsDTO();
            }
        }
    }
}
