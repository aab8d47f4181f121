#pragma warning disable 1591

namespace SyleTo.Menu.Installation.Info {
    
    
    /// <summary>
    /// UC_Contents class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class UC_Contents {
        
        /// <summary>
        /// PH_Print_Version_Link control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
    }
}
