using System;
using System.Reflection;

namespace Infragistics.Controls.Charts.XamSparklineDesign
{
    /// <summary>
    /// One usage report: which assembly, which version, and what the designer did with it.
    /// </summary>
    internal class RequestData
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestData"/> class.
        /// </summary>
        /// <param name="assembly">The assembly whose use is reported.</param>
        /// <param name="action">What the designer did.</param>
        public RequestData(Assembly assembly, String action)
        {
            AssemblyName name = assembly.GetName();

            this.AssemblyName = name.Name;
            this.Version = name.Version.ToString();
            this.Action = action;
        }

        #endregion//Constructor

        #region Properties

        /// <summary>
        /// Gets the name of the assembly.
        /// </summary>
        public String AssemblyName { get; private set; }

        /// <summary>
        /// Gets the version of the assembly.
        /// </summary>
        public String Version { get; private set; }

        /// <summary>
        /// Gets what the designer did.
        /// </summary>
        public String Action { get; private set; }

        #endregion//Properties
    }
}
