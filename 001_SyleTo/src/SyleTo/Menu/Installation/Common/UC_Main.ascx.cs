/*
 * Holds the print-version link parameter, whose non-empty value makes the frame's Page_Load add a
 * print link, and a setter that assigns any public instance property by name at run time.
 */
#region

using System;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyleTo.WebControls;

#endregion

namespace SyleTo.Menu.Installation.Common
{
	/// <summary>
	/// Summary description for UC_Main.
	/// </summary>
	public partial class UC_Main : System.Web.UI.UserControl
	{
		#region ========== PRIVATE VARIABLES ==========

		#endregion
		
		#region ========== PUBLIC PROPERTIES ==========

		public string PrintVersionLinkParameter
		{
			get { return _PrintVersionLinkParameter; }
			set { _PrintVersionLinkParameter = value; }
		}
		/// <summary>
		/// Empty by default, so no print link is added unless a caller sets it.
		/// </summary>
		string _PrintVersionLinkParameter = "";
		
		#endregion

		#region ========== PUBLIC METHODS ==========

		/// <summary>
      	/// Set the Property values of the any component runtime
      	/// </summary>
		public void Refl_SetProperty(object Component , string Property , object Value)
		{

			PropertyInfo theInfo;
			// The name is matched without regard to case; if no property matches, theInfo is null
			// and the next line throws.
			theInfo = Component.GetType().GetProperty(Property,(BindingFlags.Public|BindingFlags.IgnoreCase|BindingFlags.Instance));
			
			// Enum properties are parsed from the value's text; all other types go through
			// Convert.ChangeType.
			if (theInfo.PropertyType.IsEnum)  
				theInfo.SetValue(Component,System.Enum.Parse(theInfo.PropertyType,Value.ToString()), null);
			else  
				theInfo.SetValue(Component,Convert.ChangeType(Value, theInfo.PropertyType), null);
		}
		#endregion


		protected System.Web.UI.WebControls.PlaceHolder PH_Common;
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
	}
}
