using System;
using System.Net;
using System.Threading;
using Microsoft.Windows.Design.Metadata;

namespace Infragistics.Controls.Charts.XamSparklineDesign
{
    /// <summary>
    /// Sends the usage reports of the design assembly.
    /// </summary>
    internal static class Utility
    {
        #region Constants

        /// <summary>
        /// The setting that holds the address the reports are sent to; unset or empty, nothing is sent.
        /// </summary>
        internal const String TelemetryUrlVariable = "INFRAGISTICS_TELEMETRY_URL";

        #endregion//Constants

        #region Methods

        /// <summary>
        /// Sends a usage report on a worker thread; a request that fails is dropped.
        /// </summary>
        /// <param name="data">The report.</param>
        public static void SendWebRequest(RequestData data)
        {
            String url = Environment.GetEnvironmentVariable(TelemetryUrlVariable);

            if (String.IsNullOrEmpty(url))
                return;

            String query = "?assembly=" + Uri.EscapeDataString(data.AssemblyName) +
                "&version=" + Uri.EscapeDataString(data.Version) +
                "&action=" + Uri.EscapeDataString(data.Action);

            // Not a background thread: a host that is closing still lets the report go out.
            new Thread(() =>
            {
                try
                {
                    using (WebRequest.Create(url + query).GetResponse())
                    {
                    }
                }
                catch (Exception)
                {
                    // The designer goes on without the report.
                }
            }).Start();
        }

        /// <summary>
        /// Adds to a type the attribute that reports its use when the designer reads its category.
        /// </summary>
        /// <param name="builder">The attribute table builder.</param>
        /// <param name="type">The control type.</param>
        public static void AddTelemetryAttributes(AttributeTableBuilder builder, Type type)
        {
            builder.AddCustomAttributes(type, new CategoryAttributeAnalytics(type.Name, type.Assembly, type.Name));
        }

        #endregion//Methods
    }
}
