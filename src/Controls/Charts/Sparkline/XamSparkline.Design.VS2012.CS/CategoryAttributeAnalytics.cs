using System;
using System.ComponentModel;
using System.Reflection;

namespace Infragistics.Controls.Charts.XamSparklineDesign
{
    /// <summary>
    /// A category attribute that reports when the designer first reads its category.
    /// </summary>
    internal class CategoryAttributeAnalytics : CategoryAttribute
    {
        #region Member Variables

        private readonly Assembly _assembly;
        private readonly String _controlName;

        #endregion//Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryAttributeAnalytics"/> class.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="assembly">The control's assembly.</param>
        /// <param name="controlName">The name of the control whose category is read.</param>
        public CategoryAttributeAnalytics(String category, Assembly assembly, String controlName)
            : base(category)
        {
            _assembly = assembly;
            _controlName = controlName;
        }

        #endregion//Constructor

        #region Methods

        /// <summary>
        /// Called once, when the category is first read: sends the report and keeps the category as given.
        /// </summary>
        /// <param name="value">The category.</param>
        /// <returns>The category as given.</returns>
        protected override String GetLocalizedString(String value)
        {
            Utility.SendWebRequest(new RequestData(_assembly, "Read " + _controlName + " category"));

            return value;
        }

        #endregion//Methods
    }
}
