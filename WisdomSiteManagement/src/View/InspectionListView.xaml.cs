/*
 * Window listing inspection records from InspectionViewModel, scoped by either an inspection type
 * or a parent project that the opener sets before showing it. On load and on "show all" it queries
 * by that scope alone. The embedded search control hands back an InspectionFilter, whose scope
 * fields are overwritten with the page's own before the query runs. Choosing a record whose State
 * is "1" opens a ViolationDetailsView for its id. The search button and the search control swap
 * visibility, so one is shown while the other is collapsed.
 */
using System;
using System.Windows.Input;
using WisdomSiteManagement.ViewModel;
using WisdomSiteManagement.Model;
using System.Windows.Controls;
using System.Windows;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.View
{
    /// <summary>
    /// 采集信息列表
    /// </summary>
    public partial class InspectionListView
    {
        #region 参数

        /// <summary>
        /// 临时对象
        /// </summary>
        private InspectionViewModel vm = new InspectionViewModel();

        /// <summary>
        /// 采集类型过滤器
        /// </summary>
        public string typeFilter;

        /// <summary>
        /// 采集分部过滤器
        /// </summary>
        public string parentProjectFilter;

        #endregion

        #region 实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public InspectionListView()
        {
            InitializeComponent();

            //根据手机类型初始化窗口大小
            this.InitWindowSize();

            // The search control reaches this page through these delegates: CloseCtrl hides the
            // control and restores the search button, and SearchByFilter runs a filtered query.
            this.ctrlSearch.CloseCtrl = CloseFilter;
            this.ctrlSearch.SearchByFilter = LoadDataByFilter;

            listInspection.DataContext = vm;
            this.Loaded += new RoutedEventHandler(InspectionListView_Loaded);
        }

        /// <summary>
        /// 页面加载_显示全部兼容数据
        /// </summary>
        void InspectionListView_Loaded(object sender, RoutedEventArgs e)
        {
            LoadAllData();
        }

        /// <summary>
        /// 显示全部
        /// </summary>
        private void btnShowAll_Click(object sender, RoutedEventArgs e)
        {
            LoadAllData();
        }

        /// <summary>
        /// 加载全部数据
        /// </summary>
        private void LoadAllData()
        {
            // typeFilter wins when both are set; with neither set, no query runs and the list
            // keeps whatever vm already holds. For example, typeFilter "安全检查" calls
            // GetInspectionByType("安全检查").
            if (this.typeFilter != null)
            {
                this.vm.GetInspectionByType(typeFilter);
            }
            else if (this.parentProjectFilter != null)
            {
                this.vm.GetInspectionByProject(parentProjectFilter);
            }
        }

        /// <summary>
        /// 根据过滤器加载数据
        /// </summary>
        private void LoadDataByFilter(InspectionFilter filter)
        {
            // Overwriting these keeps any search inside the page's scope, whatever the search
            // control put in ParentProject or Type.
            filter.ParentProject = this.parentProjectFilter;
            filter.Type = this.typeFilter;
            vm.GetInspectionByFilter(filter);
        }

        /// <summary>
        /// 选中查看详细
        /// </summary>
        private void listInspection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listInspection == null || this.listInspection.SelectedIndex == -1)
                return;

            InspectionDTO dto = this.listInspection.SelectedItem as InspectionDTO;

            // Only state "1" opens details. Clearing the selection afterwards re-enters this
            // handler, which returns at the guard, and lets the same row be chosen again.
            if (dto.State == "1")
            {
                ViolationDetailsView win = new ViolationDetailsView() { inspectionId = dto.InspectionID };
                win.Show();

                this.listInspection.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 点击关闭页面
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 滑动关闭页面
        /// </summary>
        private void Image_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打开过滤器页面
        /// </summary>
        private void ShowFilter()
        {
            this.btnSearch.Visibility = Visibility.Collapsed;
            this.ctrlSearch.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 关闭过滤器页面
        /// </summary>
        private void CloseFilter()
        {
            this.btnSearch.Visibility = Visibility.Visible;
            this.ctrlSearch.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 打开查询
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            ShowFilter();
        }

        #endregion
    }
}
