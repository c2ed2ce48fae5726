/*
 * Declares an empty class with no members or behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.View;
using WisdomSiteManagement.ViewModel;

namespace WisdomSiteManagement.UserCtrl
{
    public class CtrlGlimpseBase
    {
    }
}
