/*
 * Holds a Title and a Text value as object-typed dependency properties, so both can be set, bound
 * or styled, and can hold a string or any other object.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for InfoPanelItem.xaml
    /// </summary>
    public partial class InfoPanelItem : UserControl
    {
        /// <summary>
        /// The field is named ItemDetailProperty but backs Text; for bindings only the registered
        /// name "Text" has to match the wrapper property.
        /// </summary>
        public static readonly DependencyProperty ItemDetailProperty =
            DependencyProperty.Register("Text", typeof(Object), typeof(InfoPanelItem), new PropertyMetadata());

        public object Text
        {
            get { return GetValue(ItemDetailProperty); }
            set { SetValue(ItemDetailProperty, value); }
        }

        public static readonly DependencyProperty ItemTitleProperty =
            DependencyProperty.Register("Title", typeof(Object), typeof(InfoPanelItem), new PropertyMetadata());

        public object Title
        {
            get { return GetValue(ItemTitleProperty); }
            set { SetValue(ItemTitleProperty, value); }
        }

        public InfoPanelItem()
        {
            InitializeComponent();
        }


    }
}
