using System;
using System.Runtime.Serialization;
using Infragistics.Win.Serialization;

namespace Infragistics.Win.UltraWinExplorerBar.Serialization
{
    /// <summary>
    /// Handles assembly resolution when deserializing this assembly's types across different version boundries.
    /// </summary>
    public class Binder : Infragistics.Win.Serialization.Binder
    {
        ///<summary>
        ///Method Overrides  SerializationBinder::BindToType.
        ///</summary>
        ///<param name="assemblyName">The assembly name to bind.</param>
        ///<param name="typeName">The type name to bind.</param>
        ///<returns>A Type representing the current assembly name and type.</returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only names of this assembly family are redirected; a null name or any other assembly
            // goes to the base binder unchanged.
            if (assemblyName == null || !assemblyName.StartsWith("Infragistics.Win.UltraWinExplorerBar"))
            {
                return base.BindToType(assemblyName, typeName);
            }

            Type type = null;
            try
            {
                // The name from the stream is replaced by the loaded assembly's full name, so data
                // written by another version binds to the types in this one.
                assemblyName = typeof(UltraExplorerBar).Assembly.FullName;
            }
            catch (System.Security.SecurityException)
            {
                // Under partial trust fall back to the known assembly name.
                assemblyName = AssemblyRef.BinderAssemblyName;
            }
            // Builds the assembly-qualified form "type, assembly"; Type.GetType returns null
            // rather than throwing when the type is not found.
            type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
            //no match, default behavior.
            if (type == null)
            {
                // The base binder receives the rewritten assembly name here, not the one read from
                // the stream.
                return base.BindToType(assemblyName, typeName);
            }

            return type;
        }
    }
}
