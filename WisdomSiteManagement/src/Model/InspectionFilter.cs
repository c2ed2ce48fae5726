/*
 * Carries search criteria as plain public fields, with no change notification.
 */
using System;

namespace WisdomSiteManagement.Model
{
    public class InspectionFilter
    {
        public string Type;
        public string StartTime;
        public string EndTime;
        public string Point;
        public string ParentProject;
        /// <summary>
        /// CtrlSearch fills this from a combo box's SelectedIndex, so it is -1 when nothing is
        /// selected.
        /// </summary>
        public int State;
    }
}
