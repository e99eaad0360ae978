/*
 * Exposes Title and Details as object-typed dependency properties, so they can be set in XAML,
 * bound or styled, and can hold text or any other content.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for InfoPanel.xaml
    /// </summary>
    public partial class InfoPanel : UserControl
    {

        /// <summary>
        /// Registered under the name "Title" although the field is InfoTitleProperty; XAML and
        /// bindings use the registered name, so it must match the CLR property.
        /// </summary>
        public static readonly DependencyProperty InfoTitleProperty =
            DependencyProperty.Register("Title", typeof(Object), typeof(InfoPanel), new PropertyMetadata());

        public object Title
        {
            get { return GetValue(InfoTitleProperty); }
            set { SetValue(InfoTitleProperty, value); }
        }

        public static readonly DependencyProperty InfoDetailProperty =
            DependencyProperty.Register("Details", typeof(Object), typeof(InfoPanel), new PropertyMetadata());

        public object Details
        {
            get { return GetValue(InfoDetailProperty); }
            set { SetValue(InfoDetailProperty, value); }
        }

        public InfoPanel()
        {
            InitializeComponent();

        }
    }
}
