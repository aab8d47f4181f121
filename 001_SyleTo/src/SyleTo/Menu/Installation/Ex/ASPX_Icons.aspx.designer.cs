#pragma warning disable 1591

namespace SyleTo.Menu.Installation.Ex {
    
    
    /// <summary>
    /// ASPX_Icons class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class ASPX_Icons {
        
        /// <summary>
        /// PH_Main control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder PH_Main;
    }
}
