/*
 * Window showing one inspection and its violation. The opener sets inspectionId, and on load the
 * view model looks up the inspection, violation and regulation records, whose fields are copied
 * straight into the text blocks. The state code is turned into display text. The violation picture
 * is loaded from a URI built from Consts.ViolationPicturePath and the picture name. Tapping or
 * swiping the close image closes the window.
 */
using System;
using System.Windows.Input;
using WisdomSiteManagement.ViewModel;
using WisdomSiteManagement.Common;
using System.Windows.Media.Imaging;
using WisdomSiteManagement.Model;
using System.Windows;

namespace WisdomSiteManagement.View
{
    /// <summary>
    /// 违规详情页面
    /// </summary>
    public partial class ViolationDetailsView
    {
        #region 参数

        /// <summary>
        /// 采集Id
        /// </summary>
        public string inspectionId;

        /// <summary>
        /// 临时对象
        /// </summary>
        private ViolationDetailsViewModel vm = new ViolationDetailsViewModel();

        #endregion

        #region 实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViolationDetailsView()
        {
            InitializeComponent();

            //根据手机类型初始化窗口大小
            this.InitWindowSize();

            // DataContext is vm, yet the fields below are written directly into named text blocks
            // after the lookup.
            this.DataContext = vm;

            this.Loaded += new RoutedEventHandler(ViolationDetailsView_Loaded);
        }

        /// <summary>
        /// 初始化控件默认值
        /// </summary>
        void ViolationDetailsView_Loaded(object sender, RoutedEventArgs e)
        {
            // inspectionId is read here and not in the constructor, so setting it in an object
            // initializer before Show is enough.
            vm.GetViolationDetails(this.inspectionId);

            this.tbInspectionDTOInspectionPoint.Text = vm.InspectionDTO.InspectionPoint;
            this.tbInspectionDTOInspectionType.Text = vm.InspectionDTO.InspectionType;
            this.tbInspectionDTOProject.Text = vm.InspectionDTO.Project;
            this.tbInspectionDTOState.Text = this.GetInspectionState(vm.InspectionDTO.State);
            this.tbInspectionTime.Text = vm.InspectionDTO.InspectionTime;

            // RegulationsDTO is an empty one when no violation was found, yet the
            // violation reads below throw in that case.
            this.tbRegulationsDTOName.Text = vm.RegulationsDTO.RegulationsName;

            this.tbViolationDTOIllegalFacts.Text = vm.ViolationDTO.IllegalFacts;
            this.tbViolationerName.Text = vm.ViolationDTO.ViolationerName;

            // Any failure in building the URI or loading the image is swallowed, which leaves
            // imgPic without a new source.
            try
            {
                BitmapImage img = new BitmapImage();
                img.BeginInit();
                img.UriSource = new Uri(Consts.ViolationPicturePath + vm.ViolationDTO.Picture);
                img.EndInit();
                this.imgPic.Source = img;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 状态值转化
        /// </summary>
        private string GetInspectionState(string value)
        {
            // For example, "1" gives "整改中"; any code other than "0", "1" or "2", or null, gives
            // null.
            switch (value)
            {
                case "0":
                    return "无违规";
                case "1":
                    return "整改中";
                case "2":
                    return "整改完";
            }

            return null;
        }

        /// <summary>
        /// 滑动关闭窗口
        /// </summary>
        private void Image_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 点击关闭窗口
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
