// Stand-in for the Visual Studio 2012 XAML designer's extensibility API: only what the design assembly and its host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// A read-only table of the attributes of types and their members, as an <see cref="AttributeTableBuilder"/> made it.
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly Dictionary<Type, Dictionary<String, Attribute[]>> _attributes;

        internal AttributeTable(Dictionary<Type, Dictionary<String, List<Attribute>>> attributes)
        {
            _attributes = attributes.ToDictionary(type => type.Key, type => type.Value.ToDictionary(member => member.Key, member => member.Value.ToArray()));
        }

        /// <summary>
        /// Gets the types that have attributes in this table.
        /// </summary>
        public IEnumerable<Type> AttributedTypes
        {
            get { return _attributes.Keys; }
        }

        /// <summary>
        /// Gets the attributes of a type, in the order they were added.
        /// </summary>
        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            return GetCustomAttributes(type, String.Empty);
        }

        /// <summary>
        /// Gets the attributes of a member of a type, in the order they were added.
        /// </summary>
        public IEnumerable<Attribute> GetCustomAttributes(Type type, String memberName)
        {
            Dictionary<String, Attribute[]> members;
            Attribute[] attributes;
            if (_attributes.TryGetValue(type, out members) && members.TryGetValue(memberName, out attributes))
                return attributes;
            return Enumerable.Empty<Attribute>();
        }
    }
}
