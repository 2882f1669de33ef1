namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// The explorer bar control. This fragment holds only its tie to the application styling.
    /// </summary>
    public class UltraExplorerBar : System.Windows.Forms.Control
    {
        private UltraExplorerBarRole componentRole = null;

        #region Properties

        /// <summary>
        /// (Infragistics internal) returns the control role that ties the explorer bar to the application styling.</summary>
        public Infragistics.Win.AppStyling.ComponentRole ComponentRole
        {
            get
            {
                // The role is created on first read and then reused, so every caller shares one
                // role and its property cache.
                if (this.componentRole == null)
                    this.componentRole = new UltraExplorerBarRole(this);

                return this.componentRole;
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Called by the control role when a new application style was loaded.</summary>
        internal void OnApplicationStyleChanged()
        {
            // Cached values are dropped before the repaint is requested. Otherwise painting would
            // read values resolved under the previous style.
            StyleUtils.DirtyCachedPropertyVals(this);
            this.Invalidate();
        }

        #endregion // Methods
    }
}
