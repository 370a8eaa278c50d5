// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// A metadata provider: the designer creates it and reads its table.
    /// </summary>
    public interface IProvideAttributeTable
    {
        /// <summary>
        /// Gets the attribute table.
        /// </summary>
        AttributeTable AttributeTable { get; }
    }
}
