/*
 * Shows the glimpse works list through its own GlimpseListViewModel, which also serves as its
 * DataContext. The list is fetched when the control raises Loaded. Choosing an entry opens a
 * GlimpseWorkDetailsView for that entry and then clears the selection.
 */
using System.Windows;
using System.Windows.Controls;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.View;
using WisdomSiteManagement.ViewModel;

namespace WisdomSiteManagement.UserCtrl
{
    /// <summary>
    /// CtrlGlimpseDeview.xaml 的交互逻辑
    /// </summary>
    public partial class CtrlGlimpseDeview : System.Windows.Controls.UserControl
    {
        public GlimpseListViewModel vm = new GlimpseListViewModel();
        public CtrlGlimpseDeview()
        {
            InitializeComponent();
            // Set after InitializeComponent, so XAML bindings resolve against this view model.
            DataContext = vm;
            Loaded += CtrlGlimpseDeview_Loaded;
        }

        private void CtrlGlimpseDeview_Loaded(object sender, RoutedEventArgs e)
        {
            vm.GetGlimpseWorks();
        }

        private void listGlimpse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection below raises this handler again with index -1, and this guard
            // ignores that call.
            if (listGlimpse == null || listGlimpse.SelectedIndex == -1)
            {
                return;
            }
            var item = listGlimpse.SelectedItem as GlimpseWorksDTO;
            // The nested initializer sets Glimpse on the view's existing vm object; it does not
            // create a new view model. The item can be null if the selected item is not a
            // GlimpseWorksDTO.
            new GlimpseWorkDetailsView()
            {
                vm = { Glimpse = item}
            }.Show();
            // Resetting the selection lets the user pick the same entry again and reopen it.
            listGlimpse.SelectedIndex = -1;
        }
    }
}
