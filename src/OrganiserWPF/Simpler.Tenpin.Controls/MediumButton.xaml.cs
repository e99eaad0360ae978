/*
 * Extends Button with ImageSource and CommandText dependency properties, so an icon and a caption
 * can be set or bound on it while Click, Command and the rest of Button's behaviour still work.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;


namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for MediumButton.xaml
    /// </summary>
    public partial class MediumButton : Button
    {

        /// <summary>
        /// Registered with null metadata, so the default value is null and no change callback runs;
        /// bindings call SetValue directly, so logic added to the wrapper setter would not run for
        /// them.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(MediumButton), null);

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public static readonly DependencyProperty CommandTextProperty =
            DependencyProperty.Register("CommandText", typeof(String), typeof(MediumButton), null);

        public string CommandText
        {
            get { return (string)GetValue(CommandTextProperty); }
            set { SetValue(CommandTextProperty, value); }
        }

        public MediumButton()
        {
            InitializeComponent();
        }
    }
}
