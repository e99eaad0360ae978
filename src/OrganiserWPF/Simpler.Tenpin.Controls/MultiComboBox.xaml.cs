/*
 * Shows a list of ISelectableItem options as checkboxes in the panel named root and keeps the
 * ticked Ids in step with two dependency properties, a List<int> and an ObservableCollection<int>.
 * Setting ItemsSource rebuilds the boxes and reapplies the stored selection. Setting either
 * selection property ticks the matching boxes, and ticking a box writes the current Ids back into
 * both with SetCurrentValue. The isLoading flag stops ticks made by the setters from coming back
 * through the checkbox handler, and PropertyChanged tells bindings when HeaderText changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for MultiComboBox.xaml
    /// </summary>
    public partial class MultiComboBox : UserControl, INotifyPropertyChanged
    {

        public static readonly DependencyProperty TargetTypeProperty = 
            DependencyProperty.Register("TargetType", typeof(string), typeof(MultiComboBox), new PropertyMetadata());

        public string TargetType
        {
            get { return (string) GetValue(TargetTypeProperty); }
            set { SetValue(TargetTypeProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable<ISelectableItem>), typeof(MultiComboBox), 
            new PropertyMetadata(null, new PropertyChangedCallback( (DependencyObject s, DependencyPropertyChangedEventArgs e) => {
               var obj = s as MultiComboBox;
               // XAML and bindings call SetValue directly and skip the wrapper, so this callback
               // sends the new value through the setter to rebuild the boxes. The setter's own
               // SetValue then sees the same value and does not fire the callback again.
               obj.ItemsSource = e.NewValue as IEnumerable<ISelectableItem>;
            })));

        public IEnumerable<ISelectableItem> ItemsSource
        {
            get { return (IEnumerable<ISelectableItem>)GetValue(ItemsSourceProperty); }
            set
            {
                SetValue(ItemsSourceProperty, value);
                if (SelectedItems != null) PopulateComboBox();
                // Reapplies the stored selection to the freshly built boxes, so a selection bound
                // before the items arrived takes effect now.
                SelectedItems = GetValue(SelectedItemsProperty) as List<Int32>;
                SelectedItemsObservable = GetValue(SelectedItemsObservableProperty) as ObservableCollection<Int32>;
            }
        }

        private bool isLoading { get; set; }
        
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(List<Int32>), typeof(MultiComboBox),
            new PropertyMetadata(null, new PropertyChangedCallback( (DependencyObject s, DependencyPropertyChangedEventArgs e) => {
                var obj = s as MultiComboBox;
                obj.SelectedItems = e.NewValue as List<Int32>;
            })));

        public List<Int32> SelectedItems
        {
            // Reads the live checkbox state, not the stored property value, so it shows ticks made
            // since the last set. The Ids come in ItemsSource order.
            get
            {
                return root.Children.OfType<CheckBox>().Where(x => x.IsChecked == true).Select(x => ((ISelectableItem)x.DataContext).Id).ToList();
            }
            set
            {
                // With no ItemsSource yet, nothing happens here. A value that arrived through the
                // dependency property is still stored, though, and the ItemsSource setter
                // reapplies it later.
                if (ItemsSource != null && value != null)
                {
                    isLoading = true;
                    foreach (var chk in root.Children.OfType<CheckBox>()) {
                        // Boxes whose Id is absent are unticked, so the list replaces the
                        // selection rather than adding to it. For example, {2} over boxes 1, 2 and
                        // 3 leaves only 2 ticked.
                        chk.IsChecked = value.Contains(((ISelectableItem)chk.DataContext).Id);
                    }
                    SetValue(SelectedItemsProperty, value);
                    NotifyPropertyChanged("HeaderText");
                    NotifyPropertyChanged("SelectedItems");
                    isLoading = false;
                }
            }
        }
        
        public static readonly DependencyProperty SelectedItemsObservableProperty =
            DependencyProperty.Register("SelectedItemsObservable", typeof(ObservableCollection<Int32>), typeof(MultiComboBox),
            new PropertyMetadata(null, new PropertyChangedCallback( (DependencyObject s, DependencyPropertyChangedEventArgs e) => {
                var obj = s as MultiComboBox;
                obj.SelectedItemsObservable = e.NewValue as ObservableCollection<Int32>;
            })));

        public ObservableCollection<Int32> SelectedItemsObservable
        {
            get
            {
                // Builds a new collection on each read, so changes made to the returned collection
                // do not reach the checkboxes.
                return new ObservableCollection<Int32>(root.Children.OfType<CheckBox>().Where(x => x.IsChecked == true).Select(x => ((ISelectableItem)x.DataContext).Id).ToList());
            }
            set
            {
                if (ItemsSource != null && value != null)
                {
                    isLoading = true;
                    foreach (var chk in root.Children.OfType<CheckBox>())
                    {
                        chk.IsChecked = value.Contains(((ISelectableItem)chk.DataContext).Id);
                    }
                    isLoading = false;
                    SetValue(SelectedItemsObservableProperty, value);
                    NotifyPropertyChanged("HeaderText");
                    NotifyPropertyChanged("SelectedItems");
                }
            }
        }

        public MultiComboBox()
        {
            InitializeComponent();
        }

        private void PopulateComboBox()
        {
            // Clears first so that repeated ItemsSource changes do not pile up boxes.
            root.Children.Clear();
            if (ItemsSource == null) return;
            foreach (ISelectableItem option in ItemsSource)
            {
                // The option becomes the box's DataContext; SelectedItems and HeaderText use it to
                // map each box back to its Id and Title.
                CheckBox c = new CheckBox { Content = option.Title, Margin = new Thickness(3), DataContext = option };
                c.Checked += new RoutedEventHandler(c_Checked);
                // Checked and Unchecked share one handler, because either one only needs the
                // selection re-read from all the boxes.
                c.Unchecked += new RoutedEventHandler(c_Checked);
                root.Children.Add(c);
            }
        }

        void c_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores ticks made by the selection setters and any made before the control is
            // loaded, so restoring a selection does not write it straight back.
            if (isLoading || !this.IsLoaded) return;
            // SetCurrentValue changes the value without replacing a binding on the property, so a
            // two-way binding still receives the new list.
            SetCurrentValue(SelectedItemsProperty, SelectedItems);
            SetCurrentValue(SelectedItemsObservableProperty, SelectedItemsObservable);
            NotifyPropertyChanged("SelectedItems");
            NotifyPropertyChanged("HeaderText");
        }

        public string HeaderText
        {
            get
            {
                // For example, no ticked box gives "None...", one gives that option's Title, and
                // three give "3 items".
                var selectedItems = root.Children.OfType<CheckBox>().Where(x => x.IsChecked == true);
                if (selectedItems.Count() < 1) {
                    return "None...";
                } else if (selectedItems.Count() == 1) {
                    return ((ISelectableItem)selectedItems.Single(x => x.IsChecked == true).DataContext).Title;
                } else return selectedItems.Count() + " items";
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        internal void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
