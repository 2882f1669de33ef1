using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// (Interface internal) Interface implementation that is 
    /// located and instantiated by the UltraWinExplorerBar's 
    /// assembly calling the global AssemblyStyleMediator.
    /// </summary>
    public class UltraWinExplorerBarAssemblyStyleInfo : AssemblyStyleInfo
    {
        #region Base Class Overrides

            #region GetRoles

        /// <summary>
        /// Gets the array of UI roles supported by the assembly.
        /// </summary>
        /// <returns>An array of UI Role Definition objects.</returns>
        public override UIRoleDefinition[] GetRoles()
        {
            // A new array is built on each call, one definition per ROLES row.
            return StyleUtils.GetRoleDefinitions();
        }

            #endregion //GetRoles

            #region GetComponents

        /// <summary>
        /// Gets the array of component roles supported by the assembly.
        /// </summary>
        /// <returns>An array of Component Role Definition objects.</returns>
        public override ComponentRoleDefinition[] GetComponents()
        {
            // The component is registered under the name UltraExplorerBarRole passes to its base
            // constructor.
            ComponentRoleDefinition component = 
                new ComponentRoleDefinition(UltraExplorerBarRole.EXPLORERBAR_ROLE_NAME, typeof(UltraExplorerBar));

            // Set the editor type of the explorer bar role to all editors since the explorer
            // bar has an editor in it.
            // 
            component.EditorType = ComponentRoleDefinition.AllEditors;

            // Related roles come in ROLES row order.
            component.RelatedRoles = StyleUtils.GetRoleNames();
            component.UsesScrollbars = true;
            component.UsesToolTips = true;
            // These names are the ones StyleUtils.CachePropertyValue later checks with HasProperty
            // and reads with GetProperty.
            component.CustomProperties = StyleUtils.GetCustomPropertyDefinitions();
            component.SupportedProperties = (SupportedComponentProperties.Appearance | 
                                            SupportedComponentProperties.HeaderStyle |
                                            SupportedComponentProperties.ResolutionOrder |
                                            SupportedComponentProperties.ViewStyle);
            // The assembly exposes a single component role.
            ComponentRoleDefinition[] ary = new ComponentRoleDefinition[] { component };

            return ary;
        }
            #endregion //GetComponents

        #endregion //Base Class Overrides

    }
}
