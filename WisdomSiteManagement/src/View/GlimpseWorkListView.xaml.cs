/*
 * Window listing project glimpses in one of two modes, hosting either a CtrlGlimpsePreview (small
 * pictures) or a CtrlGlimpseDeview (large pictures) inside gridGlimpse. The caller sets isPreview
 * before the window loads, and the Loaded handler reads it once to pick the caption and the first
 * control. After that, the cbShowType combo switches modes: index 0 means the small preview and
 * any other index means the large view. Pressing the close image, or finishing a touch
 * manipulation on it, closes the window.
 */
using System.Windows.Input;
using WisdomSiteManagement.ViewModel;
using WisdomSiteManagement.UserCtrl;
using WisdomSiteManagement.Common;
using System.Windows;
using System.Windows.Controls;

namespace WisdomSiteManagement.View
{
    /// <summary>
    /// 工程掠影列表页面
    /// </summary>
    public partial class GlimpseWorkListView
    {
        #region 参数

        /// <summary>
        /// Read only in the Loaded handler, so it must be set between construction and Show; if
        /// left false, the window opens in the large random view.
        /// </summary>
        public bool isPreview = false;

        #endregion

        #region 实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public GlimpseWorkListView()
        {
            InitializeComponent();

            //根据手机类型初始化窗口大小
            this.InitWindowSize();

            this.Loaded += new RoutedEventHandler(GlimpseWorkListView_Loaded);
        }

        /// <summary>
        /// 页面加载_显示工程掠影
        /// </summary>
        private void GlimpseWorkListView_Loaded(object sender, RoutedEventArgs e)
        {
            if (isPreview)
            {
                tbCaption.Text = "工程掠影";
                ShowSmall();
            }
            else
            {
                tbCaption.Text = "随机查看工程掠影";
                ShowLarge();
            }
        }

        /// <summary>
        /// 显示大照片--工程掠影
        /// </summary>
        private void ShowLarge()
        {
            if (this.gridGlimpse == null)
                return;

            // Clearing first keeps one glimpse control in the grid at a time, so switching modes
            // replaces the control instead of stacking a second one.
            this.gridGlimpse.Children.Clear();

            //构建大图控件--工程掠影
            CtrlGlimpseDeview ctrlGlimpse = new CtrlGlimpseDeview();
            this.gridGlimpse.Children.Add(ctrlGlimpse);
        }

        /// <summary>
        /// 显示小照片--工程预览
        /// </summary>
        private void ShowSmall()
        {
            if (this.gridGlimpse == null)
                return;

            this.gridGlimpse.Children.Clear();

            //构建小图控件--工程预览
            CtrlGlimpsePreview ctrlGlimpse = new CtrlGlimpsePreview();
            this.gridGlimpse.Children.Add(ctrlGlimpse);
        }

        /// <summary>
        /// 图片单击关闭窗口
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 拖拽关闭窗口
        /// </summary>
        private void Image_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 改变显示方式
        /// </summary>
        private void cbShowType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cbShowType == null || this.cbShowType.SelectedIndex == -1)
                return;

            // Index 0 matches the isPreview layout; for example, selecting index 1 clears the grid
            // and adds a new CtrlGlimpseDeview.
            if (this.cbShowType.SelectedIndex == 0)
            {
                ShowSmall();
            }
            else
            {
                ShowLarge();
            }
        }

        #endregion
    }
}
