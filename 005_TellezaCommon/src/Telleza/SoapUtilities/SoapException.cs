using System;
using System.Xml;
using System.Web.Services.Protocols;

namespace Telleza.SoapUtilities
{
	/// <summary>
	/// Provides user friendly exception descriptor
	/// </summary>	
    public class SoapErrorInfo
	{
		private string _errorCode;
		private string _errorMessage;

        public SoapErrorInfo()
		{
		}

        public SoapErrorInfo(string errorCode, string errorMessage)
		{			
			_errorCode = errorCode;
			_errorMessage = errorMessage;
		}

		/// <summary>
		/// Gets/Sets error code
		/// </summary>
		public string ErrorCode
		{
			get { return _errorCode; }
			set { _errorCode = value; }
		}

		/// <summary>
		/// Gets/Sets error message
		/// </summary>
		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}
		
	}

	public class SoapExceptionBuilder
	{		
		private string _actor;

		// default constructor
		public SoapExceptionBuilder()
			: this(String.Empty)
		{ }

		// main constructor
		public SoapExceptionBuilder(string actor)
		{
			_actor = actor;
		}

		public string Actor
		{
			get { return _actor; }
			// Null is stored as an empty string so the SoapException actor is never null when set
			// through this property.
			set { _actor = (value != null) ? value : String.Empty; }
		}

		/// <summary>
		/// Builds SOAP exception with specified error message and error code
		/// </summary>
		/// <param name="errorMessage">message to be set to SOAP fault node</param>
		/// <param name="errorCode">error code to be inserted into SOAP fault datail element</param>
		/// <returns>SOAP exception with fault datail element</returns>
		public SoapException Build(string errorMessage, string errorCode)
		{
			// Defaults to a server fault.
			return Build(errorMessage, errorCode, true);
		}
		
		/// <summary>
		/// Builds SOAP exception of specified type with specified error message and error code
		/// </summary>
		/// <param name="errorMessage">message to be set to SOAP fault node</param>
		///  <param name="errorCode">error code to be inserted into SOAP fault datail element</param>
		/// <param name="srvFault">determines the type of SOAP fault element</param>
		/// <returns>SOAP server or client exception containing detail element</returns>
		public SoapException Build(string errorMessage, string errorCode, bool srvFault)
		{		
			var errData     = new SoapErrorInfo(errorCode, errorMessage);
			return Build(errData, srvFault);
		}

		/// <summary>
		/// Builds SOAP exception of sspecified type with specified error information
		/// </summary>
		public SoapException Build(SoapErrorInfo info,  bool srvFault)
		{
			// Only this overload rejects null info; the string overloads always create one.
			if (info == null)
				throw new ArgumentNullException("info");			

			// A null message becomes empty so the fault string is always set; the detail node
			// still omits the text.
			string errorMessage       = (info.ErrorMessage != null) ? info.ErrorMessage : String.Empty;
			XmlNode soapDetail        = SoapDetailElement.BuildDatailNode(info);						                        
			XmlQualifiedName faultCode= srvFault ? SoapException.ServerFaultCode : SoapException.ClientFaultCode;
			
			return new SoapException(errorMessage, faultCode, Actor, soapDetail);
		}

		/// <summary>
		/// Same as Build(info, srvFault) but keeps ex as the inner exception of the fault.
		/// </summary>
		public SoapException Build(Exception ex, string errorMessage, string errorCode, bool srvFault)
		{
			var errData     = new SoapErrorInfo(errorCode, errorMessage);
			
			string msg        = (errData.ErrorMessage != null) ? errData.ErrorMessage : String.Empty;						
			XmlNode soapDetail= SoapDetailElement.BuildDatailNode(errData);						                        
			XmlQualifiedName faultCode = srvFault ? SoapException.ServerFaultCode : SoapException.ClientFaultCode;
			
			return new SoapException(msg, faultCode, Actor, soapDetail, ex);
		}

		/// <summary>
		/// Builds SoapException using original thrown exception message
		/// </summary>
		/// <param name="ex">thrown exception</param>
		/// <returns>built Soap exception</returns>
		public SoapException Build(Exception ex)
		{
			// Uses ex.Message as the fault text with no error code, and throws on a null ex.
			return Build(ex, ex.Message, null, true);
		}
	}
	
	public class SoapExceptionParser
	{
		private const string BEGIN_STR = "Exception: ";
		private const string END_STR = "\n   at";

		private SoapException _soapEx;

		private SoapErrorInfo _errInfo;
		private string _message;
		private bool _beenParsedEx;
		private bool _beenParsedMsg;

		public SoapExceptionParser(SoapException ex)
		{
			_soapEx = ex;
		}

		/// <summary>
		/// Extracts and returns SoapErrorInfo contained in SoapException
		/// </summary>
		/// <param name="ex">original SoapException object</param>
		/// <returns>extracted SoapErrorInfo object or null</returns>
		public static SoapErrorInfo ExtractError(SoapException ex)
		{			
			// Returns null when the exception has no detail element.
			if (ex.Detail == null)
				return null;
			SoapErrorInfo errInfo = SoapDetailElement.ExtractError(ex.Detail);
						
			return errInfo;
		}
		
		public SoapException Source
		{
			get { return _soapEx; }
		}
		
		/// <summary>
		/// Parsed once and cached, including a null result, so repeated reads do not reparse the
		/// XML.
		/// </summary>
		public SoapErrorInfo ErrorInfo
		{
			get 
			{
				if (!_beenParsedEx)
				{
					_errInfo = ExtractError(_soapEx);
					_beenParsedEx = true;
				}
				return _errInfo; 
			}
		}
		
		/// <summary>
		/// Gets user friendly message, extracting one either from detail element or from SoapMessage
		/// </summary>
		public string MessageUserFriendly
		{
			get 
			{
				// The flag is set only when the fallback is taken, so a successfully extracted
				// message is recomputed on each read.
				if (!_beenParsedMsg)
				{
					_message = ExtractMessage(_soapEx);
					if (_message == null)
					{
						_message = _soapEx.Message;
						_beenParsedMsg = true;
					}
				}
				return _message; 
			}
		}

		/// <summary>
		/// Takes the text after the first "Exception: " up to the next "\n   at" stack line, e.g.
		/// "X: Exception: Boom\n   at Foo" gives "Boom". Returns null when the marker is missing or
		/// ends the string.
		/// </summary>
		public static string ExtractMessage(SoapException ex)
		{
			if (ex == null || ex.Message == null || ex.Message.Length == 0)
				return null;
			
			string origStr = ex.Message;

			string msg = null;

			int idx = origStr.IndexOf(BEGIN_STR);
			if (idx < 0)
				return null;
			
			idx += BEGIN_STR.Length;
			// A message ending right at the marker has nothing to extract, so null is returned.
			if (idx >= origStr.Length)
				return null;

			int endIdx = origStr.IndexOf(END_STR, idx);

			if (endIdx < 0)
			{
				msg = origStr.Substring(idx);
			}
			else
			{
				msg = origStr.Substring(idx, endIdx - idx);
			}

			return msg;
		}
	}
}
