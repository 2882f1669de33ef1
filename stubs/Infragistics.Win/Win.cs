// Stand-in for the maker's Infragistics.Win library, which can't be had.
// It holds only what src/ calls, written from those callers.
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Infragistics.Win
{
    /// <summary>Border style of an element; Default leaves it to the container.</summary>
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Dashed
    }

    /// <summary>Resolved appearance values; Color.Empty means not set.</summary>
    public struct AppearanceData
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>The appearance properties that are still to be resolved.</summary>
    [Flags]
    public enum AppearancePropFlags
    {
        BackColor = 1,
        ForeColor = 2
    }
}

namespace Infragistics.Win.Serialization
{
    /// <summary>Base binder: binds a type by its saved name and assembly name.</summary>
    public class Binder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType(assemblyName == null ? typeName : typeName + ", " + assemblyName);
        }
    }
}
