/*
 * Builds the design-time attribute table that a Windows designer host asks for through
 * IProvideAttributeTable. The AttributeTable getter checks whether it runs inside devenv.exe and
 * whether the designer library exports a ToolboxBrowsableBehavior type. It then walks the
 * sparkline types one by one, resolving each by full name from the control's assembly. For each
 * type it attaches a toolbox-visibility attribute from ConstructToolboxBrowsableAttribute and may
 * add a toolbox category. It then adds property descriptions and display names keyed into
 * SR.GetString before returning the finished table. Every read of the property starts from a new
 * builder, so nothing is cached between calls.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Windows.Design.Metadata;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Windows.Design;
using System.Reflection;
using System.Diagnostics;

namespace Infragistics.Controls.Charts.XamSparklineDesign
{
    /// <summary>
    /// Metadata for XamSparkline and supporting classes
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable
    {
        #region Member Variables

        /// <summary>
        /// Underlying numeric value handed to Enum.ToObject when the behavior enum exists. The
        /// field names pair each byte with a behavior name. If the enum's real numbering differed,
        /// a different member would be chosen without any error.
        /// </summary>
        private static byte _toolBoxBrowsableBehavior_AddedByDefault = 0;
        /// <summary>
        /// Selected only when a type is hidden from the toolbox but may still be added by hand, the
        /// first branch tested in ConstructToolboxBrowsableAttribute.
        /// </summary>
        private static byte _toolBoxBrowsableBehavior_CanBeAdded = 1;
        /// <summary>
        /// Selected for types hidden from the toolbox with no manual add, which is the case for
        /// every supporting type registered below.
        /// </summary>
        private static byte _toolBoxBrowsableBehavior_Disabled = 2;

        // This type does not exist prior to VS2012. More information: http://msdn.microsoft.com/en-us/library/microsoft.windows.design.toolboxbrowsablebehavior(v=vs.110)
        internal static Type ToolboxBrowsableBehaviorType = typeof(ToolboxBrowsableAttribute).Assembly.GetExportedTypes().FirstOrDefault(type => type.Name == "ToolboxBrowsableBehavior");

        #endregion//Member Variables

        #region Methods

        #region Public

        #region AttributeTable

        /// <summary>
        /// Gets the attribute table.
        /// </summary>
        /// <value>The attribute table.</value>
        public AttributeTable AttributeTable
        {
            // Builds a complete table on each access. The process check, the
            // Utility.SendWebRequest call and every type lookup therefore repeat whenever the host
            // reads this property.
            get
            {
                // Compares the main module's file name with String.Equals, which is ordinal and
                // case-sensitive. A host whose module name differs in case or name counts as not
                // being devenv.exe and takes the last branch of
                // ConstructToolboxBrowsableAttribute.
                Boolean isVS = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
                // True only when the reflective lookup in ToolboxBrowsableBehaviorType found a
                // matching exported type. When false, the enum-based attribute is never built and
                // the plain Yes/No instances are used instead.
                Boolean supportsToolboxBrowsableBehavior = ToolboxBrowsableBehaviorType != null;

                // A single builder collects the registrations for all types below. CreateTable at
                // the end turns them into one table.
                AttributeTableBuilder attrBuilder = new AttributeTableBuilder();
                // typeof(XamSparkline) is used here only to reach the assembly. baseType is
                // resolved again by full name just below, and the same variable is then reused for
                // each later type.
                Type baseType = typeof(XamSparkline);
                // This assembly is the source for every Assembly.GetType lookup below. It is also
                // passed to RequestData and to each CategoryAttributeAnalytics, so all
                // registrations refer to the same loaded assembly.
                Assembly attrAss = baseType.Assembly;

                // Reassigned once per registered type. Every type gets its own attribute from
                // ConstructToolboxBrowsableAttribute rather than sharing one instance.
                Attribute toolboxBrowsable = null;

                // Runs before any attribute is registered. If this call throws, the getter exits
                // with no table, because nothing here catches exceptions.
                Utility.SendWebRequest(new RequestData(attrAss, "Read attributes"));

                #region XamSparkline

                // Assembly.GetType needs the full namespace-qualified name. A renamed or moved
                // class makes it return null instead of the type, so these strings must track the
                // real type names.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.XamSparkline");

                // hideFromToolbox and couldBeAddedToToolboxManually are both false. Traced: inside
                // devenv.exe with the behavior enum it yields the AddedByDefault member. Inside
                // devenv.exe without the enum it yields Yes. Elsewhere it yields Yes only when
                // SR.GetString returns a non-empty string for this key.
                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, false, false, !String.IsNullOrEmpty(SR.GetString("XamSparklineAssetLibrary")));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                // Uses the same key as the check above, so toolbox visibility outside devenv.exe
                // and the category name come from one string.
                attrBuilder.AddCustomAttributes(baseType, new ToolboxCategoryAttribute(SR.GetString("XamSparklineAssetLibrary")));

                // Only XamSparkline and XamSparklineView get this call. The other registered types
                // receive no attributes from Utility.AddTelemetryAttributes.
                Utility.AddTelemetryAttributes(attrBuilder, baseType);

                // Every XamSparkline property registration follows one pattern. The description
                // comes from the SR key "XamSparkline_<Property>_Property", and the display name
                // is the literal property name. A CategoryAttributeAnalytics is built from the
                // shared "XamSparkline_Properties" category key, the assembly and the
                // "XamSparkline" label. The property string must match a real property name, or
                // the attributes will not attach to the intended member.
                attrBuilder.AddCustomAttributes(baseType, "Brush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_Brush_Property")), new DisplayNameAttribute("Brush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NegativeBrush_Property")), new DisplayNameAttribute("NegativeBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "MarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_MarkerBrush_Property")), new DisplayNameAttribute("MarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeMarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NegativeMarkerBrush_Property")), new DisplayNameAttribute("NegativeMarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "FirstMarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_FirstMarkerBrush_Property")), new DisplayNameAttribute("FirstMarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LastMarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LastMarkerBrush_Property")), new DisplayNameAttribute("LastMarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HighMarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HighMarkerBrush_Property")), new DisplayNameAttribute("HighMarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LowMarkerBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LowMarkerBrush_Property")), new DisplayNameAttribute("LowMarkerBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "TrendLineBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_TrendLineBrush_Property")), new DisplayNameAttribute("TrendLineBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NormalRangeFill",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NormalRangeFill_Property")), new DisplayNameAttribute("NormalRangeFill"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // Registration moves from brush-named properties to visibility-named ones, with
                // the same three attributes and the same shared category key. A new property
                // should copy this triple so it lands in the same category as its neighbours.
                attrBuilder.AddCustomAttributes(baseType, "MarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_MarkerVisibility_Property")), new DisplayNameAttribute("MarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeMarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NegativeMarkerVisibility_Property")), new DisplayNameAttribute("NegativeMarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "FirstMarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_FirstMarkerVisibility_Property")), new DisplayNameAttribute("FirstMarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LastMarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LastMarkerVisibility_Property")), new DisplayNameAttribute("LastMarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LowMarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LowMarkerVisibility_Property")), new DisplayNameAttribute("LowMarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HighMarkerVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HighMarkerVisibility_Property")), new DisplayNameAttribute("HighMarkerVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NormalRangeVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NormalRangeVisibility_Property")), new DisplayNameAttribute("NormalRangeVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // The marker size properties are registered one per marker kind, matching the
                // brush and visibility groups above. Adding a marker kind means adding an entry in
                // each of the three groups.
                attrBuilder.AddCustomAttributes(baseType, "MarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_MarkerSize_Property")), new DisplayNameAttribute("MarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "FirstMarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_FirstMarkerSize_Property")), new DisplayNameAttribute("FirstMarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LastMarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LastMarkerSize_Property")), new DisplayNameAttribute("LastMarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HighMarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HighMarkerSize_Property")), new DisplayNameAttribute("HighMarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LowMarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LowMarkerSize_Property")), new DisplayNameAttribute("LowMarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeMarkerSize",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NegativeMarkerSize_Property")), new DisplayNameAttribute("NegativeMarkerSize"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LineThickness",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LineThickness_Property")), new DisplayNameAttribute("LineThickness"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // Minimum and Maximum are registered as separate property names. Each gets its own
                // description key, though both share the category.
                attrBuilder.AddCustomAttributes(baseType, "Minimum",
                    new DescriptionAttribute(SR.GetString("XamSparkline_Minimum_Property")), new DisplayNameAttribute("Minimum"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "Maximum",
                    new DescriptionAttribute(SR.GetString("XamSparkline_Maximum_Property")), new DisplayNameAttribute("Maximum"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // ItemsSource and ValueMemberPath are registered the same way as the visual
                // properties. The designer shows them in the same category, with no separate
                // grouping for data binding.
                attrBuilder.AddCustomAttributes(baseType, "ItemsSource",
                    new DescriptionAttribute(SR.GetString("XamSparkline_ItemsSource_Property")), new DisplayNameAttribute("ItemsSource"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "ValueMemberPath",
                    new DescriptionAttribute(SR.GetString("XamSparkline_ValueMemberPath_Property")), new DisplayNameAttribute("ValueMemberPath"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "ToolTip",
                    new DescriptionAttribute(SR.GetString("XamSparkline_ToolTip_Property")), new DisplayNameAttribute("ToolTip"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // The trend line entries each use their own description key; the key text always
                // embeds the exact property name.
                attrBuilder.AddCustomAttributes(baseType, "TrendLineType",
                    new DescriptionAttribute(SR.GetString("XamSparkline_TrendLineType_Property")), new DisplayNameAttribute("TrendLineType"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "TrendLinePeriod",
                    new DescriptionAttribute(SR.GetString("XamSparkline_TrendLinePeriod_Property")), new DisplayNameAttribute("TrendLinePeriod"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "TrendLineThickness",
                    new DescriptionAttribute(SR.GetString("XamSparkline_TrendLineThickness_Property")), new DisplayNameAttribute("TrendLineThickness"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // The NormalRange minimum and maximum entries sit apart from NormalRangeFill and
                // NormalRangeVisibility above. Registration order does not group them, because
                // each call stands alone.
                attrBuilder.AddCustomAttributes(baseType, "NormalRangeMinimum",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NormalRangeMinimum_Property")), new DisplayNameAttribute("NormalRangeMinimum"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "NormalRangeMaximum",
                    new DescriptionAttribute(SR.GetString("XamSparkline_NormalRangeMaximum_Property")), new DisplayNameAttribute("NormalRangeMaximum"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "DisplayType",
                    new DescriptionAttribute(SR.GetString("XamSparkline_DisplayType_Property")), new DisplayNameAttribute("DisplayType"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "UnknownValuePlotting",
                    new DescriptionAttribute(SR.GetString("XamSparkline_UnknownValuePlotting_Property")), new DisplayNameAttribute("UnknownValuePlotting"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HorizontalAxisVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HorizontalAxisVisibility_Property")), new DisplayNameAttribute("HorizontalAxisVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "VerticalAxisVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_VerticalAxisVisibility_Property")), new DisplayNameAttribute("VerticalAxisVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LabelMemberPath",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LabelMemberPath_Property")), new DisplayNameAttribute("LabelMemberPath"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "ToolTipVisibility",
                    new DescriptionAttribute(SR.GetString("XamSparkline_ToolTipVisibility_Property")), new DisplayNameAttribute("ToolTipVisibility"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "LineMiterLimit",
                    new DescriptionAttribute(SR.GetString("XamSparkline_LineMiterLimit_Property")), new DisplayNameAttribute("LineMiterLimit"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "VerticalAxisLabel",
                    new DescriptionAttribute(SR.GetString("XamSparkline_VerticalAxisLabel_Property")), new DisplayNameAttribute("VerticalAxisLabel"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HorizontalAxisLabel",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HorizontalAxisLabel_Property")), new DisplayNameAttribute("HorizontalAxisLabel"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "DisplayNormalRangeInFront",
                    new DescriptionAttribute(SR.GetString("XamSparkline_DisplayNormalRangeInFront_Property")), new DisplayNameAttribute("DisplayNormalRangeInFront"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "HorizontalAxisBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_HorizontalAxisBrush_Property")), new DisplayNameAttribute("HorizontalAxisBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "VerticalAxisBrush",
                    new DescriptionAttribute(SR.GetString("XamSparkline_VerticalAxisBrush_Property")), new DisplayNameAttribute("VerticalAxisBrush"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                // Both PixelScalingRatio and ActualPixelScalingRatio are registered, each under
                // its own property name and description key. This is the last XamSparkline entry
                // before the region closes.
                attrBuilder.AddCustomAttributes(baseType, "PixelScalingRatio",
                    new DescriptionAttribute(SR.GetString("XamSparkline_PixelScalingRatio_Property")), new DisplayNameAttribute("PixelScalingRatio"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                attrBuilder.AddCustomAttributes(baseType, "ActualPixelScalingRatio",
                    new DescriptionAttribute(SR.GetString("XamSparkline_ActualPixelScalingRatio_Property")), new DisplayNameAttribute("ActualPixelScalingRatio"),
                    new CategoryAttributeAnalytics(SR.GetString("XamSparkline_Properties"), attrAss, "XamSparkline"));
                #endregion//XamSparkline

                #region XamSparklineView

                // hideFromToolbox is now true, so traced through
                // ConstructToolboxBrowsableAttribute: inside devenv.exe with the enum it yields
                // Disabled. Inside devenv.exe without it, it yields No. Elsewhere it yields Yes
                // only when the supporting-controls string is non-empty.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.XamSparklineView");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                // The supporting-controls category key is shared with HorizontalAxisView and
                // VerticalAxisView. Those three types therefore share one toolbox category, kept
                // apart from XamSparkline's own category.
                attrBuilder.AddCustomAttributes(baseType, new ToolboxCategoryAttribute(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                // Gives XamSparklineView the same Utility.AddTelemetryAttributes call as
                // XamSparkline, applied after its toolbox attributes.
                Utility.AddTelemetryAttributes(attrBuilder, baseType);

                #endregion

                #region SparklineConnector

                // SparklineConnector receives only the toolbox-visibility attribute, with no
                // ToolboxCategoryAttribute and no property metadata.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.SparklineConnector");

                // The last argument is computed from a literal rather than an SR key. The choice
                // outside devenv.exe therefore does not depend on any string lookup for this type.
                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);

                #endregion

                #region SparklineToolTipContext

                baseType = attrAss.GetType("Infragistics.Controls.Charts.SparklineToolTipContext");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                // The property entries for SparklineToolTipContext attach only a description and a
                // display name. Unlike XamSparkline's properties, no CategoryAttributeAnalytics is
                // added here.
                attrBuilder.AddCustomAttributes(baseType, "High",
                    new DescriptionAttribute(SR.GetString("SparklineToolTipContext_High_Property")), new DisplayNameAttribute("High"));
                attrBuilder.AddCustomAttributes(baseType, "Low",
                    new DescriptionAttribute(SR.GetString("SparklineToolTipContext_Low_Property")), new DisplayNameAttribute("Low"));
                attrBuilder.AddCustomAttributes(baseType, "First",
                    new DescriptionAttribute(SR.GetString("SparklineToolTipContext_First_Property")), new DisplayNameAttribute("First"));
                attrBuilder.AddCustomAttributes(baseType, "Last",
                    new DescriptionAttribute(SR.GetString("SparklineToolTipContext_Last_Property")), new DisplayNameAttribute("Last"));
                #endregion

                #region SparklineSRProvider

                // Registers the same four property names as SparklineToolTipContext, but with
                // description keys prefixed "SparklineSRProvider_". The key prefix keeps the two
                // types' descriptions separate even though the property names are identical.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.SparklineSRProvider");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                attrBuilder.AddCustomAttributes(baseType, "High",
                    new DescriptionAttribute(SR.GetString("SparklineSRProvider_High_Property")), new DisplayNameAttribute("High"));
                attrBuilder.AddCustomAttributes(baseType, "Low",
                    new DescriptionAttribute(SR.GetString("SparklineSRProvider_Low_Property")), new DisplayNameAttribute("Low"));
                attrBuilder.AddCustomAttributes(baseType, "First",
                    new DescriptionAttribute(SR.GetString("SparklineSRProvider_First_Property")), new DisplayNameAttribute("First"));
                attrBuilder.AddCustomAttributes(baseType, "Last",
                    new DescriptionAttribute(SR.GetString("SparklineSRProvider_Last_Property")), new DisplayNameAttribute("Last"));
                #endregion

                #region HorizontalAxisView

                // Registered just like XamSparklineView: hidden in devenv.exe, placed in the
                // supporting-controls category, and shown elsewhere only if that category string
                // is non-empty.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.HorizontalAxisView");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                attrBuilder.AddCustomAttributes(baseType, new ToolboxCategoryAttribute(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                #endregion

                #region VerticalAxisView

                // Mirrors HorizontalAxisView exactly, down to the arguments passed to
                // ConstructToolboxBrowsableAttribute and the category key.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.VerticalAxisView");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                attrBuilder.AddCustomAttributes(baseType, new ToolboxCategoryAttribute(SR.GetString("XamSparklineSupportingControlsAssetLibrary")));

                #endregion

                #region SparklineVisualData

                // This type lives in the VisualData sub-namespace, so the lookup string must
                // include that segment. Without it GetType returns null.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.VisualData.SparklineVisualData");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                // From here on each property gets a description keyed
                // "SparklineVisualData_<Property>_Property" and a matching display name. As with
                // the tooltip types, no category attribute is added.
                attrBuilder.AddCustomAttributes(baseType, "Name",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_Name_Property")), new DisplayNameAttribute("Name"));
                attrBuilder.AddCustomAttributes(baseType, "HorizontalAxis",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_HorizontalAxis_Property")), new DisplayNameAttribute("HorizontalAxis"));
                attrBuilder.AddCustomAttributes(baseType, "VerticalAxis",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_VerticalAxis_Property")), new DisplayNameAttribute("VerticalAxis"));
                attrBuilder.AddCustomAttributes(baseType, "SparkPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_SparkPath_Property")), new DisplayNameAttribute("SparkPath"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeSparkPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_NegativeSparkPath_Property")), new DisplayNameAttribute("NegativeSparkPath"));
                attrBuilder.AddCustomAttributes(baseType, "TrendLinePath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_TrendLinePath_Property")), new DisplayNameAttribute("TrendLinePath"));
                attrBuilder.AddCustomAttributes(baseType, "RangePath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_RangePath_Property")), new DisplayNameAttribute("RangePath"));
                attrBuilder.AddCustomAttributes(baseType, "MarkersPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_MarkersPath_Property")), new DisplayNameAttribute("MarkersPath"));
                attrBuilder.AddCustomAttributes(baseType, "NegativeMarkersPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_NegativeMarkersPath_Property")), new DisplayNameAttribute("NegativeMarkersPath"));
                attrBuilder.AddCustomAttributes(baseType, "LowMarkersPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_LowMarkersPath_Property")), new DisplayNameAttribute("LowMarkersPath"));
                attrBuilder.AddCustomAttributes(baseType, "HighMarkersPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_HighMarkersPath_Property")), new DisplayNameAttribute("HighMarkersPath"));
                attrBuilder.AddCustomAttributes(baseType, "FirstMarkerPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_FirstMarkerPath_Property")), new DisplayNameAttribute("FirstMarkerPath"));
                attrBuilder.AddCustomAttributes(baseType, "LastMarkerPath",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_LastMarkerPath_Property")), new DisplayNameAttribute("LastMarkerPath"));
                // Viewport and MarginViewport are the last SparklineVisualData properties
                // registered, after the path-named properties.
                attrBuilder.AddCustomAttributes(baseType, "Viewport",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_Viewport_Property")), new DisplayNameAttribute("Viewport"));
                attrBuilder.AddCustomAttributes(baseType, "MarginViewport",
                new DescriptionAttribute(SR.GetString("SparklineVisualData_MarginViewport_Property")), new DisplayNameAttribute("MarginViewport"));
                #endregion

                #region SparklineAxisVisualData

                // Also resolved from the VisualData sub-namespace. It follows the same
                // toolbox-only, no-category pattern as SparklineVisualData.
                baseType = attrAss.GetType("Infragistics.Controls.Charts.VisualData.SparklineAxisVisualData");

                toolboxBrowsable = ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));

                attrBuilder.AddCustomAttributes(baseType, toolboxBrowsable);
                // The Name property is registered here under a description key separate from
                // SparklineVisualData's Name. Each type's entries are keyed by its own type name.
                attrBuilder.AddCustomAttributes(baseType, "Name",
                new DescriptionAttribute(SR.GetString("SparklineAxisVisualData_Name_Property")), new DisplayNameAttribute("Name"));
                attrBuilder.AddCustomAttributes(baseType, "MinLabel",
                new DescriptionAttribute(SR.GetString("SparklineAxisVisualData_MinLabel_Property")), new DisplayNameAttribute("MinLabel"));
                attrBuilder.AddCustomAttributes(baseType, "MaxLabel",
                new DescriptionAttribute(SR.GetString("SparklineAxisVisualData_MaxLabel_Property")), new DisplayNameAttribute("MaxLabel"));
                // AxisLine is the last property registered for SparklineAxisVisualData, after
                // MinLabel and MaxLabel.
                attrBuilder.AddCustomAttributes(baseType, "AxisLine",
                new DescriptionAttribute(SR.GetString("SparklineAxisVisualData_AxisLine_Property")), new DisplayNameAttribute("AxisLine"));
                #endregion

                // Runs after every built-in registration and before CreateTable, on the same
                // builder. Anything added through this hook ends up in the returned table together
                // with the entries above.
                AddCustomAttributes(attrBuilder);

                // Freezes everything the builder has collected into the table returned to the
                // host. A new builder is made on the next access, so earlier tables are not
                // changed.
                return attrBuilder.CreateTable();
            }
        }

        #endregion//AttributeTable 

        #endregion//Public

        #region Private

        /// <summary>
        /// Takes the shared builder from the AttributeTable getter at the point just before the
        /// table is created.
        /// </summary>
        private void AddCustomAttributes(AttributeTableBuilder builder)
        { }

        /// <summary>
        /// Constructs the toolbox browsable attribute depending on if the control is in VS and version of VS.
        /// </summary>
        /// <param name="isVS">if set to <c>true</c> we are in VS.</param>
        /// <param name="supportsToolboxBrowsableBehavior">if set to <c>true</c> the VS version supports this behavior.</param>
        /// <param name="hideFromToolbox">if set to <c>true</c> we want to hide the control from the Toolbox.</param>
        /// <param name="couldBeAddedToToolboxManually">if set to <c>true</c> the control can be added manually to the toolbox.</param>
        /// <param name="shouldAddIfNotVS">if set to <c>true</c> we are not in VS or the ToolboxBrowsable attribute is not supported by the VS version.</param>
        /// <returns></returns>
        private static Attribute ConstructToolboxBrowsableAttribute(Boolean isVS, Boolean supportsToolboxBrowsableBehavior, Boolean hideFromToolbox, Boolean couldBeAddedToToolboxManually, Boolean shouldAddIfNotVS)
        {
            // Every path below assigns this variable, so the method returns an attribute for each
            // combination of flags.
            Attribute toolboxBrowsable = null;

            Object toolboxBrowsableValue = null;

            // The enum-based attribute needs both the enum type and a devenv.exe host. If the enum
            // exists but the host is not devenv.exe, control skips the next branch too and reaches
            // the last else.
            if (supportsToolboxBrowsableBehavior && isVS)
            {
                // The combined check must come before the hideFromToolbox-only test. Otherwise a
                // type that is hidden but can be added manually would match the next branch and
                // get Disabled instead of CanBeAdded.
                if (hideFromToolbox && couldBeAddedToToolboxManually)
                {
                    // Enum.ToObject turns the stored byte into a boxed value of the
                    // runtime-discovered enum type. The enum type cannot be named at compile time
                    // when it might not exist.
                    toolboxBrowsableValue = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_CanBeAdded);
                }
                else if (hideFromToolbox)
                {
                    toolboxBrowsableValue = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_Disabled);
                }
                else
                {
                    toolboxBrowsableValue = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_AddedByDefault);
                }

                if (toolboxBrowsableValue != null)
                {
                    // Activator.CreateInstance picks the ToolboxBrowsableAttribute constructor
                    // that accepts the boxed enum value. This reaches a constructor overload that
                    // cannot be referenced directly when compiling against a library without the
                    // enum.
                    toolboxBrowsable = (Attribute)Activator.CreateInstance(typeof(ToolboxBrowsableAttribute), toolboxBrowsableValue);
                }
            }
            else if (isVS)
            {
                // Reached only in devenv.exe when the enum type is missing. The three-way behavior
                // collapses to two: hidden types get No and all others get Yes, and
                // couldBeAddedToToolboxManually is ignored.
                toolboxBrowsable = hideFromToolbox ? ToolboxBrowsableAttribute.No : ToolboxBrowsableAttribute.Yes;
            }
            else
            {
                // Outside devenv.exe, visibility depends only on shouldAddIfNotVS. For
                // XamSparkline, for example, a non-empty category string gives Yes, while an empty
                // or null one gives No, whatever hideFromToolbox says.
                toolboxBrowsable = shouldAddIfNotVS ? ToolboxBrowsableAttribute.Yes : ToolboxBrowsableAttribute.No;
            }

            return toolboxBrowsable;
        }
        #endregion//Private
        #endregion//Methods
    }
}
