/// <summary>
/// Holds the assembly's fixed naming strings: the resource base name, product and description text,
/// and build configuration. It also holds the assembly name that the serialization binder falls
/// back to when reading the loaded assembly's full name throws a SecurityException.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinExplorerBar.strings";

    private const string AssemblyPrefix = "Infragistics";

    internal const string BinderAssemblyName            = "Infragistics.Win.UltraWinExplorerBar.v6.3";

    internal const string AssemblyName				    = "Infragistics.Win.UltraWinExplorerBar.v6.3";
    internal const string AssemblyProduct			    = "Infragistics.Win.UltraWinExplorerBar";
    internal const string AssemblyDescriptionBase	    = "Infragistics UltraExplorerBar Control class library";
    internal const string Configuration				    = "Release";
    internal const string ProductTitleSuffix		    = "";
}
