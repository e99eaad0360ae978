/*
 * Turns clicks on its Save and Cancel buttons into two bubbling routed events, SaveButtonClick and
 * CancelButtonClick, raised with this control as their source. Ancestors can handle them either
 * through the CLR events or by attaching to the registered RoutedEvent fields further up the tree.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Markup;


namespace Simpler.Tenpin.Controls
{
    public partial class DataPanelButtons : UserControl
    {
        public DataPanelButtons()
        {
            InitializeComponent();
        }

        public static readonly RoutedEvent SaveButtonClickEvent =
                EventManager.RegisterRoutedEvent("SaveButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DataPanelButtons));

        public event RoutedEventHandler SaveButtonClick
        {
            add { AddHandler(SaveButtonClickEvent, value); }
            remove { RemoveHandler(SaveButtonClickEvent, value); }
        }

        public static readonly RoutedEvent CancelButtonClickEvent =
                EventManager.RegisterRoutedEvent("CancelButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DataPanelButtons));

        public event RoutedEventHandler CancelButtonClick
        {
            add { AddHandler(CancelButtonClickEvent, value); }
            remove { RemoveHandler(CancelButtonClickEvent, value); }
        }

        private void OnSaveButtonClick(Object sender, RoutedEventArgs e)
        {
            // A new event is raised with this control as source rather than letting the inner
            // button's Click bubble, so handlers see DataPanelButtons in e.Source and need not
            // know its internal buttons.
            RaiseEvent(new RoutedEventArgs(DataPanelButtons.SaveButtonClickEvent, this));
        }

        private void OnCancelButtonClick(Object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(DataPanelButtons.CancelButtonClickEvent, this));
        }
    }

    
}
