/*
 * Checks the explorer bar's serialization binder: a type name saved with a v5.3 assembly name
 * binds to UltraExplorerBar here, and a type from another assembly still binds.
 */
using System.Drawing;
using Xunit;

namespace Infragistics.Win.UltraWinExplorerBar.Tests
{
    public class BinderTests
    {
        [Fact]
        public void BindToType_BindsATypeSavedUnderAnotherVersionToThisAssembly()
        {
            Serialization.Binder binder = new Serialization.Binder();

            Assert.Equal(typeof(UltraExplorerBar), binder.BindToType(
                "Infragistics.Win.UltraWinExplorerBar.v5.3, Version=5.3.20053.1, Culture=neutral, PublicKeyToken=null",
                "Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar"));
        }

        [Fact]
        public void BindToType_BindsAnotherAssemblysTypeThroughTheBase()
        {
            // Point's own assembly name is passed, so the type it names is expected back.
            Assert.Equal(typeof(Point), new Serialization.Binder().BindToType(typeof(Point).Assembly.FullName, "System.Drawing.Point"));
        }
    }
}
