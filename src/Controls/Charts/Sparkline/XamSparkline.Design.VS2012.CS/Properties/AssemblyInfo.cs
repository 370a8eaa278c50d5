using Microsoft.Windows.Design.Metadata;
using Infragistics.Controls.Charts.XamSparklineDesign;

// The designer finds the metadata provider of this assembly through this attribute.
[assembly: ProvideMetadata(typeof(MetadataStore))]
