/*
 * Window showing one glimpse in detail: it binds its XAML to a fresh GlimpseDetailViewModel and
 * closes when the image is pressed or when a touch manipulation on it ends.
 */
using System.Windows.Input;
using WisdomSiteManagement.ViewModel;
using WisdomSiteManagement.Common;

namespace WisdomSiteManagement.View
{
    /// <summary>
    /// 工程掠影详细页面
    /// </summary>
    public partial class GlimpseWorkDetailsView
    {
        #region 参数

        /// <summary>
        /// 临时对象
        /// </summary>
        public GlimpseDetailViewModel vm = new GlimpseDetailViewModel();

        #endregion

        #region 实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public GlimpseWorkDetailsView()
        {
            InitializeComponent();
            // Every XAML binding resolves against vm, which is public, so the instance the view
            // shows can be reached from outside.
            this.DataContext = vm;

            //根据手机类型初始化窗口大小
            this.InitWindowSize();
        }

        /// <summary>
        /// 图片单击关闭窗口
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        #endregion

        private void Image_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            this.Close();
        }
    }
}
