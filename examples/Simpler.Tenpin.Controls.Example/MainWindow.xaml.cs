/*
 * Code-behind for the sample window: it loads three Bowler items into the bowlers control, shows
 * the selection as text on save, empties it on cancel, and hosts ExampleDialog in a
 * DialogPresenter that is added to the layout and removed once it reports completion.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Simpler.Tenpin.Controls.Example
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            bowlers.ItemsSource = new List<Bowler>
            {
                new Bowler { Id = 1, Title = "Ann" },
                new Bowler { Id = 2, Title = "Bob" },
                new Bowler { Id = 3, Title = "Cat" }
            };
        }

        private void OnSave(Object sender, RoutedEventArgs e)
        {
            // String.Join writes each element's ToString; an empty selection leaves just "Saved:
            // ".
            saved.Text = "Saved: " + String.Join(", ", bowlers.SelectedItems);
        }

        private void OnCancel(Object sender, RoutedEventArgs e)
        {
            bowlers.SelectedItems = new List<Int32>();
        }

        private void OnOpenDialog(Object sender, RoutedEventArgs e)
        {
            var presenter = new DialogPresenter(new ExampleDialog(), layout.ActualHeight, layout.ActualWidth);
            presenter.PresenterCompleted += (Object o, EventArgs c) => { layout.Children.Remove(presenter); };
            layout.Children.Add(presenter);
            presenter.Show();
        }
    }
}
