/*
 * A search panel that gathers a date range, a patrol point and a state, and hands them to its host
 * as an InspectionFilter. The host must set SearchByFilter and CloseCtrl before the user clicks a
 * button, because both delegates are invoked without a null check. Patrol points load into the
 * combo box when the control raises Loaded. An invalid range shows an error message, and a
 * 3-second DispatcherTimer hides it again. Each date picker limits the other picker's displayable
 * range.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.ViewModel;

namespace WisdomSiteManagement.UserCtrl
{
    /// <summary>
    /// CtrlSearch.xaml 的交互逻辑
    /// </summary>
    public partial class CtrlSearch : UserControl
    {
        SearchViewModel searchVM;
        public Action CloseCtrl;
        public Action<InspectionFilter> SearchByFilter;

        /// <summary>
        /// Runs on the UI thread, so Tick can change tbErrorMsg directly.
        /// </summary>
        System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        public CtrlSearch()
        {
            InitializeComponent();
            searchVM = new SearchViewModel();
            Loaded += CtrlSearch_Loaded;
            timer.Tick += Timer_Tick;
            timer.Interval = new TimeSpan(0, 0, 3);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            tbErrorMsg.Visibility = Visibility.Hidden;
            // Stopping here makes each error display a single 3-second showing, and the next Start
            // restarts the countdown.
            timer.Stop();
        }


        private void CtrlSearch_Loaded(object sender, RoutedEventArgs e)
        {
            searchVM.GetPoints();
            // The ItemsSource is assigned after GetPoints returns, so the list must be filled by
            // the time the call ends.
            cbPoint.ItemsSource = searchVM.Points;
        }

        void Search()
        {
            var strErrorMsg = IsInputValid();
            if (strErrorMsg != string.Empty)
            {
                tbErrorMsg.Text = strErrorMsg;
                tbErrorMsg.Visibility = Visibility.Visible;
                timer.Start();
                return;
            }
            var filter = new InspectionFilter
            {
                StartTime = startTimeEdit.Text,
                EndTime = endTimeEdit.Text + " 23:59:59",
                Point = cbPoint.Text,
                State = cbState.SelectedIndex

            };

            SearchByFilter(filter);
            // The panel closes only after the callback has returned.
            CloseCtrl();
        }

        string IsInputValid()
        {
            // If either date is unset, the check is skipped and the search goes ahead with
            // whatever text the pickers hold.
            if (endTimeEdit.SelectedDate == null || startTimeEdit.SelectedDate == null)
            {
                return string.Empty;
            }

            // Parses the pickers' displayed text with the current culture. An end date earlier
            // than the start date returns the error message.
            if (Convert.ToDateTime(endTimeEdit.Text) < Convert.ToDateTime(startTimeEdit.Text))
            {
                return "开始时间不能小于结束时间";
            }
            return string.Empty;
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseCtrl();
        }

        private void startTimeEdit_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler can run before the other picker exists, which can happen during
            // InitializeComponent.
            if (endTimeEdit == null)
            {
                return;
            }
            // The end picker cannot display days before the chosen start date.
            endTimeEdit.DisplayDateStart = startTimeEdit.SelectedDate;
        }
        private void endTimeEdit_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (startTimeEdit == null)
            {
                return;
            }
            // The start picker cannot display days after the chosen end date.
            startTimeEdit.DisplayDateEnd = endTimeEdit.SelectedDate;
        }
    }
}
