/*
 * Example dialog whose only content is a padded button; clicking it calls CompleteDialog,
 * inherited from PresentableDialog, to finish the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Simpler.Tenpin.Controls.Example
{
    public class ExampleDialog : PresentableDialog
    {
        public ExampleDialog()
        {
            var close = new Button { Content = "Close dialog", Padding = new Thickness(20) };
            close.Click += (Object sender, RoutedEventArgs e) => { CompleteDialog(); };
            Content = close;
        }
    }
}
