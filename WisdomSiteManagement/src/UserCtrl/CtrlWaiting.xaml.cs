/*
 * A placeholder control that only loads its XAML and has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace WisdomSiteManagement.UserCtrl
{
    /// <summary>
    /// CtrlWaiting.xaml 的交互逻辑
    /// </summary>
    public partial class CtrlWaiting : System.Windows.Controls.UserControl
    {
        public CtrlWaiting()
        {
            InitializeComponent();
        }
    }
}
