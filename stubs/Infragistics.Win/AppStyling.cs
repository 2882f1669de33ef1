// Stand-in for the maker's Infragistics.Win library and its AppStyling framework, which can't be had.
// It holds only what src/ calls, written from those callers, and the smallest way to put a style
// in place (AppStyle, ComponentStyle, StyleManager.Load); there is no file format.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.AppStyling
{
    /// <summary>States in which a role can be styled.</summary>
    [Flags]
    public enum RoleState
    {
        Normal = 1,
        HotTracked = 2,
        Selected = 4,
        Active = 8,
        Expanded = 16,
        ExplorerBarGroupActive = 32,
        ExplorerBarItemActive = 64
    }

    /// <summary>Which side wins when both the control and the style set a value.</summary>
    public enum ResolutionOrder
    {
        ControlOnly,
        ControlThenApplication,
        ApplicationThenControl
    }

    /// <summary>A resolution order and what it implies.</summary>
    public class ResolutionOrderInfo
    {
        public ResolutionOrderInfo(ResolutionOrder order)
        {
            this.ResolutionOrder = order;
        }

        public ResolutionOrder ResolutionOrder { get; private set; }

        /// <summary>True when the control's values come before the style's.</summary>
        public bool UseControlInfo
        {
            get { return this.ResolutionOrder != ResolutionOrder.ApplicationThenControl; }
        }
    }

    /// <summary>Converts a custom property's value (none are used here).</summary>
    public class AppStylePropertyConverter { }

    /// <summary>Constrains a custom property's value (none are used here).</summary>
    public class ValueConstraint { }

    /// <summary>A custom property that a component role defines.</summary>
    public class AppStyleProperty
    {
        public AppStyleProperty(string name, Type propertyType, AppStylePropertyConverter converter)
        {
            this.Name = name;
            this.PropertyType = propertyType;
        }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public object DefaultValue { get; set; }
        public ValueConstraint Constraint { get; set; }
    }

    /// <summary>Found and asked by the framework for the roles an assembly supports.</summary>
    public abstract class AssemblyStyleInfo
    {
        public abstract UIRoleDefinition[] GetRoles();
        public abstract ComponentRoleDefinition[] GetComponents();
    }

    /// <summary>A UI role of an application style: a border style and an appearance per state.</summary>
    public class UIRole
    {
        private readonly Dictionary<RoleState, AppearanceData> appearances = new Dictionary<RoleState, AppearanceData>();

        public UIRole(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
        public UIElementBorderStyle BorderStyle { get; set; }

        public void SetAppearance(RoleState state, AppearanceData appearance)
        {
            this.appearances[state] = appearance;
        }

        public bool HasAppearance(RoleState state)
        {
            AppearanceData data;
            return this.appearances.TryGetValue(state, out data) && (!data.BackColor.IsEmpty || !data.ForeColor.IsEmpty);
        }

        /// <summary>Fills each still-requested property that the role sets, from the given
        /// non-Normal states before Normal, and clears its flag.</summary>
        public void ResolveAppearance(ref AppearanceData appData, ref AppearancePropFlags flags, RoleState state)
        {
            foreach (RoleState single in Enum.GetValues(typeof(RoleState)))
            {
                if (single != RoleState.Normal && (state & single) != 0)
                    this.Merge(single, ref appData, ref flags);
            }
            this.Merge(RoleState.Normal, ref appData, ref flags);
        }

        private void Merge(RoleState state, ref AppearanceData appData, ref AppearancePropFlags flags)
        {
            AppearanceData data;
            if (!this.appearances.TryGetValue(state, out data))
                return;

            if ((flags & AppearancePropFlags.BackColor) != 0 && !data.BackColor.IsEmpty)
            {
                appData.BackColor = data.BackColor;
                flags &= ~AppearancePropFlags.BackColor;
            }
            if ((flags & AppearancePropFlags.ForeColor) != 0 && !data.ForeColor.IsEmpty)
            {
                appData.ForeColor = data.ForeColor;
                flags &= ~AppearancePropFlags.ForeColor;
            }
        }
    }

    /// <summary>A component role's settings in an application style.</summary>
    public class ComponentStyle
    {
        public ComponentStyle()
        {
            this.ResolutionOrder = ResolutionOrder.ApplicationThenControl;
            this.Properties = new Dictionary<string, object>();
        }

        public ResolutionOrder ResolutionOrder { get; set; }

        /// <summary>Custom property values by name.</summary>
        public Dictionary<string, object> Properties { get; private set; }
    }

    /// <summary>An application style: UI roles by role name, component styles by component role name.</summary>
    public class AppStyle
    {
        public AppStyle()
        {
            this.Roles = new Dictionary<string, UIRole>();
            this.Components = new Dictionary<string, ComponentStyle>();
        }

        public Dictionary<string, UIRole> Roles { get; private set; }
        public Dictionary<string, ComponentStyle> Components { get; private set; }
    }

    /// <summary>Holds the current application style and tells the live component roles when it changes.</summary>
    public static class StyleManager
    {
        private static readonly List<WeakReference> componentRoles = new List<WeakReference>();

        internal static AppStyle Current { get; private set; }

        /// <summary>Makes the style current (null: no style) and calls OnStyleChanged on every live component role.</summary>
        public static void Load(AppStyle style)
        {
            Current = style;
            componentRoles.RemoveAll(delegate(WeakReference r) { return !r.IsAlive; });
            foreach (WeakReference reference in componentRoles.ToArray())
            {
                ComponentRole role = (ComponentRole)reference.Target;
                if (role != null)
                    role.OnStyleChanged();
            }
        }

        internal static void Register(ComponentRole role)
        {
            componentRoles.Add(new WeakReference(role));
        }
    }

    /// <summary>Ties a component to the current application style and caches its resolved property values.</summary>
    public abstract class ComponentRole
    {
        private object[] cachedValues = new object[0];
        private bool[] resolved = new bool[0];

        protected ComponentRole(string name)
        {
            this.Name = name;
            StyleManager.Register(this);
        }

        public string Name { get; private set; }

        /// <summary>Sizes the property cache.</summary>
        protected int PropertiesCacheCount
        {
            get { return this.cachedValues.Length; }
            set
            {
                this.cachedValues = new object[value];
                this.resolved = new bool[value];
            }
        }

        private ComponentStyle ComponentStyle
        {
            get
            {
                ComponentStyle componentStyle = null;
                if (StyleManager.Current != null)
                    StyleManager.Current.Components.TryGetValue(this.Name, out componentStyle);
                return componentStyle;
            }
        }

        /// <summary>The current style's UIRole named GetRoleNames()[index], or null.</summary>
        public UIRole GetRole(int index)
        {
            string[] names = this.GetRoleNames();
            UIRole role = null;
            if (StyleManager.Current != null && names != null && index >= 0 && index < names.Length && names[index] != null)
                StyleManager.Current.Roles.TryGetValue(names[index], out role);
            return role;
        }

        public ResolutionOrderInfo GetResolutionOrderInfo()
        {
            ComponentStyle componentStyle = this.ComponentStyle;
            return new ResolutionOrderInfo(componentStyle != null ? componentStyle.ResolutionOrder : ResolutionOrder.ApplicationThenControl);
        }

        public bool HasProperty(string name)
        {
            ComponentStyle componentStyle = this.ComponentStyle;
            return componentStyle != null && componentStyle.Properties.ContainsKey(name);
        }

        public object GetProperty(string name)
        {
            object value = null;
            ComponentStyle componentStyle = this.ComponentStyle;
            if (componentStyle != null)
                componentStyle.Properties.TryGetValue(name, out value);
            return value;
        }

        /// <summary>True only when the slot holds a resolved value.</summary>
        public bool GetCachedProperty(int index, out object value)
        {
            bool isResolved = index >= 0 && index < this.resolved.Length && this.resolved[index];
            value = isResolved ? this.cachedValues[index] : null;
            return isResolved;
        }

        /// <summary>Resolves the value by the resolution order, stores it in the slot and returns it.</summary>
        public object CachePropertyValue(object styleVal, object controlVal, object defVal, object resolveVal, int index)
        {
            bool hasStyleVal = styleVal != null && !object.Equals(styleVal, defVal);
            bool hasControlVal = !object.Equals(controlVal, defVal);
            object value;
            switch (this.GetResolutionOrderInfo().ResolutionOrder)
            {
                case ResolutionOrder.ControlOnly:
                    value = hasControlVal ? controlVal : resolveVal;
                    break;
                case ResolutionOrder.ControlThenApplication:
                    value = hasControlVal ? controlVal : hasStyleVal ? styleVal : resolveVal;
                    break;
                default:
                    value = hasStyleVal ? styleVal : hasControlVal ? controlVal : resolveVal;
                    break;
            }

            if (index >= 0 && index < this.resolved.Length)
            {
                this.cachedValues[index] = value;
                this.resolved[index] = true;
            }
            return value;
        }

        public void ClearCachedPropertyValues()
        {
            Array.Clear(this.cachedValues, 0, this.cachedValues.Length);
            Array.Clear(this.resolved, 0, this.resolved.Length);
        }

        /// <summary>Role names in the order of the indexes that GetRole takes.</summary>
        protected abstract string[] GetRoleNames();

        /// <summary>Called when an application style is loaded.</summary>
        protected internal virtual void OnStyleChanged()
        {
        }
    }

    /// <summary>The component role of a control.</summary>
    public abstract class UltraControlRole : ComponentRole
    {
        protected UltraControlRole(Control control, string componentRoleName)
            : base(componentRoleName)
        {
        }
    }
}
