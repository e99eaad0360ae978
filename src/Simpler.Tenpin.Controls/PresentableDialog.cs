/*
 * Base class for dialog content: a subclass calls CompleteDialog when it is done, which raises
 * DialogCompleted for its host; DialogPresenter reacts by fading the dialog out.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Simpler.Tenpin.Controls
{
    public class PresentableDialog : UserControl
    {
        public PresentableDialog()
        {

        }

        public delegate void EventHandler(object sender, EventArgs e);
        public event EventHandler DialogCompleted;


        protected void CompleteDialog()
        {
            if (DialogCompleted != null) DialogCompleted(this, new EventArgs());
        }

    }
}
