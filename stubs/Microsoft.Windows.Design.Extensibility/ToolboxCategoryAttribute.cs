// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
using System;

namespace Microsoft.Windows.Design
{
    /// <summary>
    /// Names the toolbox category of a type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxCategoryAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolboxCategoryAttribute"/> class.
        /// </summary>
        public ToolboxCategoryAttribute(String categoryPath)
        {
            CategoryPath = categoryPath;
        }

        /// <summary>
        /// Gets the toolbox category.
        /// </summary>
        public String CategoryPath { get; private set; }
    }
}
