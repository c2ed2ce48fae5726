/*
 * Fills one observable list with inspection records taken from LocationDataBase.InspectionDs,
 * selected by a combined filter, by parent project or by inspection type. Each query clears the
 * list and refills it in place rather than assigning a new collection, so views bound to
 * InspectionList stay attached and update through collection change events. The records added are
 * the stored objects themselves, not copies.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using WisdomSiteManagement.Common;
using WisdomSiteManagement.Model;

namespace WisdomSiteManagement.ViewModel
{
    public class InspectionViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// The list of inspection
        /// </summary>
        private ObservableCollection<InspectionDTO> inspectionList;
        public ObservableCollection<InspectionDTO> InspectionList
        {
            get
            {
                return inspectionList;
            }
            set
            {
                inspectionList = value;
                NotifyPropertyChanged("InspectionList");
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Constructor of inspection view model
        /// </summary>
        public InspectionViewModel()
        {
            inspectionList = new ObservableCollection<InspectionDTO>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get inspection information from filter
        /// </summary>
        /// <param name="filter"></param>
        public void GetInspectionByFilter(InspectionFilter filter)
        {
            // Each filter field has its own "no limit" value: an empty string for StartTime,
            // EndTime and Point, null for Type and ParentProject, and -1 for State. A record is
            // added only when it passes every field that sets a limit.
            inspectionList.Clear();
            foreach (var item in LocationDataBase.InspectionDs)
            {
                // Times are parsed with Convert.ToDateTime on every comparison, and both bounds
                // are inclusive, so a record stamped exactly at StartTime or EndTime is kept.
                if (filter.StartTime == "" ? true : Convert.ToDateTime(item.InspectionTime) >= Convert.ToDateTime(filter.StartTime))
                {
                    if (filter.EndTime == "" ? true : Convert.ToDateTime(item.InspectionTime) <= Convert.ToDateTime(filter.EndTime))
                    {
                        if (filter.Point == "" ? true : item.InspectionPoint == filter.Point)
                        {
                            if (filter.Type == null ? true : item.InspectionType == filter.Type)
                            {
                                if (filter.ParentProject == null ? true : item.ProjectParent == filter.ParentProject)
                                {
                                    // State is compared as text, so a filter State of 2 matches a
                                    // record whose State is "2".
                                    if (filter.State == -1 ? true : item.State == filter.State.ToString())
                                    {
                                        inspectionList.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get inspection information from paramter project
        /// </summary>
        /// <param name="project">project name</param>
        public void GetInspectionByProject(string project)
        {
            inspectionList.Clear();
            foreach (var item in LocationDataBase.InspectionDs)
            {
                // This is an exact string match, so a null project collects the records whose
                // ProjectParent is null.
                if (item.ProjectParent == project)
                {
                    inspectionList.Add(item);
                }
            }
        }

        /// <summary>
        /// Get inspection information from inspection type
        /// </summary>
        /// <param name="type">inspection type</param>
        public void GetInspectionByType(string type)
        {
            inspectionList.Clear();

            foreach (var item in LocationDataBase.InspectionDs)
            {
                if (item.InspectionType == type)
                {
                    inspectionList.Add(item);
                }
            }
        }
        #endregion
    }
}
