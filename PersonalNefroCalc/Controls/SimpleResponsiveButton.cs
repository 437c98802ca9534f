/*
 * Shrinks this image-based button to 90% of its scale around its centre while it is pressed, then
 * animates it back on release. The TouchDown and TouchUp handlers that do this are attached in the
 * constructor.
 */
using System;
using Xamarin.Forms;

namespace PersonalNefroCalc.Controls
{
    public class SimpleResponsiveButton : ResponsiveImage
    {
        #region Constructors

        public SimpleResponsiveButton(String source): base(source)
        {
            TouchDown += (s, e) =>
            {
                // Stores the scale at press time so that release restores that value rather than a
                // fixed 1. For example, a scale of 2 shrinks to 1.8 and returns to 2.
                _scale = Scale;
                AnchorX = 0.501;
                AnchorY = 0.501;
                this.ScaleTo(_scale * 0.9, 10, Easing.Linear);
            };
            // Relies on _scale having been set by the preceding touch-down.
            TouchUp += (s, e) => this.ScaleTo(_scale, 10, Easing.Linear);
        }

        #endregion  // Constructors

        #region Public Methods
        public virtual void Clean()
        {
        }

        #endregion // Public Members

        #region Event Handler = << TouchDown >>

        private void OnTouchDown(object s, System.EventArgs e)
        {
            // get current scale value
            _scale = Scale;
            // make it scale from center
            AnchorX = AnchorY = 0.501;
            // make scale down by 10%
            this.ScaleTo(_scale * 0.9, 10, Easing.Linear);
        }

        #endregion // Event Handler = << TouchDown >>

        #region Event Handler = << TouchUp >>

        private void OnTouchUp(object s, System.EventArgs e)
        {
            // make scale normal
            this.ScaleTo(_scale, 10, Easing.Linear);
        }

        #endregion // Event Handler = << TouchUp >>

        #region Utility Members

        /// <summary>
        /// Holds the scale captured on touch-down, which touch-up returns to.
        /// </summary>
        private double _scale;

        #endregion // Utility Members

    }
}
