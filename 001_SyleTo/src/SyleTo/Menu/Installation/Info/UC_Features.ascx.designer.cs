#pragma warning disable 1591

namespace SyleTo.Menu.Installation.Info {
    
    
    /// <summary>
    /// UC_Features class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class UC_Features {
        
        /// <summary>
        /// PH_Print_Version_Link control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
        
        /// <summary>
        /// PH_AdSense control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder PH_AdSense;
    }
}
