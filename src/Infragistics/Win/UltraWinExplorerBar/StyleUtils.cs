using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    #region StyleUtils

    /// <summary>
    /// This class has a bunch of static utility routines.
    /// </summary>
    internal sealed class StyleUtils
    {
        #region Private Vars

            #region Custom Props

        // lengeth of the CUSTOMPROPS entries.
        //
        internal const int CUSTOMPROPS_STEP              = 5;	  // length of CUSTOMPROPS entries.
        /// <summary>
        /// Offsets within one CUSTOMPROPS entry; entry k starts at k * CUSTOMPROPS_STEP, so the
        /// name of entry 1 is at index 5.
        /// </summary>
        internal const int CUSTOMPROPS_NAME              = 0;
        internal const int CUSTOMPROPS_TYPE              = 1;
        internal const int CUSTOMPROPS_DEFAULTVALUE      = 2;
        internal const int CUSTOMPROPS_CONVERTER         = 3;
        internal const int CUSTOMPROPS_VALUECONSTRAINT   = 4;

        /// <summary>
        /// Entries must stay in CustomProperty enum order, because GetCustomPropertyName indexes
        /// the names by (int)prop. The length must be a multiple of CUSTOMPROPS_STEP: two entries
        /// give 10 objects.
        /// </summary>
        private static object[] CUSTOMPROPS = {

            // Name                          
            "ExpansionButtonCollapsedImage", 
                                            
            // Type                          
            typeof( System.Drawing.Image ), 
                                            
            // DefaultValue                  
            null, 
                                            
            // Converter                     
            null, 
                                            
            // ValueConstraint               
            null, 

            // Name                          
            "ExpansionButtonExpandedImage", 
                                            
            // Type                          
            typeof( System.Drawing.Image ), 
                                            
            // DefaultValue                  
            null, 
                                            
            // Converter                     
            null, 
                                            
            // ValueConstraint               
            null
        };
            #endregion // Custom Props

            #region CachedPropertyEnum

        /// <summary>
        /// CachedProperty and CustomProperty values are both passed as int slots into the same
        /// per-control property cache. Starting at 2 keeps this enum clear of custom slots 0 and 1.
        /// LastValue sizes the cache in UltraExplorerBarRole: 2 + 1 = 3 slots.
        /// </summary>
        internal enum CachedProperty
        {
            ItemHotTrackBorderStyle = 2,

            //------------------------------------------------
            // DO NOT ADD ANYTHING BELOW THIS LINE.
            //------------------------------------------------
            LastValue = ItemHotTrackBorderStyle
        }

            #endregion // CachedPropertyEnum

            #region CustomPropertyEnum

        /// <summary>
        /// Each value is both a position in CUSTOMPROPS and a cache slot. Adding a member means
        /// adding a CUSTOMPROPS entry at the same position and moving CachedProperty values past
        /// the new last slot.
        /// </summary>
        internal enum CustomProperty
        {
            ExpansionButtonCollapsedImage,
            ExpansionButtonExpandedImage,

            //------------------------------------------------
            // DO NOT ADD ANYTHING BELOW THIS LINE.
            //------------------------------------------------
            LastValue = ExpansionButtonExpandedImage
        }

        /// <summary>
        /// Filled lazily by GetCustomPropertyNames; after that, the same array instance is returned
        /// on every call.
        /// </summary>
        private static string[] cachedCustomPropertyNames = null;

            #endregion // CustomPropertyEnum

            #region RoleEnum

        /// <summary>
        /// Values are passed as ints to ComponentRole.GetRole and serve as indexes into the array
        /// from GetRoleNamesInEnumOrderForCaching. Each member therefore needs exactly one ROLES
        /// row, or its slot stays null.
        /// </summary>
        internal enum Role
        {
            ControlArea,
            
            GroupHeader,		// Can have multiple of this with different states.
            GroupItemAreaInner, // Can have multiple of this with different states.
            GroupItemAreaOuter, // Can have multiple of this with different states.

            Item,				// Can have multiple of this with different states.

            ButtonBase,
            NavigationSplitter,
            NavigationOverflowButtonArea,
            NavigationOverflowButton,
            NavigationOverflowQuickCustomizeButton,
            ItemScrollButton,
            // Header of the navigation pane.
            NavigationPaneHeader,
        }

            #endregion // RoleEnum

            #region ROLESENUM
        //
        internal const int ROLES_STEP       = 5;		// length of ROLES entries.
        /// <summary>
        /// Offsets within one ROLES row; row k starts at k * ROLES_STEP.
        /// </summary>
        internal const int ROLES_ROLE_ENUM  = 0;
        internal const int ROLES_ROLE_NAME  = 1;
        internal const int ROLES_BASE_ROLE_NAME = 2;
        internal const int ROLES_STATES     = 3;
        internal const int ROLES_SUPPORTED_PROPS = 4;

        /// <summary>
        /// One row per role: enum value, role name, base role name, states, supported properties.
        /// Row order is the order that GetRoleNames and GetRoleDefinitions report. Some base names
        /// are roles defined in this table, such as ExplorerBarButton and ExplorerBarGroupHeader.
        /// Twelve rows give 60 objects.
        /// </summary>
        private static object[] ROLES = {

            // UIRole Enum                      // Role name                                    / BaseRoleName                                 / States                                                                                 / Supported properties
            StyleUtils.Role.ControlArea,        "ExplorerBarControlArea",                       "ControlArea",                                  new RoleState[] { RoleState.Normal },                                                       SupportedRoleProperties.BorderStyle,
            StyleUtils.Role.GroupHeader,        "ExplorerBarGroupHeader",                       "Header",                                       new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.ExplorerBarGroupActive, RoleState.Expanded },  SupportedRoleProperties.ButtonStyle,
            StyleUtils.Role.GroupItemAreaInner, "ExplorerBarGroupItemAreaInner",                "Base",                                         new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.Active },                                                     SupportedRoleProperties.None,
            StyleUtils.Role.GroupItemAreaOuter, "ExplorerBarGroupItemAreaOuter",                "Base",                                         new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.Active },                                                     SupportedRoleProperties.BorderStyle,
            StyleUtils.Role.Item,               "ExplorerBarItem",                              "Base",                                         new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.Expanded, RoleState.ExplorerBarItemActive },           SupportedRoleProperties.None,
            StyleUtils.Role.ButtonBase,         "ExplorerBarButton",                            "Button",                                       new RoleState[] { RoleState.Normal },                                                       SupportedRoleProperties.None,
            StyleUtils.Role.NavigationSplitter, "ExplorerBarNavigationSplitter",                "SplitterBar",                                  new RoleState[] { RoleState.Normal },                                                       SupportedRoleProperties.None,
            StyleUtils.Role.NavigationOverflowButtonArea,	"ExplorerBarNavigationOverflowButtonArea", "Base",                              new RoleState[] { RoleState.Normal },	                                                    SupportedRoleProperties.None,
            StyleUtils.Role.NavigationOverflowButton,		"ExplorerBarNavigationOverflowButton",	    "ExplorerBarButton",                    new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.Active },                         SupportedRoleProperties.None,
            StyleUtils.Role.NavigationOverflowQuickCustomizeButton, "ExplorerBarNavigationOverflowQuickCustomizeButton", "ExplorerBarButton",   new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected },  SupportedRoleProperties.None,
            StyleUtils.Role.ItemScrollButton,               "ExplorerBarItemScrollButton",  "ExplorerBarButton",                            new RoleState[] { RoleState.Normal, RoleState.HotTracked },                                       SupportedRoleProperties.None,
            StyleUtils.Role.NavigationPaneHeader, "ExplorerBarNavigationPaneHeader",            "ExplorerBarGroupHeader",                       new RoleState[] { RoleState.Normal },	SupportedRoleProperties.None,
        };

            #endregion // ROLESENUM
        #endregion // Private Vars

        #region Constructor and Destructor

        /// <summary>
        /// Private constructor because this class has all static methods.
        /// </summary>
        private StyleUtils()
        {
        }
        #endregion // Constructor and Destructor
	
        #region Methods

            #region Internal Methods

        /// <summary>
        /// Returns true if the the control info should be used over the
        /// appstyling role properties.
        /// </summary>
        internal static bool UseControlInfo(UltraExplorerBar explorerBar)
        {
            // A null explorerBar resolves as ControlOnly.
            return StyleUtils.GetResolutionOrder(explorerBar).UseControlInfo;
        }

        /// <summary>
        /// Gets the resolution order for the control.
        /// </summary>
        /// <param name="explorerBar">The explorer bar.</param>
        /// <returns>The resolution order for the control</returns>
        internal static ResolutionOrderInfo GetResolutionOrder(UltraExplorerBar explorerBar)
        {
            // Return different resolution order int that is
            // equivalant to Control (when no UI Role is present).
            if (null == explorerBar)
                return new ResolutionOrderInfo(ResolutionOrder.ControlOnly);

            ComponentRole componentRole = explorerBar.ComponentRole;
            return componentRole.GetResolutionOrderInfo();
        }

        /// <summary>
        /// Used to get the UIRole object for a given role enum. Returns
        /// null if the role is not defined in the StyleInfo or if no
        /// explorer bar is passed in.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to get the role from. </param>
        /// <param name="role">The enum value for the role to get.</param> 
        /// <returns>The requested UIRole or null.</returns>
        internal static UIRole GetRole(UltraExplorerBar explorerBar, StyleUtils.Role role)
        {
            // A null explorerBar yields no role, which GetRoleBorderStyle turns into
            // UIElementBorderStyle.Default.
            if (null == explorerBar)
                return null;

            ComponentRole componentRole = explorerBar.ComponentRole;
            // The int cast relies on Role values matching positions in the role-name array the
            // control role reports.
            return componentRole.GetRole((int)role);
        }

        /// <summary>
        /// Gets the cached prop value.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to get the cached property from. </param>
        /// <param name="prop">The cached prop to get.</param>
        /// <param name="val">The out param for the value. </param>
        /// <returns>Returns true if the cached property was found so the out param is valid,
        /// false if the property was not found so out param is not valid.</returns>
        internal static bool GetCachedPropertyVal(UltraExplorerBar explorerBar, StyleUtils.CachedProperty prop, out object val)
        {
            // Both cached and custom properties go through the int overload, because they share
            // one slot space.
            return GetCachedPropertyVal(explorerBar, (int)prop, out val);
        }

        /// <summary>
        /// Gets the cached prop value.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to get the cached property from. </param>
        /// <param name="prop">The cached prop to get.</param>
        /// <param name="val">The out param for the value. </param>
        /// <returns>Returns true if the cached property was found so the out param is valid,
        /// false if the property was not found so out param is not valid.</returns>
        private static bool GetCachedPropertyVal(UltraExplorerBar explorerBar, int prop, out object val)
        {
            // explorerBar must not be null here. Without a ComponentRole, the lookup reports a
            // miss with val set to null.
            ComponentRole componentRole = explorerBar.ComponentRole;
            if (null != componentRole)
                return componentRole.GetCachedProperty(prop, out val);

            val = null;
            return false;
        }

        /// <summary>
        /// Gets the cached prop value. If a corresponding cached prop is found, then the val is
        /// returned, otherwise calls CachePropertyValue method to cache the the property
        /// value and returns it.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to look up the property from.</param>
        /// <param name="prop">The custom prop enum.</param>
        /// <param name="controlVal">Control's current value of the property.</param>
        /// <param name="defVal">The interpretation of which depends on the current value of
        /// the ResolutionOrder property.</param>
        /// <param name="resolveVal">The value to use if we are resolving the property and defVal is true.</param>
        /// <returns>If a corresponding cached prop is found, then the val is returned,
        /// otherwise result of CachePropertyValue method.</returns>
        internal static object GetCachedPropertyVal(UltraExplorerBar explorerBar, StyleUtils.CustomProperty prop,
                                                    object controlVal, object defVal, object resolveVal)
        {
            object val;
            // On a miss the value is computed. It is only stored when a ComponentRole exists;
            // otherwise it is recomputed on every call.
            if (!GetCachedPropertyVal(explorerBar, (int)prop, out val))
                val = CachePropertyValue(explorerBar, prop, controlVal, defVal, resolveVal);

            return val;
        }

        /// <summary>
        /// Caches the specified cached prop value.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to look up the property from.</param>
        /// <param name="prop">The cached prop enum.</param>
        /// <param name="role">The role to look up the property from.</param>
        /// <param name="controlVal">Control's current value of the property.</param>
        /// <param name="resolveVal">The value to use if we are resolving the property and defVal is true.</param>		
        /// <returns>Newly cached value.</returns>
        internal static object CacheBorderStylePropertyValue(UltraExplorerBar explorerBar, StyleUtils.CachedProperty prop, Role role, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal)
        {
            // The role's border style is the style value. It comes back as Default when the role
            // is missing, and Default is also the defVal below.
            UIElementBorderStyle styleValue = StyleUtils.GetRoleBorderStyle(explorerBar, role);
            return StyleUtils.CachePropertyValue(explorerBar, prop, styleValue, controlVal, UIElementBorderStyle.Default, resolveVal);
        }

        /// <summary>
        /// Caches the specified cached prop value.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to look up the property from.</param>
        /// <param name="prop">The cached prop enum.</param>
        /// <param name="styleValue">The value from the style (database value). This should be null if
        /// the database does not contain the property and a non-null value otherwise.</param>
        /// <param name="controlVal">Control's current value of the property.</param>
        /// <param name="defVal">The default value for the control's quivalnt property. This is taken into account
        /// when ResolutionOrder is AfterAppStyling OR (BeforeAppStylingDefaultOnly AND the controlVal == defVal).
        /// If the resolve order is AfterAppStyling or (BeforeAppStylingDefaultOnly and controlVal == defal)
        /// then the style value (if specified) is ignored and we return the control value.</param>
        /// <param name="resolveVal">The value to use if we are resolving the property and defVal is true.</param>
        /// <returns>Newly cached value.</returns>
        internal static object CachePropertyValue(UltraExplorerBar explorerBar, StyleUtils.CachedProperty prop, object styleValue, object controlVal, object defVal, object resolveVal)
        {
            // Without a ComponentRole, the style value plays no part; only the control, default
            // and resolve values decide.
            ComponentRole componentRole = explorerBar.ComponentRole;
            if (null != componentRole)
                return componentRole.CachePropertyValue(styleValue, controlVal, defVal, resolveVal, (int)prop);

            return ResolveValueHelper(controlVal, defVal, resolveVal);
        }

        /// <summary>
        /// Resolves the value for a property.
        /// </summary>
        /// <param name="val">Value of the property.</param>
        /// <param name="defVal">The default value for the control's quivalnt property. This is taken into account
        /// when ResolutionOrder is AfterAppStyling OR (BeforeAppStylingDefaultOnly AND the controlVal == defVal).
        /// If the resolve order is AfterAppStyling or (BeforeAppStylingDefaultOnly and controlVal == defal)
        /// then the style value (if specified) is ignored and we return the control value.</param>
        /// <param name="resolveVal">The value to use if we are resolving the property and defVal is true.</param>
        /// <returns>Resolved value.</returns>
        private static object ResolveValueHelper(object val, object defVal, object resolveVal)
        {
            // When the control value equals defVal, resolveVal replaces it. For example, val =
            // Default, defVal = Default and resolveVal = Solid gives Solid, while val = None stays
            // None.
            if (resolveVal != defVal)
            {
                if (object.Equals(val, defVal))
                    return resolveVal;
            }

            return val;
        }

        /// <summary>
        /// Caches the specified cached prop value.
        /// </summary>
        /// <param name="explorerBar">The explorer bar to look up the property from.</param>
        /// <param name="prop">The cached prop enum.</param>
        /// <param name="controlVal">Control's current value of the property.</param>
        /// <param name="defVal">The default value for the control's quivalnt property.</param>
        /// <param name="resolveVal">The value to use if we are resolving the property and defVal is true.</param>
        /// <returns>Newly cached value.</returns>
        internal static object CachePropertyValue(UltraExplorerBar explorerBar, StyleUtils.CustomProperty prop, object controlVal, object defVal, object resolveVal)
        {
            ComponentRole componentRole = explorerBar.ComponentRole;
            if (null != componentRole)
            {
                // The name lookup depends on CUSTOMPROPS being in CustomProperty order.
                string propName = StyleUtils.GetCustomPropertyName(prop);
                object styleVal = null;
                // styleVal stays null when the style does not define the property; null is how the
                // cache is told there is no style value.
                if (componentRole.HasProperty(propName))
                    styleVal = componentRole.GetProperty(propName);

                return componentRole.CachePropertyValue(styleVal, controlVal, defVal, resolveVal, (int)prop);
            }
            
            return ResolveValueHelper(controlVal, defVal, resolveVal);
        }

        /// <summary>
        /// Gets the UIRole's BorderStyle property.
        /// </summary>
        /// <param name="explorerBar">Explorer bar on which we will get the role from.</param>
        /// <param name="eRole">The UIRole enum member that specifies which role to look up.</param>
        /// <returns>The UIRole's BorderStyle property if the UIRole could be looked up successfully,
        /// UIElementBorderStyle.Default otherwise</returns>
        internal static UIElementBorderStyle GetRoleBorderStyle(UltraExplorerBar explorerBar, StyleUtils.Role eRole)
        {
            // A null explorerBar or an undefined role both give a null role here.
            UIRole uiRole = StyleUtils.GetRole(explorerBar, eRole);
            // We should return UIElementBorderStyle.Default so it can be overridden
            // by what is set on the container's BorderStyle
            //
            if (uiRole == null)
                return UIElementBorderStyle.Default;

            return uiRole.BorderStyle;
        }

        /// <summary>
        /// marks all cached property values as dirty (not resolved)
        /// </summary>
        /// <param name="explorerBar">The explorer bar to mark the property values on.</param>
        internal static void DirtyCachedPropertyVals(UltraExplorerBar explorerBar)
        {
            // After clearing, the next GetCachedPropertyVal misses and recomputes from the current
            // style and control values.
            ComponentRole componentRole = explorerBar.ComponentRole;
            if (null != componentRole)
                componentRole.ClearCachedPropertyValues();
        }

            #endregion // Internal Methods

            #region Private Methods

                #region GetCustomPropertyNames

        /// <summary>
        /// Returns the names of all custom properties.
        /// </summary>
        /// <returns>String names of the custom properties.</returns>
        private static String[] GetCustomPropertyNames()
        {
            // The cached array is shared with every caller, so it must not be modified.
            if (cachedCustomPropertyNames != null)
                return cachedCustomPropertyNames;

            // Two CUSTOMPROPS entries give 10 / 5 = 2 names.
            String[] ary = new String[StyleUtils.CUSTOMPROPS.Length / CUSTOMPROPS_STEP];
            for (int i = 0; i < CUSTOMPROPS.Length; i += CUSTOMPROPS_STEP)
            {
                // i / CUSTOMPROPS_STEP turns an entry start into its enum position: the entry at 5
                // gives name index 1.
                ary[i / CUSTOMPROPS_STEP] = (String)CUSTOMPROPS[StyleUtils.CUSTOMPROPS_NAME + i];
            }

            return cachedCustomPropertyNames = ary;
        }
                #endregion // GetCustomPropertyNames

                #region GetCustomPropertyName
  
        /// <summary>
        /// Return custom property name.
        /// </summary>
        /// <param name="prop">Which custom property.</param>
        /// <returns>String name of requested property.</returns> 
        internal static string GetCustomPropertyName(StyleUtils.CustomProperty prop) 
        {
            // A value outside the CustomProperty range throws IndexOutOfRangeException.
            return StyleUtils.GetCustomPropertyNames()[(int)prop];
        }
                #endregion // GetCustomPropertyName

                #region GetCustomPropertyDefinitions
        /// <summary>
        /// Gets the AppStyleProperty[] for the Custom Properties Array.
        /// </summary>
        /// <returns>Returns an AppStyleProperty[] for the CUSTOMPROPS array.</returns>
        internal static AppStyleProperty[] GetCustomPropertyDefinitions()
        {
            // Builds one AppStyleProperty per CUSTOMPROPS entry, in table order. The current
            // entries supply null for the default, converter and constraint.
            ArrayList ary = new ArrayList();
            for (int i = 0; i < CUSTOMPROPS.Length; i += CUSTOMPROPS_STEP)
            {
                String propName				= (String)CUSTOMPROPS[CUSTOMPROPS_NAME + i];
                Type   propType				= (Type)CUSTOMPROPS[CUSTOMPROPS_TYPE + i];
                AppStylePropertyConverter converter = (AppStylePropertyConverter)CUSTOMPROPS[CUSTOMPROPS_CONVERTER + i];
                object defaultValue			= CUSTOMPROPS[CUSTOMPROPS_DEFAULTVALUE + i];
                ValueConstraint valueConstraint= (ValueConstraint)CUSTOMPROPS[CUSTOMPROPS_VALUECONSTRAINT + i];
                AppStyleProperty asp = new AppStyleProperty( propName, propType, converter );
                asp.DefaultValue = defaultValue;
                asp.Constraint = valueConstraint;
                ary.Add( asp );
            }

            return (AppStyleProperty[])ary.ToArray( typeof ( AppStyleProperty ) );
        }
                #endregion // GetCustomPropertyDefinitions
                
        #region ResolveAppearance

        /// <summary>
        /// Resolves the appearance using logical merge and applies to the specified data.
        /// </summary>
        /// <param name="role">Role from which to resolve the appearance. It is possible for it to
        /// be null, in which case this method does nothing.</param>
        /// <param name="state">State of the role.</param>
        /// <param name="appData">Where the appearance is resolved into.</param>
        /// <param name="flags">Flags indicating what properties to resolve.</param>
        internal static void ResolveAppearance(UIRole role, RoleState state, ref AppearanceData appData, ref AppearancePropFlags flags)
        {
            if ( null != role )
                role.ResolveAppearance( ref appData, ref flags, state );
        }

        /// <summary>
        /// Returns true if the role has the specified state and that state contains any appearance.
        /// </summary>
        /// <param name="role">Role to check.</param>
        /// <param name="state">State of the role.</param>
        /// <returns>True if the role has appearance, false otherwise.</returns>
        internal static bool HasAppearance(UIRole role, RoleState state)
        {
            return null != role && role.HasAppearance(state);
        }
        #endregion // ResolveAppearance

        #region GetRoleDefinitions

        /// <summary>
        /// Gets the UIRoleDefinition[] for the UIRoles.
        /// </summary>
        /// <returns>Returns an UIRoleDefinition[] for the ROLES array.</returns>
        internal static UIRoleDefinition[] GetRoleDefinitions()
        {
            UIRoleDefinition[] roleDefs = null;
            String[] roleNames = null;

            // Only the definitions are built; the names output comes back null.
            GetRolesHelper(out roleNames, out roleDefs, false, true);

            return roleDefs;
        }

        /// <summary>
        /// Gets the role names( used for Designer UI )
        /// </summary>
        /// <returns>Returns a list of role names in the order they were added.</returns>
        internal static String[] GetRoleNames()
        {
            UIRoleDefinition[] roleDefs = null;
            String[] roleNames = null;

            // Only the names are built, in ROLES row order rather than enum order.
            GetRolesHelper(out roleNames, out roleDefs, true, false);
            return roleNames;
        }

        /// <summary>
        /// Returns an array of string representing the role names passed in the order indicated by the Role
        /// enum type (StyleUtils.Role). This is used by CustomRole.GetRoleNames.
        /// </summary>
        /// <returns>An array of string representing the role names passed in the order indicated by the Role enum type.</returns>
        internal static String[] GetRoleNamesInEnumOrderForCaching()
        {
            // Instead of building the entire thing from ROLES, we must iterate over its elements, and put each 
            // name from ROLES at the proper offset of the new array. array. The offset is determined by mapping 
            // the Role enum val in ROLES to the correct place in the output array. That's what ensures 
            // that the enum vals in StyleUtils.Role and the elements of the array returned by GetRoleNames() are synonymous.
            String[] roleNamesCache = new String[StyleUtils.ROLES.Length / ROLES_STEP];

            // The result has one slot per row, 12 in all. A row whose enum value is out of range
            // is skipped. A repeated enum value keeps the first row's name, and a Role with no row
            // leaves a null slot.
            for (int i = 0; i < StyleUtils.ROLES.Length; i += ROLES_STEP)
            {
                StyleUtils.Role roleEnum = (StyleUtils.Role)StyleUtils.ROLES[ROLES_ROLE_ENUM + i];
                String roleName = (String)StyleUtils.ROLES[ROLES_ROLE_NAME + i];

                int index = (int)roleEnum;
                if (index >= 0 && index < roleNamesCache.Length && null == roleNamesCache[index])
                    roleNamesCache[index] = roleName;
            }

            return roleNamesCache;
        }

        /// <summary>
        /// Common helper function used to get role definitions or role names for the UIRoles.
        /// </summary>
        /// <param name="roleNames">An out parametr that is always returned from this method, and is a string[] of Role.Name.</param>
        /// <param name="roleDefs">An out parametr that is always returned from this method, and is a UIRoleDefinition[] of one element per member of Roles array.</param>
        /// <param name="getRoleNames">Flag controlling whether to return the RoleNames array.</param>
        /// <param name="getRoleDefs">Flag controlling whether to return the RoleDefinitions array.</param>
        internal static void GetRolesHelper(out string[] roleNames, out UIRoleDefinition[] roleDefs, bool getRoleNames, bool getRoleDefs)
        {
            // A list is only allocated for a requested output; an output that was not requested
            // comes back null.
            ArrayList alRoleDefs = getRoleDefs ? new ArrayList() : null;
            ArrayList alRoleNames = getRoleNames ? new ArrayList() : null;

            for (int i = 0; i < StyleUtils.ROLES.Length; i += ROLES_STEP)
            {
                StyleUtils.Role roleEnum = (StyleUtils.Role)StyleUtils.ROLES[ROLES_ROLE_ENUM + i];
                String roleName = (String)StyleUtils.ROLES[ROLES_ROLE_NAME + i];
                String baseRoleName = (String)StyleUtils.ROLES[ROLES_BASE_ROLE_NAME + i];
                RoleState[] states = (RoleState[])StyleUtils.ROLES[ROLES_STATES + i];
                SupportedRoleProperties supportedProps = (SupportedRoleProperties)StyleUtils.ROLES[ROLES_SUPPORTED_PROPS + i];

                // Combine all states for the role into the totalStates var.
                RoleState totalStates = (RoleState)0;
                // The states are ORed into one flags value, so RoleState values must be distinct
                // bits. ControlArea gives just Normal.
                for (int x = 0; x < states.Length; x++)
                    totalStates |= states[x];

                // If we're building the RoleDefinitions array, use what we fetched in the loop above to create it.
                if (alRoleDefs != null)
                    alRoleDefs.Add(new UIRoleDefinition(roleName, baseRoleName, totalStates, supportedProps));

                // If we're building the RoleNames array, add the Role.Name in the order the roles were entered into ROLES.           
                if (alRoleNames != null)
                    alRoleNames.Add(roleName);
            }

            // And now cast and assign out params
            roleDefs = (alRoleDefs != null) ? (UIRoleDefinition[])alRoleDefs.ToArray(typeof(UIRoleDefinition)) : null;
            // Names keep ROLES row order, which can differ from Role enum order.
            roleNames = (alRoleNames != null) ? (string[])alRoleNames.ToArray(typeof(String)) : null;
        }
                #endregion // GetRoleDefinitions

                #region MergeAppearanceFromApplication

        /// <summary>
        /// Gets the appearance properties from the appearance style.
        /// </summary>
        /// <param name="explorerBar">Explorer bar from which to resolve the appearance.</param>
        /// <param name="appearance">Appeance into which to merge the appearance from the application style.</param>
        /// <param name="requestedProps">Propreties to resolve.</param>
        /// <param name="role">The role to resolve the appearance from.</param>
        /// <param name="roleState">State of the role.</param>
        internal static void MergeAppearanceFromApplication(UltraExplorerBar explorerBar, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, StyleUtils.Role role, RoleState roleState)
        {
            // When there is no role or no explorer bar, the appearance and the requested flags are
            // left untouched.
            UIRole uiRole = StyleUtils.GetRole(explorerBar, role);
            if (null != uiRole)
                uiRole.ResolveAppearance(ref appearance, ref requestedProps, roleState);
        }
                #endregion // MergeAppearanceFromApplication

            #endregion // Private Methods

        #endregion // Methods
    }

    #endregion // StyleUtils
}
