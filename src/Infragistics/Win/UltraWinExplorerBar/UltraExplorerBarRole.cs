using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// (Infragistics internal use only) Control role of the <see cref="UltraExplorerBar"/> that ties the control to the application styling.
    /// </summary>
    public class UltraExplorerBarRole : Infragistics.Win.AppStyling.UltraControlRole
    {
        /// <summary>
        /// The same constant names the component role in
        /// UltraWinExplorerBarAssemblyStyleInfo.GetComponents.
        /// </summary>
        internal const String EXPLORERBAR_ROLE_NAME = "UltraExplorerBar";
        private UltraExplorerBar explorerBar = null;
        /// <summary>
        /// Built once per role instance and then returned as the same array.
        /// </summary>
        private String[] cachedRoleNames = null;

        /// <summary>Constructor for this type.</summary>
        public UltraExplorerBarRole(UltraExplorerBar explorerBar)
            : base(explorerBar, EXPLORERBAR_ROLE_NAME)
        {
            if (explorerBar == null)
                throw new System.ArgumentNullException("explorerBar");

            this.explorerBar = explorerBar;

            // Size the property cache so that it holds every cached property.
            //
            this.PropertiesCacheCount = (int)StyleUtils.CachedProperty.LastValue + 1;
        }

        #region Properties

        /// <summary>
        /// (Infragistics internal) returns the explorer bar whose role this is.</summary>
        public UltraExplorerBar ExplorerBar { get { return explorerBar; } }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// called after style was changed (param changed). inherited classes will implement.</summary>
        protected override void OnStyleChanged()
        {
            // The base class handles the change before the explorer bar is notified.
            base.OnStyleChanged();
            
            if (this.explorerBar != null)
                this.explorerBar.OnApplicationStyleChanged();
        }

        /// <summary>
        /// Override returning role names to clients. Each derived class must override to return its own array of strings.</summary>
        /// <returns>A string array of all the role names for this control.</returns>
        protected override String[] GetRoleNames()
        {
            // call a routine in Utils to build the order of the roles. We need to keep
            // the list in that routine in the order they were declared in StyleUtils.Role
            // enum. That way we can cache the resulted string array and always return it
            // with getRoleNames.
            if (cachedRoleNames == null)
                cachedRoleNames = StyleUtils.GetRoleNamesInEnumOrderForCaching();

            // The array is in Role enum order, so (int)StyleUtils.Role values index straight into
            // it.
            return cachedRoleNames;
        }

        #endregion // Methods
    }
}
