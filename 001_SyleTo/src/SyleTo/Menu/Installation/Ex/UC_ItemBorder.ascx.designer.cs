#pragma warning disable 1591

namespace SyleTo.Menu.Installation.Ex {
    
    
    /// <summary>
    /// UC_ItemBorder class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class UC_ItemBorder {
        
        /// <summary>
        /// PH_Print_Version_Link control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
        
        /// <summary>
        /// m1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::SyleTo.WebControls.DorroTia m1;

        /// <summary>
        /// m2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::SyleTo.WebControls.DorroTia m2;

        /// <summary>
        /// PH_ExampleCodes control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        public global::System.Web.UI.WebControls.PlaceHolder PH_ExampleCodes;
    }
}
