/*
 * Tests StyleUtils helpers that resolve the explorer bar's border styles and appearances against
 * the loaded application style. Border styles go through the component role's resolution order and
 * property cache. Appearances are merged from a UI role's state entries before its Normal entry,
 * and only into properties still requested.
 */
using System.Drawing;
using Infragistics.Win.AppStyling;
using Xunit;

namespace Infragistics.Win.UltraWinExplorerBar.Tests
{
    public class StyleUtilsTests : StyleTestBase
    {
        private static UIRole Item(UIElementBorderStyle borderStyle)
        {
            return new UIRole("ExplorerBarItem") { BorderStyle = borderStyle };
        }

        /// <summary>
        /// None is the resolve value, which comes back when neither the style nor the control sets
        /// a value.
        /// </summary>
        private object CacheItemBorderStyle(UIElementBorderStyle controlVal)
        {
            return StyleUtils.CacheBorderStylePropertyValue(this.Bar, StyleUtils.CachedProperty.ItemHotTrackBorderStyle,
                StyleUtils.Role.Item, controlVal, UIElementBorderStyle.None);
        }

        [Fact]
        public void CacheBorderStyle_CachesTheStyleValueUnderApplicationThenControl()
        {
            // Under ApplicationThenControl the style's Solid beats the control's Dashed, and the
            // same Solid is then read back from the cache slot.
            Load(ResolutionOrder.ApplicationThenControl, Item(UIElementBorderStyle.Solid));

            Assert.Equal(UIElementBorderStyle.Solid, CacheItemBorderStyle(UIElementBorderStyle.Dashed));
            object cached;
            Assert.True(StyleUtils.GetCachedPropertyVal(this.Bar, StyleUtils.CachedProperty.ItemHotTrackBorderStyle, out cached));
            Assert.Equal(UIElementBorderStyle.Solid, cached);
        }

        [Fact]
        public void CacheBorderStyle_TakesTheControlValueUnderControlOnlyAndResolveValWhereNeitherSets()
        {
            Load(ResolutionOrder.ControlOnly, Item(UIElementBorderStyle.Solid));
            Assert.Equal(UIElementBorderStyle.Dashed, CacheItemBorderStyle(UIElementBorderStyle.Dashed));
            // Default counts as unset, so under ControlOnly the style's Solid is ignored and the
            // resolve value None is returned.
            Assert.Equal(UIElementBorderStyle.None, CacheItemBorderStyle(UIElementBorderStyle.Default));

            // With the style's role also at Default, neither side sets a value, so None comes back
            // even under ApplicationThenControl.
            Load(ResolutionOrder.ApplicationThenControl, Item(UIElementBorderStyle.Default));
            Assert.Equal(UIElementBorderStyle.None, CacheItemBorderStyle(UIElementBorderStyle.Default));
        }

        [Fact]
        public void UseControlInfo_FollowsTheStylesResolutionOrder()
        {
            // A style with no UltraExplorerBar component style falls back to
            // ApplicationThenControl, whose UseControlInfo is false.
            Assert.True(StyleUtils.UseControlInfo(null));
            Load(null);
            Assert.False(StyleUtils.UseControlInfo(this.Bar));
            Load(ResolutionOrder.ControlThenApplication);
            Assert.True(StyleUtils.UseControlInfo(this.Bar));
        }

        [Fact]
        public void MergeAppearance_TakesTheStatesValueOverNormalAndLeavesUnrequestedAlone()
        {
            UIRole item = Item(UIElementBorderStyle.Default);
            item.SetAppearance(RoleState.Normal, new AppearanceData { BackColor = Color.Red, ForeColor = Color.Black });
            item.SetAppearance(RoleState.HotTracked, new AppearanceData { BackColor = Color.Blue });
            Load(null, item);

            // ForeColor is set but not requested, so Green must survive although Normal sets
            // Black.
            AppearanceData appearance = new AppearanceData { ForeColor = Color.Green };
            AppearancePropFlags requested = AppearancePropFlags.BackColor;
            StyleUtils.MergeAppearanceFromApplication(this.Bar, ref appearance, ref requested, StyleUtils.Role.Item, RoleState.HotTracked);

            // HotTracked is merged before Normal, so its Blue wins over Normal's Red and the
            // BackColor flag is cleared, leaving no flags.
            Assert.Equal(Color.Blue, appearance.BackColor);
            Assert.Equal(Color.Green, appearance.ForeColor);
            Assert.Equal((AppearancePropFlags)0, requested);
            Assert.True(StyleUtils.HasAppearance(item, RoleState.HotTracked));
            // No Selected entry was set, so HasAppearance is false for that state.
            Assert.False(StyleUtils.HasAppearance(item, RoleState.Selected));
        }
    }
}
