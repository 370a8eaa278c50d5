// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
using System;

namespace Microsoft.Windows.Design
{
    /// <summary>
    /// How a type is offered in the Visual Studio 2012 toolbox.
    /// </summary>
    public enum ToolboxBrowsableBehavior
    {
        /// <summary>Shown in the toolbox.</summary>
        AddedByDefault = 0,
        /// <summary>Hidden, but can be added to the toolbox by hand.</summary>
        CanBeAdded = 1,
        /// <summary>Hidden and cannot be added.</summary>
        Disabled = 2
    }

    /// <summary>
    /// Says whether a type is shown in the toolbox.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute
    {
        /// <summary>Shown in the toolbox.</summary>
        public static readonly ToolboxBrowsableAttribute Yes = new ToolboxBrowsableAttribute(true);

        /// <summary>Not shown in the toolbox.</summary>
        public static readonly ToolboxBrowsableAttribute No = new ToolboxBrowsableAttribute(false);

        private readonly ToolboxBrowsableBehavior _behavior;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolboxBrowsableAttribute"/> class.
        /// </summary>
        public ToolboxBrowsableAttribute(Boolean browsable)
            : this(browsable ? ToolboxBrowsableBehavior.AddedByDefault : ToolboxBrowsableBehavior.Disabled)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolboxBrowsableAttribute"/> class.
        /// </summary>
        public ToolboxBrowsableAttribute(ToolboxBrowsableBehavior behavior)
        {
            _behavior = behavior;
        }

        /// <summary>
        /// Gets whether the type is shown in the toolbox.
        /// </summary>
        public Boolean Browsable
        {
            get { return _behavior == ToolboxBrowsableBehavior.AddedByDefault; }
        }
    }
}
