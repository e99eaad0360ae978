/*
 * Hosts a PresentableDialog inside the panel named root, at the size given to the constructor, and
 * animates it in and out. Show fades the presenter to full opacity and only then centres the
 * dialog and fades it in. Hide reverses the order: the dialog fades, then the presenter, then the
 * presenter collapses to zero size and raises PresenterCompleted. The dialog's own DialogCompleted
 * event calls Hide, so a dialog that finishes itself runs the whole closing sequence.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

namespace Simpler.Tenpin.Controls
{
    /// <summary>
    /// Interaction logic for DialogPresenter.xaml
    /// </summary>
    public partial class DialogPresenter : UserControl
    {
        public delegate void DialogCompletedEventHandler(Object sender, EventArgs e);
        public event DialogCompletedEventHandler PresenterCompleted;

        /// <summary>
        /// The hosted dialog; it is attached to root on the first Loaded, not in the constructor.
        /// </summary>
        PresentableDialog myContent;

        public DialogPresenter(PresentableDialog ctrl, Double height, Double width) 
        {
            InitializeComponent();
            this.Height = height;
            this.Width = width;
            myContent = ctrl;
            this.Loaded += new RoutedEventHandler(DialogPresenter_Loaded);
        }

        void DialogPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once. This check keeps a second pass from adding the
            // dialog again, which WPF rejects for an element that already has a parent, and from
            // attaching a second DialogCompleted handler.
            if (myContent.Parent != null) return;
            root.Children.Add(myContent);
            myContent.DialogCompleted += new PresentableDialog.EventHandler((Object o, EventArgs c) => { Hide(); });
            // Starts invisible so Show can fade it in after the presenter itself has appeared.
            myContent.Opacity = 0;
        }

        /// <summary>
        /// The four 300 ms animations are fields reused on every call; Show and Hide re-target them
        /// and wrap them in new storyboards each time.
        /// </summary>
        private DoubleAnimation fadeIn = new DoubleAnimation(1.0, new Duration(TimeSpan.FromMilliseconds(300)));
        private DoubleAnimation fadeInControl = new DoubleAnimation(1.0, new Duration(TimeSpan.FromMilliseconds(300)));
        private DoubleAnimation fadeOut = new DoubleAnimation(0.0, new Duration(TimeSpan.FromMilliseconds(300)));
        private DoubleAnimation fadeOutControl = new DoubleAnimation(0.0, new Duration(TimeSpan.FromMilliseconds(300)));

        public void Show() {
            Storyboard.SetTarget(fadeIn, this);
            Storyboard.SetTargetProperty(fadeIn, new PropertyPath("Opacity"));
            Storyboard showAnimation = new Storyboard();
            showAnimation.Children.Add(fadeIn);
            showAnimation.Completed += new EventHandler((Object o, EventArgs e) =>
            {
                // Centring uses the laid-out sizes at the moment the presenter fade ends. For
                // example, a 600-wide presenter and a 200-wide dialog give Left = (600 - 200) / 2
                // = 200.
                Canvas.SetLeft(myContent, (this.ActualWidth - myContent.ActualWidth) / 2);
                Canvas.SetTop(myContent, (this.ActualHeight - myContent.ActualHeight) / 2);
                Storyboard.SetTarget(fadeInControl, myContent);
                Storyboard.SetTargetProperty(fadeInControl, new PropertyPath("Opacity"));
                Storyboard controlStoryboard = new Storyboard();
                controlStoryboard.Children.Add(fadeInControl);
                controlStoryboard.Begin(myContent);
            });
            showAnimation.Begin(this);
        }

        public void Hide() {
            Storyboard.SetTarget(fadeOut, this);
            Storyboard.SetTargetProperty(fadeOut, new PropertyPath("Opacity"));
            Storyboard.SetTarget(fadeOutControl, myContent);
            Storyboard.SetTargetProperty(fadeOutControl, new PropertyPath("Opacity"));
            Storyboard hideAnimation = new Storyboard();
            // Only the dialog fade goes in this storyboard; the presenter fade starts from its
            // Completed handler, so the two fades run one after the other.
            hideAnimation.Children.Add(fadeOutControl);
            hideAnimation.Completed += new EventHandler((Object o, EventArgs e) =>
            {
                Storyboard presenterStoryboard = new Storyboard();
                presenterStoryboard.Children.Add(fadeOut);
                presenterStoryboard.Completed += new EventHandler((Object p, EventArgs q) =>
                {
                    // An element at opacity 0 still takes up layout space and receives mouse
                    // input, so the presenter is also shrunk to zero size.
                    this.Height = 0;
                    this.Width = 0;
                    // Raised only after both fades finish, so a listener removing the presenter
                    // does not cut an animation short.
                    if (PresenterCompleted != null) PresenterCompleted(this, new EventArgs());
                });
                presenterStoryboard.Begin(this);
            });
            hideAnimation.Begin(myContent);
        }
        
    }
}
