using System;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinExplorerBar;

namespace ExplorerBarStyling
{
    /// <summary>
    /// Does with the explorer bar's assembly what the app-styling framework and a deserializing caller do.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The app-styling framework asks the assembly's style info for its roles.
            UltraWinExplorerBarAssemblyStyleInfo styleInfo = new UltraWinExplorerBarAssemblyStyleInfo();

            Console.WriteLine("UI roles:");
            foreach (UIRoleDefinition role in styleInfo.GetRoles())
                Console.WriteLine("  {0} (base {1}): {2}", role.Name, role.BaseRoleName, role.States);

            foreach (ComponentRoleDefinition component in styleInfo.GetComponents())
            {
                Console.WriteLine("Component role {0} for {1}", component.Name, component.ComponentType.FullName);
                // RelatedRoles must not be null here, because String.Join throws on a null array.
                Console.WriteLine("  related roles: {0}", String.Join(", ", component.RelatedRoles));
                foreach (AppStyleProperty property in component.CustomProperties)
                    Console.WriteLine("  custom property {0}: {1}", property.Name, property.PropertyType.FullName);
            }

            // A deserializing caller binds saved type names through the assembly's binder.
            Infragistics.Win.UltraWinExplorerBar.Serialization.Binder binder = new Infragistics.Win.UltraWinExplorerBar.Serialization.Binder();
            // The tests expect a name saved under the v5.3 assembly and version to give the
            // UltraExplorerBar type of this build.
            Type saved = binder.BindToType(
                "Infragistics.Win.UltraWinExplorerBar.v5.3, Version=5.3.20053.1, Culture=neutral, PublicKeyToken=null",
                "Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar");
            Console.WriteLine("Saved under v5.3 binds to: {0}", saved.AssemblyQualifiedName);

            // A type from outside the explorer bar assembly should bind as it was saved.
            Type other = binder.BindToType(typeof(System.Drawing.Point).Assembly.FullName, "System.Drawing.Point");
            Console.WriteLine("System.Drawing.Point binds to: {0}", other.AssemblyQualifiedName);
        }
    }
}
