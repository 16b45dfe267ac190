/*
 * Starts a WPF application from its own Main, opening Window1.xaml as the first window, and
 * defines a tab control that overrides the keyboard-focus hook.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace TabControlKeyboard
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }
    }

    public class MyTabControl : RadTabControl
    {
        /// <summary>
        /// Since base is never called, RadTabControl's own reaction to gaining keyboard focus is
        /// skipped.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            //do not remove this method body as we need it even empty
        }
    }

    public class App : Application
    {
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [STAThread]
        public static void Main()
        {
            App app = new App();
            // Must come before Run, which uses StartupUri to open the first window.
            app.InitializeComponent();
            app.Run();
        }
    }
}
