/*
 * Carries two string dependency properties, EventTitle and ProductName, so both can be set or
 * bound from XAML; they are registered without metadata, so both default to null.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for WindowTitle.xaml
    /// </summary>
    public partial class WindowTitle : UserControl
    {

        /// <summary>
        /// XAML and bindings set this through SetValue directly, so any logic added to the
        /// EventTitle setter would not run for them.
        /// </summary>
        public static readonly DependencyProperty EventTitleProperty = 
            DependencyProperty.Register("EventTitle", typeof(String), typeof(WindowTitle), null);

        public string EventTitle
        {
            get { return (string) GetValue(EventTitleProperty); }
            set { SetValue(EventTitleProperty, value); }
        }

        public static readonly DependencyProperty ProductNameProperty =
            DependencyProperty.Register("ProductName", typeof(String), typeof(WindowTitle), null);

        public string ProductName
        {
            get { return (string)GetValue(ProductNameProperty); }
            set { SetValue(ProductNameProperty, value); }
        }

        public WindowTitle()
        {
            InitializeComponent();
        }

    }
}
