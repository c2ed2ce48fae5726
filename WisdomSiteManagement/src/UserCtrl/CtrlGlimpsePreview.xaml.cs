/*
 * Shows the glimpse works list using a dedicated GlimpseListViewModel as its DataContext. It loads
 * the entries when the control raises Loaded. Selecting an entry opens a GlimpseWorkDetailsView
 * and then clears the selection, so the same entry can be opened again.
 */
using System.Windows;
using System.Windows.Controls;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.View;
using WisdomSiteManagement.ViewModel;

namespace WisdomSiteManagement.UserCtrl
{
    /// <summary>
    /// CtrlGlimpsePreview.xaml 的交互逻辑
    /// </summary>
    public partial class CtrlGlimpsePreview : System.Windows.Controls.UserControl
    {
        public GlimpseListViewModel vm = new GlimpseListViewModel();
        public CtrlGlimpsePreview()
        {
            InitializeComponent();
            DataContext = vm;
            Loaded += CtrlGlimpsePreview_Loaded;
        }

        private void CtrlGlimpsePreview_Loaded(object sender, RoutedEventArgs e)
        {
            vm.GetGlimpseWorks();
        }

        private void listGlimpse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listGlimpse == null || listGlimpse.SelectedIndex == -1)
            {
                return;
            }
            // The as cast gives null when the selected item is not a GlimpseWorksDTO, and the
            // details view then receives null.
            var item = listGlimpse.SelectedItem as GlimpseWorksDTO;
            new GlimpseWorkDetailsView()
            {
                // Assigns Glimpse on the details view's existing vm instance; the nested object
                // initializer does not replace vm.
                vm = { Glimpse = item }
            }.Show();
            // This fires SelectionChanged again, and the -1 guard above returns early.
            listGlimpse.SelectedIndex = -1;
        }
    }
}
