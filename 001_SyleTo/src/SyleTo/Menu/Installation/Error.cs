/*
 * Turns a caught exception into one new Exception whose message is a plain-text report, and throws
 * it. The report stacks sections in this order: an optional custom message, the exception's
 * message, target site and source, its stack trace, one level of inner exception, the method names
 * on the current call stack, and the request's query string. Each group of sections is built in
 * its own try block, so a part that fails is left out instead of stopping the report. The new
 * exception carries only this text, and objException is not attached as its inner exception.
 */
#region

using System;
using System.Diagnostics;
using System.Web;
#endregion

namespace SyleTo.Menu.Installation 
{
	public class Error
	{
		#region " Constructors & Methods "
 
		public Error()
		{
		}
		
		/// <summary>
		/// Get Parent Caller Method
		/// </summary>
		/// <returns>the Method </returns>
		public static System.Reflection.MethodBase GetParentMethod()
		{
			// Frame 0 is this method and frame 1 its caller, so frame 2 is the method that called
			// the caller. On a shorter stack GetFrame yields no frame, the chained call throws,
			// and null is returned.
			System.Reflection.MethodBase m = null;
			try 
			{
				//----
				StackTrace st = new StackTrace();
				m = st.GetFrame(2).GetMethod();		// Call Methord
			}
			catch	{}
			return(m);
		}

		/// <summary>
		/// Raises the specified exceptions and add the stored properties 
		/// </summary>
		/// <param name="objException">the Exception</param>
		/// <param name="objMethodBase">the Methord Information</param>
		/// <param name="strCustomMessage">the Custom Error Message</param>
		/// <param name="ComponenObject">the Instance that Used When Error Raised</param>
		/// <see cref="RaiseError(Exception objException,System.Reflection.MethodBase objMethodBase,string strCustomMessage)"/>
		public static void RaiseError(Exception objException, System.Reflection.MethodBase objMethodBase, string strCustomMessage, object ComponenObject)
		{
			// The property listing is placed ahead of the caller's text, and the combined string
			// becomes the custom-message section of the three-argument overload's report.
			strCustomMessage = "--------------------------------------\r\nComponent Property Values:\r\n--------------------------------------\r\n\r\n" +
				GetAllPropetyValues(ComponenObject) + "--------------------------------------\r\nCustom Error Message:\r\n--------------------------------------\r\n\r\n" + strCustomMessage; 
			
			RaiseError(objException,objMethodBase,strCustomMessage);
		}

		/// <summary>
		/// Raises the specified exceptions
		/// </summary>
		public static void RaiseError(Exception objException, System.Reflection.MethodBase objMethodBase, string strCustomMessage) 
		{
			string strMessage = "";
			Exception objInternalException;
			StackTrace st;//To Get Methods Call Trace
			string strMethodName,strMethodsCall;

			
			// A null exception makes the method return here without building or throwing anything,
			// because the return leaves the whole method.
			try 
			{
				//--- Custom Error Message 
				if (objException == null) return;
				// A null or empty custom message leaves out the whole custom section, banner
				// included.
				if ((strCustomMessage != null) && (strCustomMessage!=""))
				{
					strMessage = "--------------------------------------\r\nCustom Error Message:\r\n--------------------------------------\r\n\r\n" + 
						strCustomMessage +
						"\r\n\r\n";
				}

				//--- Exception Message 
				strMessage = strMessage +
					"--------------------------------------\r\nException Message:\r\n--------------------------------------\r\n\r\n" + 
					objException.Message + 
					"\r\n\r\n--------------------------------------\r\nException's Procedure:\r\n--------------------------------------\r\n\r\n" + 
					objException.TargetSite + 
					"\r\n\r\n--------------------------------------\r\nException's Object:\r\n--------------------------------------\r\n\r\n" +
					objException.Source +
					"\r\n\r\n";

				//---Exception Stack Trace
				strMessage = strMessage +
					"--------------------------------------\r\nStack Trace:\r\n--------------------------------------\r\n\r\n"
					+ objException.StackTrace
					+ "\r\n\r\n";

				//--- Internal Exception Check
				if (objException.InnerException != null) 
				{
					// Only the first inner exception is reported; deeper ones are not walked.
					objInternalException = objException.InnerException;

					strMessage = strMessage + 
						"--------------------------------------\r\nInternal Message:\r\n--------------------------------------\r\n\r\n" + 
						objInternalException.Message + 
						"\r\n\r\n--------------------------------------\r\nInternal Exception's Procedure:\r\n--------------------------------------\r\n\r\n" + 
						objInternalException.TargetSite + 
						"\r\n\r\n--------------------------------------\r\nInternal Exception's Object:\r\n--------------------------------------\r\n\r\n" +
						objInternalException.Source + 
						"\r\n\r\n";
				}
			} catch {}


			//--- Methods Call Trace
			//--- Strat with last function
			//--- Array index back to front

			try
			{
				st = new StackTrace();
				strMethodName = "";
				strMethodsCall = "";
			
				// Walks from the outermost frame down to frame 0, which is this method, so the
				// trace reads caller first, ending "Page_Load ->\r\nRaiseError" when a page
				// handler calls in directly. Through the four-argument overload, RaiseError
				// appears twice. A frame whose method can't be read is skipped by the inner catch.
				for (int i = st.FrameCount - 1; i >= 0; i --)
				{
					try 
					{
						strMethodName = st.GetFrame(i).GetMethod().Name;	
						if (strMethodsCall != "") strMethodsCall += " ->\r\n";
						strMethodsCall +=  strMethodName;
					} catch {}
				}

				if (strMethodsCall != "")
				{
					strMessage = strMessage +
						"--------------------------------------\r\nMethods call trace:\r\n--------------------------------------\r\n\r\n"
						+ strMethodsCall
						+ "\r\n\r\n";
				} 
			} catch {}

			
			//--- Query String 
			try
			{
				string Failure_Get_Report = "";
				// Outside an HTTP request HttpContext.Current is null, so the access throws and
				// the query-string section is skipped.
				Failure_Get_Report = System.Web.HttpContext.Current.Request.QueryString.ToString();
				strMessage = strMessage + 
					"--------------------------------------\r\nQuery String parameters:\r\n--------------------------------------\r\n\r\n"
					+ Failure_Get_Report
					+ "\r\n\r\n";
        			} catch {}


			//--- Throw the Exception
			
			throw new Exception(strMessage);
		}

		private static string GetAllPropetyValues(object ComponentInstance)
		{
			string strValues = "";
			try
			{
				System.Reflection.PropertyInfo[] aPInfo = ComponentInstance.GetType().GetProperties();
				// Values are listed one per line as Name=Value. A property whose value is null, or
				// whose getter needs an index or throws, raises inside this loop. The single outer
				// catch then ends the listing there, keeping the lines gathered so far. A null
				// ComponentInstance gives an empty listing.
				foreach (System.Reflection.PropertyInfo PInfo in aPInfo)
				{
					strValues += PInfo.Name + "=" +  PInfo.GetValue(ComponentInstance,null).ToString() + "\r\n";
				}
			}catch{}
			//---
			return strValues + "\r\n";
		}

		#endregion

		#region ********** For Testing & Debug **********

		public static void DoException()
		{
			// Throws a fixed-message exception so the error path can be exercised on demand.
			throw new Exception("Customly defined Exception (for debug purposes).");
		}
		#endregion ********** For Testing & Debug **********

  
	} // End class

} // End namespace SyleTo.Menu.Installation
