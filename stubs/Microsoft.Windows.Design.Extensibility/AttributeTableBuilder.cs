// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
using System;
using System.Collections.Generic;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// Collects the attributes of types and their members into an <see cref="AttributeTable"/>.
    /// </summary>
    public class AttributeTableBuilder
    {
        private readonly Dictionary<Type, Dictionary<String, List<Attribute>>> _attributes = new Dictionary<Type, Dictionary<String, List<Attribute>>>();

        /// <summary>
        /// Adds attributes to a type.
        /// </summary>
        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            AddCustomAttributes(type, String.Empty, attributes);
        }

        /// <summary>
        /// Adds attributes to a member of a type.
        /// </summary>
        public void AddCustomAttributes(Type type, String memberName, params Attribute[] attributes)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            Dictionary<String, List<Attribute>> members;
            if (!_attributes.TryGetValue(type, out members))
                _attributes[type] = members = new Dictionary<String, List<Attribute>>();

            List<Attribute> list;
            if (!members.TryGetValue(memberName, out list))
                members[memberName] = list = new List<Attribute>();

            list.AddRange(attributes);
        }

        /// <summary>
        /// Creates a read-only table of the attributes added so far.
        /// </summary>
        public AttributeTable CreateTable()
        {
            return new AttributeTable(_attributes);
        }
    }
}
