/*
 * Reads the design assembly's attribute table the way the designer reaches it, then checks what it
 * tells the toolbox and property grid. One test checks which controls are shown and under which
 * category, one checks that every public property of each attributed type is described, and one
 * calls the provider's private toolbox-rule method directly for each combination of host flags.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.VisualData;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Xunit;

namespace XamSparkline.Design.Tests
{
    public class MetadataStoreTests
    {
        /// <summary>
        /// The main control goes under the charts category, its three view types under the
        /// supporting-controls category, and the five helper types are hidden.
        /// </summary>
        [Fact]
        public void ToolboxShowsTheControlsUnderTheirCategoriesOutsideVisualStudio()
        {
            AttributeTable table = Designer.ReadTable();

            Assert.Equal("Infragistics Charts", ToolboxEntry(table, typeof(Infragistics.Controls.Charts.XamSparkline)));
            foreach (Type type in new[] { typeof(XamSparklineView), typeof(HorizontalAxisView), typeof(VerticalAxisView) })
                Assert.Equal("Infragistics Charts Supporting Controls", ToolboxEntry(table, type));
            foreach (Type type in new[] { typeof(SparklineConnector), typeof(SparklineToolTipContext), typeof(SparklineSRProvider), typeof(SparklineVisualData), typeof(SparklineAxisVisualData) })
                Assert.Null(ToolboxEntry(table, type));
        }

        /// <summary>
        /// The toolbox category of a browsable type; null for a type the toolbox does not show.
        /// </summary>
        private static String ToolboxEntry(AttributeTable table, Type type)
        {
            // Single throws unless exactly one ToolboxBrowsable attribute is present, so a type
            // with none or with two fails the test instead of reading as hidden.
            Attribute[] attributes = table.GetCustomAttributes(type).ToArray();
            if (!attributes.OfType<ToolboxBrowsableAttribute>().Single().Browsable)
                return null;
            // The category is read only for a browsable type, so a hidden type needs no
            // ToolboxCategory attribute.
            return attributes.OfType<ToolboxCategoryAttribute>().Single().CategoryPath;
        }

        [Fact]
        public void PropertyGridDescribesEveryPropertyOfTheAttributedTypes()
        {
            AttributeTable table = Designer.ReadTable();

            // Both totals are fixed: adding an attributed type or a public property changes them.
            Assert.Equal(9, table.AttributedTypes.Count());
            Int32 described = 0;
            foreach (Type type in table.AttributedTypes)
            {
                // GetProperties includes inherited public properties, but the table is looked up
                // under the attributed type itself, so each of those properties needs its own
                // entry there.
                foreach (PropertyInfo property in type.GetProperties())
                {
                    Attribute[] attributes = table.GetCustomAttributes(type, property.Name).ToArray();
                    Assert.False(String.IsNullOrEmpty(attributes.OfType<DescriptionAttribute>().Single().Description), type.Name + "." + property.Name);
                    Assert.Equal(property.Name, attributes.OfType<DisplayNameAttribute>().Single().DisplayName);
                    if (type == typeof(Infragistics.Controls.Charts.XamSparkline))
                        Assert.Equal("XamSparkline Properties", attributes.OfType<CategoryAttribute>().Single().Category);
                    described++;
                }
            }
            Assert.Equal(75, described);
        }

        /// <summary>
        /// In these rows a host with behavior support gets a behavior-based attribute and one
        /// without gets the shared Yes or No. Outside the designer host the result matches
        /// addIfNotVS.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, true, false, "CanBeAdded")]
        [InlineData(true, true, true, false, true, "Disabled")]
        [InlineData(true, true, false, false, false, "AddedByDefault")]
        [InlineData(true, false, true, true, true, "No")]
        [InlineData(true, false, false, false, false, "Yes")]
        [InlineData(false, true, true, false, true, "Yes")]
        [InlineData(false, true, false, false, false, "No")]
        public void ToolboxRulesFollowTheHostAndItsVersion(Boolean isVS, Boolean supportsBehavior, Boolean hide, Boolean canBeAdded, Boolean addIfNotVS, String expected)
        {
            MethodInfo construct = Designer.ProviderType.GetMethod("ConstructToolboxBrowsableAttribute", BindingFlags.NonPublic | BindingFlags.Static);

            Object actual = construct.Invoke(null, new Object[] { isVS, supportsBehavior, hide, canBeAdded, addIfNotVS });

            // Yes and No must be the shared static instances, so they are compared by reference.
            // Other results are compared with Attribute.Equals, which matches two attributes whose
            // fields hold the same behavior.
            if (expected == "Yes")
                Assert.Same(ToolboxBrowsableAttribute.Yes, actual);
            else if (expected == "No")
                Assert.Same(ToolboxBrowsableAttribute.No, actual);
            else
                Assert.Equal(new ToolboxBrowsableAttribute(Enum.Parse<ToolboxBrowsableBehavior>(expected)), actual);
        }
    }
}
