/*
 * Checks what the assembly style info reports to the app-styling framework: twelve UI role names
 * in a fixed order, and the group header's base role, states and supported properties. It also
 * checks the single UltraExplorerBar component role, with its related roles, two image custom
 * properties, editor type and scrollbar and tooltip use.
 */
using System.Drawing;
using System.Linq;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Xunit;

namespace Infragistics.Win.UltraWinExplorerBar.Tests
{
    public class StyleInfoTests
    {
        /// <summary>
        /// This is the expected order of GetRoles, and the component role's RelatedRoles must list
        /// the same names in the same order.
        /// </summary>
        private static readonly string[] RoleNames = {
            "ExplorerBarControlArea", "ExplorerBarGroupHeader", "ExplorerBarGroupItemAreaInner",
            "ExplorerBarGroupItemAreaOuter", "ExplorerBarItem", "ExplorerBarButton", "ExplorerBarNavigationSplitter",
            "ExplorerBarNavigationOverflowButtonArea", "ExplorerBarNavigationOverflowButton",
            "ExplorerBarNavigationOverflowQuickCustomizeButton", "ExplorerBarItemScrollButton", "ExplorerBarNavigationPaneHeader" };

        [Fact]
        public void GetRoles_GivesTheTwelveRolesInTableOrder()
        {
            UIRoleDefinition[] roles = new UltraWinExplorerBarAssemblyStyleInfo().GetRoles();

            Assert.Equal(RoleNames, roles.Select(r => r.Name));
            // Index 1 is the group header, by the order in RoleNames.
            UIRoleDefinition header = roles[1];
            Assert.Equal("Header", header.BaseRoleName);
            // The flags combine as 1 | 2 | 4 | 32 | 16 = 55, so any extra or missing state fails
            // the comparison.
            Assert.Equal(RoleState.Normal | RoleState.HotTracked | RoleState.Selected | RoleState.ExplorerBarGroupActive | RoleState.Expanded, header.States);
            Assert.Equal(SupportedRoleProperties.ButtonStyle, header.SupportedProperties);
        }

        [Fact]
        public void GetComponents_GivesTheExplorerBarComponentRole()
        {
            // Assert.Single fails unless exactly one component role comes back, and returns that
            // one.
            ComponentRoleDefinition component = Assert.Single(new UltraWinExplorerBarAssemblyStyleInfo().GetComponents());

            Assert.Equal("UltraExplorerBar", component.Name);
            Assert.Equal(typeof(UltraExplorerBar), component.ComponentType);
            Assert.Equal(RoleNames, component.RelatedRoles);
            Assert.Equal(new[] { "ExpansionButtonCollapsedImage", "ExpansionButtonExpandedImage" }, component.CustomProperties.Select(p => p.Name));
            Assert.All(component.CustomProperties, p => Assert.Equal(typeof(Image), p.PropertyType));
            // AllEditors is "*", which marks a component that uses every editor.
            Assert.Equal(ComponentRoleDefinition.AllEditors, component.EditorType);
            Assert.True(component.UsesScrollbars && component.UsesToolTips);
        }
    }
}
