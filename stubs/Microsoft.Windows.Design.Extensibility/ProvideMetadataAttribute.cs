// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
using System;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// Names the metadata provider of a design assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ProvideMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProvideMetadataAttribute"/> class.
        /// </summary>
        /// <param name="metadataProviderType">A type implementing IProvideAttributeTable.</param>
        public ProvideMetadataAttribute(Type metadataProviderType)
        {
            MetadataProviderType = metadataProviderType;
        }

        /// <summary>
        /// Gets the type of the metadata provider.
        /// </summary>
        public Type MetadataProviderType { get; private set; }
    }
}
