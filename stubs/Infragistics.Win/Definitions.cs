// Stand-in for the maker's Infragistics.Win library, which can't be had.
// It holds only what src/ calls, written from those callers.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
    /// <summary>Role properties that a style may set for a UI role.</summary>
    [Flags]
    public enum SupportedRoleProperties
    {
        None = 0,
        BorderStyle = 1,
        ButtonStyle = 2
    }

    /// <summary>Component properties that a style may set for a component role.</summary>
    [Flags]
    public enum SupportedComponentProperties
    {
        Appearance = 1,
        HeaderStyle = 2,
        ResolutionOrder = 4,
        ViewStyle = 8
    }

    /// <summary>Describes a UI role that an assembly supports.</summary>
    public class UIRoleDefinition
    {
        public UIRoleDefinition(string name, string baseRoleName, RoleState states, SupportedRoleProperties supportedProperties)
        {
            this.Name = name;
            this.BaseRoleName = baseRoleName;
            this.States = states;
            this.SupportedProperties = supportedProperties;
        }

        public string Name { get; private set; }
        public string BaseRoleName { get; private set; }
        public RoleState States { get; private set; }
        public SupportedRoleProperties SupportedProperties { get; private set; }
    }

    /// <summary>Describes a component role that an assembly supports.</summary>
    public class ComponentRoleDefinition
    {
        /// <summary>EditorType value meaning that the component uses every editor.</summary>
        public const string AllEditors = "*";

        public ComponentRoleDefinition(string name, Type componentType)
        {
            this.Name = name;
            this.ComponentType = componentType;
        }

        public string Name { get; private set; }
        public Type ComponentType { get; private set; }
        public string EditorType { get; set; }
        public string[] RelatedRoles { get; set; }
        public bool UsesScrollbars { get; set; }
        public bool UsesToolTips { get; set; }
        public AppStyleProperty[] CustomProperties { get; set; }
        public SupportedComponentProperties SupportedProperties { get; set; }
    }
}
