/*
 * Binds a Java interface that exposes an item's playable streams as one read-only property.
 */
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Ooyala.Android.Item {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='PlayableItem']"
	[Register ("com/ooyala/android/item/PlayableItem", "", "Com.Ooyala.Android.Item.IPlayableItemInvoker")]
	public partial interface IPlayableItem : IJavaObject {
		
		/// <summary>
		/// The Java getter returns a java.util.Set, which the binding surfaces as an ICollection of
		/// Stream, so no order is implied.
		/// </summary>
		ICollection<Stream> Streams {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ooyala.android.item']/interface[@name='PlayableItem']/method[@name='getStreams' and count(parameter)=0]"
			[Register ("getStreams", "()Ljava/util/Set;", "GetGetStreamsHandler:Com.Ooyala.Android.Item.IPlayableItemInvoker, belmeLia")] get;
		}
		
	}
}
