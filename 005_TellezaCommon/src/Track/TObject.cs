/*
 * Holds the tracked object that a track message packet describes.
 */
using System;
using System.Xml.Serialization;

namespace Telleza.Common.Track
{
	public class TObject
	{
		public Int32 Id;
		public Int32 ClientId;
		public string Number;
		public string Comment;
		public string DrivenDistance;
	}
}
