/*
 * Checks, through StyleUtils, that the explorer bar's control role finds UI roles in the current
 * style by role enum, and that its cached custom property values follow a newly loaded style. The
 * shared StyleManager holds each test's style, and the base class unloads it afterwards.
 */
using System;
using Infragistics.Win.AppStyling;
using Xunit;

namespace Infragistics.Win.UltraWinExplorerBar.Tests
{
    public class ControlRoleTests : StyleTestBase
    {
        [Fact]
        public void GetRole_FindsTheStyleRoleNamedForTheEnumValue()
        {
            UIRole scrollButton = new UIRole("ExplorerBarItemScrollButton");
            // A second role is loaded beside the scroll button role, so the lookup must choose by
            // name.
            Load(null, scrollButton, new UIRole("ExplorerBarItem"));

            Assert.Same(scrollButton, StyleUtils.GetRole(this.Bar, StyleUtils.Role.ItemScrollButton));
        }

        [Fact]
        public void GetRole_GivesNullForARoleTheStyleLacksOrNoExplorerBar()
        {
            Load(null, new UIRole("ExplorerBarItem"));

            Assert.Null(StyleUtils.GetRole(this.Bar, StyleUtils.Role.GroupHeader));
            Assert.Null(StyleUtils.GetRole(null, StyleUtils.Role.Item));
            Assert.Throws<ArgumentNullException>(() => new UltraExplorerBarRole(null));
        }

        [Fact]
        public void CachedCustomProperty_IsResolvedAfreshAfterAnotherStyleIsLoaded()
        {
            string collapsed = StyleUtils.GetCustomPropertyName(StyleUtils.CustomProperty.ExpansionButtonCollapsedImage);
            Load(ResolutionOrder.ApplicationThenControl).Components["UltraExplorerBar"].Properties[collapsed] = "first";
            Assert.Equal("first", StyleUtils.GetCachedPropertyVal(this.Bar, StyleUtils.CustomProperty.ExpansionButtonCollapsedImage, null, null, null));

            // StyleManager.Load calls OnStyleChanged on each live component role, and the test
            // expects this to drop the value cached under the first style.
            Load(ResolutionOrder.ApplicationThenControl).Components["UltraExplorerBar"].Properties[collapsed] = "second";

            Assert.Equal("second", StyleUtils.GetCachedPropertyVal(this.Bar, StyleUtils.CustomProperty.ExpansionButtonCollapsedImage, null, null, null));
        }
    }
}
