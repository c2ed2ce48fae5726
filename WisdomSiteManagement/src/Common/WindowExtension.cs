/*
 * Adds an extension method that makes a window borderless and not resizable, places it at the
 * top-left corner and sizes it to fill the primary screen.
 */
using System.Windows;

namespace WisdomSiteManagement.Common
{
    public static class WindowExtension
    {
        public static void InitWindowSize(this Window window)
        {
            window.Height = 1080;
            window.Width = 1920;
            window.WindowState = WindowState.Normal;
            window.WindowStyle = WindowStyle.None;
            window.ResizeMode = ResizeMode.NoResize;
            window.Left = 0;
            window.Top = 0;
            // These overwrite the 1920×1080 set above, so the final size is always the primary
            // screen's size in device-independent units.
            window.Width = SystemParameters.PrimaryScreenWidth;
            window.Height = SystemParameters.PrimaryScreenHeight;
        }
    }
}
