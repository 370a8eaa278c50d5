using System;
using System.Resources;

namespace Infragistics.Controls.Charts.XamSparklineDesign
{
    /// <summary>
    /// The string resources of the design assembly.
    /// </summary>
    internal static class SR
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager("Infragistics.Controls.Charts.XamSparklineDesign.strings", typeof(SR).Assembly);

        /// <summary>
        /// Gets the string resource with the given name.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <returns>The string, or null when the resource has no such name.</returns>
        public static String GetString(String name)
        {
            return _resourceManager.GetString(name);
        }
    }
}
