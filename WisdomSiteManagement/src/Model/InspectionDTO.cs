/*
 * Holds one inspection record for display: parent project, ID, point, type, time, project,
 * inspector and state. Every property is a string, and its setter raises PropertyChanged with that
 * property's name. Unlike GlimpseWorksDTO, the backing fields start as null. State is a string,
 * and both state converters turn a value of "0", "1" or "2" into an image or a label.
 */
using System.ComponentModel;

namespace WisdomSiteManagement.Model
{
    public class InspectionDTO : INotifyPropertyChanged
    {
        string projectParent;
        public string ProjectParent
        {
            get { return projectParent; }
            set
            {
                projectParent = value;
                RaisePropertyChanged("ProjectParent");
            }
        }

        /// <summary>
        /// Backs InspectionID. The notification uses the property name, not the field name.
        /// </summary>
        string id;
        public string InspectionID
        {
            get { return id; }
            set
            {
                id = value;
                RaisePropertyChanged("InspectionID");
            }
        }

        string point;

        public string InspectionPoint 
        {
            get { return point; }
            set
            {
                point = value;
                RaisePropertyChanged("InspectionPoint");
            }
        }

        string type;
        public string InspectionType 
        {
            get { return type; }
            set
            {
                type = value;
                RaisePropertyChanged("InspectionType");
            }
        }

        string time;

        public string InspectionTime 
        {
            get { return time; }
            set
            {
                time = value;
                RaisePropertyChanged("InspectionTime");
            }
        }

        string project;

        public string Project 
        {
            get { return project; }
            set
            {
                project = value;
                RaisePropertyChanged("Project");
            }
        }

        string inspectionPerson;

        public string InspectionPerson 
        {
            get { return inspectionPerson; }
            set
            {
                inspectionPerson = value;
                RaisePropertyChanged("InspectionPerson");
            }
        }

        /// <summary>
        /// Holds the state code as text. Only "0", "1" and "2" have an image or label in the shown
        /// converters.
        /// </summary>
        string state;

        public string State 
        {
            get { return state; }
            set
            {
                state = value;
                RaisePropertyChanged("State");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so subclasses can hook every notification raised by the setters.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Callers must pass the exact property name. A misspelled name compiles but leaves
        /// bindings stale.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

    }
}
