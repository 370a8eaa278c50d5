using System;
using System.Reflection;
using Microsoft.Windows.Design.Metadata;

namespace XamSparkline.Design.Tests
{
    /// <summary>
    /// Reaches the metadata provider as the designer does: through the ProvideMetadata attribute of the design assembly.
    /// </summary>
    internal static class Designer
    {
        /// <summary>
        /// The design assembly is found through this assembly's simple name.
        /// </summary>
        public static readonly Assembly ControlAssembly = typeof(Infragistics.Controls.Charts.XamSparkline).Assembly;

        public static Type ProviderType
        {
            get
            {
                // The design assembly's name is the control assembly's simple name with ".Design"
                // appended; Assembly.Load throws if no such assembly can be found.
                Assembly design = Assembly.Load(new AssemblyName(ControlAssembly.GetName().Name + ".Design"));
                // Throws if the design assembly carries more than one ProvideMetadata attribute,
                // and fails on null if it carries none.
                return design.GetCustomAttribute<ProvideMetadataAttribute>().MetadataProviderType;
            }
        }

        public static AttributeTable ReadTable()
        {
            // A new provider is created on every call, so each test reads a table of its own.
            return ((IProvideAttributeTable)Activator.CreateInstance(ProviderType)).AttributeTable;
        }
    }
}
