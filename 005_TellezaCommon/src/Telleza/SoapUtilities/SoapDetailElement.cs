/*
 * Converts between SoapErrorInfo and the XML detail element of a SOAP fault. BuildDatailNode nests
 * ErrorCode and ErrorMessage under an ErrorInfo root in its own namespace inside a detail element,
 * and ExtractError reads that same shape back, so the two must agree on element names, namespace
 * and child order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace Telleza.SoapUtilities
{
    internal class SoapDetailElement
	{
		// XML namespace
		protected static readonly string XMLNS = "http://schemas.vendor.example/SoapExceptionDetail";
		// Root element
		protected static readonly string EL_ROOT = "ErrorInfo";
		// Code element
		protected static readonly string EL_CODE = "ErrorCode";
		// Message element
		protected static readonly string EL_MSG = "ErrorMessage";
				
		public static XmlNode BuildDatailNode(SoapErrorInfo errInfo)
		{			
			var doc = new XmlDocument();	
			XmlNode soapDetail = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);				

			// With no error info, the empty owning XmlDocument is returned rather than a detail
			// element.
			if (errInfo == null)
				return doc;

			XmlNode rootNode = doc.CreateNode(XmlNodeType.Element, EL_ROOT, XMLNS);			
			XmlNode codeNode = doc.CreateNode(XmlNodeType.Element, EL_CODE, XMLNS);

			// A null code or message leaves its element empty but present, which ExtractError
			// needs in order to find two children.
			if (errInfo.ErrorCode != null)
				codeNode.InnerText = errInfo.ErrorCode;

            XmlNode msgNode = doc.CreateNode(XmlNodeType.Element, EL_MSG, XMLNS);

			if (errInfo.ErrorMessage != null)
				msgNode.InnerText = errInfo.ErrorMessage;

			// Code must come before message, because ExtractError reads them by position.
			rootNode.AppendChild(codeNode);
			rootNode.AppendChild(msgNode);

			soapDetail.AppendChild(rootNode);

			return soapDetail;
		}				
        		
		public static SoapErrorInfo ExtractError(XmlNode soapDetail)
		{			
			if (soapDetail == null)
				throw new ArgumentNullException("soapDetail");
          				
			var nsPrefixTable = new NameTable();
			var nsManager     = new XmlNamespaceManager(nsPrefixTable);			
			string nsPrefix   = "EI";
			string xPath      = String.Format(System.Globalization.CultureInfo.InvariantCulture, "/{0}:{1}", nsPrefix, EL_ROOT);
			
			nsManager.AddNamespace(nsPrefix, XMLNS);
			
			XmlNode rootNode  = soapDetail.SelectSingleNode(xPath, nsManager);

            // Without an ErrorInfo root in XMLNS or with fewer than two children, the detail is
            // not in this format and null is returned.
            if (rootNode == null || !rootNode.HasChildNodes || rootNode.ChildNodes.Count < 2)
				return null;

			XmlNode codeNode = null;
			XmlNode msgNode = null;
						
			codeNode = rootNode.ChildNodes[0];
            msgNode = rootNode.ChildNodes[1];

			// Only local names are compared, and any children after the second are ignored.
			if (codeNode.LocalName != EL_CODE || msgNode.LocalName != EL_MSG)
				return null;

			string errCode = codeNode.InnerText;
			string errMsg  = msgNode.InnerText;

			var errInfo = new SoapErrorInfo(errCode, errMsg);
												
			return errInfo;
		}		
	}
}
