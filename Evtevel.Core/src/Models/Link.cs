using System;

namespace Evtevel.Core.Models
{
	public class Link
	{
		public Link()
		{		
		}

		/// <summary>
		/// LinkUrl
		/// </summary>
		public string Url{ get; set;}

		/// <summary>
		/// ExternalUrl
		/// </summary>
		public string ExternalUrl{ get; set;}

		/// <summary>
		/// DisplayText
		/// </summary>
		public string DisplayText{ get; set;}

		/// <summary>
		/// Foreign Item ID
		/// </summary>
		public string ForeignId { get; set; }

		public int Order{ get; set;}

		/// <summary>
		/// ForeignId is not compared. Null Url, ExternalUrl or DisplayText values are compared
		/// without throwing. GetHashCode is not overridden to match.
		/// </summary>
		public override bool Equals(object obj)
		{
			var otherLink = obj as Link;
			if (otherLink == null)
			{
				return false;
			}

			var result = string.Equals(Url, otherLink.Url) && 
				string.Equals(ExternalUrl, otherLink.ExternalUrl) && 
				string.Equals(DisplayText, otherLink.DisplayText) && 
				Order == otherLink.Order;

			return result;
		}		
	}	
}
