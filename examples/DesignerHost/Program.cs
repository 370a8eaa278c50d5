// Plays the XAML designer's part: loads the design assembly of the XamSparkline control, creates its
// metadata providers and prints the toolbox entries and the property grid text that they give.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Infragistics.Controls.Charts;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;

namespace DesignerHost
{
    /// <summary>
    /// Finds the design assembly from the control's assembly by name. For each ProvideMetadata
    /// attribute it creates the provider it names and reads that provider's attribute table. For
    /// every type in the table it prints the toolbox and category entries, then one line per public
    /// property. Each provider is created and read once.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Assembly controlAssembly = typeof(XamSparkline).Assembly;
            // Loads by simple name only: a control assembly named "X" leads to "X.Design". Load
            // throws if no such assembly can be found, which ends the program.
            Assembly designAssembly = Assembly.Load(new AssemblyName(controlAssembly.GetName().Name + ".Design"));

            foreach (ProvideMetadataAttribute provide in designAssembly.GetCustomAttributes<ProvideMetadataAttribute>())
            {
                // The provider type needs a public parameterless constructor, and the cast throws
                // if the type does not implement IProvideAttributeTable.
                IProvideAttributeTable provider = (IProvideAttributeTable)Activator.CreateInstance(provide.MetadataProviderType);
                AttributeTable table = provider.AttributeTable;

                foreach (Type type in table.AttributedTypes)
                {
                    Console.WriteLine(type.FullName);
                    foreach (Attribute attribute in table.GetCustomAttributes(type))
                    {
                        // Only the first matching branch prints, and attributes of other kinds
                        // print nothing. The first read of Category calls GetLocalizedString, so a
                        // CategoryAttributeAnalytics sends its report here when the telemetry
                        // variable is set.
                        if (attribute is ToolboxBrowsableAttribute browsable)
                            Console.WriteLine("  toolbox: " + (browsable.Browsable ? "browsable" : "not browsable"));
                        else if (attribute is ToolboxCategoryAttribute toolboxCategory)
                            Console.WriteLine("  toolbox category: " + toolboxCategory.CategoryPath);
                        else if (attribute is CategoryAttribute category)
                            Console.WriteLine("  category: " + category.Category);
                    }

                    // Every public property of the type is listed, not just those in the table, so
                    // a property without metadata still prints under its own name.
                    foreach (PropertyInfo property in type.GetProperties())
                    {
                        Attribute[] attributes = table.GetCustomAttributes(type, property.Name).ToArray();
                        // Missing attributes give null, which concatenates as empty. A property
                        // "Brush" with none prints "    Brush: ". With display name "Fill",
                        // category "Brushes" and description "d", it prints "    Fill (Brushes):
                        // d".
                        String displayName = attributes.OfType<DisplayNameAttribute>().Select(a => a.DisplayName).FirstOrDefault() ?? property.Name;
                        String category = attributes.OfType<CategoryAttribute>().Select(a => " (" + a.Category + ")").FirstOrDefault();
                        String description = attributes.OfType<DescriptionAttribute>().Select(a => a.Description).FirstOrDefault();
                        Console.WriteLine("    " + displayName + category + ": " + description);
                    }
                }
            }
        }
    }
}
