/*
 * Holds one violation record: the inspection ID, the violator's name, the facts, a regulation ID
 * and a picture. Each setter stores its value and raises PropertyChanged with the property's name,
 * so bound views refresh. The backing fields start as null. The InspectionID and RegulationsID
 * properties have the same names as the properties on InspectionDTO and RegulationsDTO.
 */
using System.ComponentModel;

namespace WisdomSiteManagement.Model
{
    public class ViolationDTO:INotifyPropertyChanged
    {
        string inspectionID;

        public string InspectionID
        {
            get { return inspectionID; }
            set {
                // The notification is raised on every assignment, even when the value is
                // unchanged.
                inspectionID = value;
                RaisePropertyChanged("InspectionID");
            }
        }

        string violationerName;
        /// <summary>
        /// 违规人员姓名
        /// </summary>
        public string ViolationerName
        {
            get { return violationerName; }
            set {
                violationerName = value;
                RaisePropertyChanged("ViolationerName");
            }
        }

        string illegalFacts;
        /// <summary>
        /// 违法事实
        /// </summary>
        public string IllegalFacts
        {
            get { return illegalFacts; }
            set {
                illegalFacts = value;
                RaisePropertyChanged("IllegalFacts");
            }
        }

        /// <summary>
        /// Stores only an identifier, not the regulation's name.
        /// </summary>
        string regulationsID;
        /// <summary>
        /// 相关规定
        /// </summary>
        public string RegulationsID
        {
            get { return regulationsID; }
            set {
                regulationsID = value;
                RaisePropertyChanged("RegulationsID");
            }
        }

        string picture;

        public string Picture
        {
            get { return picture; }
            set {
                picture = value;
                RaisePropertyChanged("Picture");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can intercept all notifications raised by the setters.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Each setter passes its own property name as a literal, so renaming a property also means
        /// updating that string.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

    }
}
