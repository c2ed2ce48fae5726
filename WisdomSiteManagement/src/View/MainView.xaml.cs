/*
 * Home window: on construction it disables input, shows a waiting control and awaits
 * MainViewModel.LoadData, then restores input. Tapping a tile passes the ListBoxItem's Tag text to
 * TileTouch. TileTouch then opens an InspectionListView or GlimpseWorkListView set up for that
 * tile, reloads the data, or closes the window.
 */
using System;
using WisdomSiteManagement.ViewModel;
using System.Windows;
using System.Windows.Controls;
using WisdomSiteManagement.Common;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.UserCtrl;

namespace WisdomSiteManagement.View
{
    /// <summary>
    /// 项目首页
    /// </summary>
    public partial class MainView
    {
        #region 参数

        /// <summary>
        /// 临时对象
        /// </summary>
        private MainViewModel vm = new MainViewModel();

        #endregion

        #region 实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainView()
        {
            InitializeComponent();

            //根据手机类型初始化窗口大小
            this.InitWindowSize();

            // Assigned before the first load starts, so the callback is already in place while vm
            // loads.
            vm.FinishedLoad = CloseWaitingCtrl;
            LoadData();
        }

        /// <summary>
        /// 点击首页图标
        /// </summary>
        private void TileTouch(string caption)
        {
            Window win = null;

            //选择执行的页面类型
            switch (caption)
            {
                //采集信息
                case "质量检查":
                // The two check tiles pass their own caption as the type filter, for example
                // "安全检查". The three works tiles below map to a parent-project name instead, so
                // "土建" becomes "土建施工". Filters are set before Show so that the list's Loaded
                // handler sees them.
                case "安全检查":                
                    win = new InspectionListView();
                    (win as InspectionListView).typeFilter = caption;
                    break;
                case "土建":
                    win = new InspectionListView();
                    (win as InspectionListView).parentProjectFilter = "土建施工";
                    break;
                case "变电二次":
                    win = new InspectionListView();
                    (win as InspectionListView).parentProjectFilter = "电气二次设备安装调试";
                    break;
                case "变电一次":
                    win = new InspectionListView();
                    (win as InspectionListView).parentProjectFilter = "电气一次设备安装";
                    break;

                //工程掠影
                case "工程掠影":
                    win = new GlimpseWorkListView();
                    (win as GlimpseWorkListView).isPreview = true;
                    break;
                case "随机查看掠影照片":
                    win = new GlimpseWorkListView();
                    (win as GlimpseWorkListView).isPreview = false;
                    break;

                //刷新数据
                case "数据同步":
                    // Sync reruns the full load with input blocked and opens no window.
                    LoadData();
                    return;                    

                //退出系统
                case "退出":
                    this.Close();
                    return;
            }

            win.Show();
        }

        /// <summary>
        /// 加载基础数据
        /// </summary>
        private async void LoadData()
        {
            // Input stays off from here until the await completes. Because the method is async
            // void, the constructor does not wait and returns while loading goes on.
            this.IsHitTestVisible = false;
            this.ctrlWaiting.Visibility = Visibility.Visible;

            await vm.LoadData();

            this.IsHitTestVisible = true;
            this.ctrlWaiting.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 首页功能点击
        /// </summary>
        private void listTile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listTile == null || this.listTile.SelectedIndex == -1)
                return;

            ListBoxItem item = this.listTile.SelectedItem as ListBoxItem;

            if (item == null)
                return;

            this.TileTouch(item.Tag.ToString());
            // Resetting the selection re-raises this handler, which returns at the guard, and lets
            // the same tile be tapped again.
            this.listTile.SelectedIndex = -1;
        }

        /// <summary>
        /// 关闭等待界面
        /// </summary>
        private void CloseWaitingCtrl()
        {
            // Hides only the waiting control; unlike the end of LoadData, it leaves
            // IsHitTestVisible as it is.
            this.ctrlWaiting.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
