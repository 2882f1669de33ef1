using System;
using Infragistics.Win.AppStyling;
using Xunit;

// Tests load application styles into the one StyleManager, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.Win.UltraWinExplorerBar.Tests
{
    public abstract class StyleTestBase : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own bar.
        /// </summary>
        protected readonly UltraExplorerBar Bar = new UltraExplorerBar();

        /// <summary>Loads a style with the given roles and, if an order is given, an UltraExplorerBar component style.</summary>
        protected static AppStyle Load(ResolutionOrder? order, params UIRole[] roles)
        {
            AppStyle style = new AppStyle();
            foreach (UIRole role in roles)
                style.Roles[role.Name] = role;
            if (order.HasValue)
                style.Components["UltraExplorerBar"] = new ComponentStyle { ResolutionOrder = order.Value };
            StyleManager.Load(style);
            return style;
        }

        public void Dispose()
        {
            // StyleManager is static, so the loaded style is cleared here. This stops one test's
            // style from leaking into the next.
            StyleManager.Load(null);
            this.Bar.Dispose();
        }
    }
}
