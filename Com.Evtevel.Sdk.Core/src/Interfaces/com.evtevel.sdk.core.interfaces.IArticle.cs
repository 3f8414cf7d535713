/*
 * Declares a read-only view of an article held by a Java object: eleven getters covering six
 * strings, four booleans and one integer position. Each RegisterAttribute ties a property to its
 * Java getter name and JNI signature. It also names the invoker connector used when a Java object
 * is reached through this interface. Nothing here can change the article; all values are read from
 * the Java side on each access.
 */
using System;

namespace Com.Evtevel.Sdk.Core.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evtevel.sdk.core.interfaces']/interface[@name='IArticle']"
	[global::Android.Runtime.RegisterAttribute ("com/evtevel/sdk/core/interfaces/IArticle", "", "Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker")]
	public interface IArticle : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// String getters use the signature ()Ljava/lang/String; and may yield null when the Java
		/// side has no value.
		/// </summary>
		string ArticleId {
			[global::Android.Runtime.RegisterAttribute ("getArticleId", "()Ljava/lang/String;", "GetGetArticleIdHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string ArticleTitle {
			[global::Android.Runtime.RegisterAttribute ("getArticleTitle", "()Ljava/lang/String;", "GetGetArticleTitleHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string AuthorName {
			[global::Android.Runtime.RegisterAttribute ("getAuthorName", "()Ljava/lang/String;", "GetGetAuthorNameHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string ChannelId {
			[global::Android.Runtime.RegisterAttribute ("getChannelId", "()Ljava/lang/String;", "GetGetChannelIdHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string ChannelName {
			[global::Android.Runtime.RegisterAttribute ("getChannelName", "()Ljava/lang/String;", "GetGetChannelNameHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		/// <summary>
		/// The ()Z signature means the Java getter returns a boolean, which maps directly to bool
		/// with no reference to release. The same holds for IsBreakingNews, IsFromBookmarkedSection
		/// and IsPremium.
		/// </summary>
		bool IsBookmarked {
			[global::Android.Runtime.RegisterAttribute ("getIsBookmarked", "()Z", "GetGetIsBookmarkedHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		bool IsBreakingNews {
			[global::Android.Runtime.RegisterAttribute ("getIsBreakingNews", "()Z", "GetGetIsBreakingNewsHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		bool IsFromBookmarkedSection {
			[global::Android.Runtime.RegisterAttribute ("getIsFromBookmarkedSection", "()Z", "GetGetIsFromBookmarkedSectionHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		bool IsPremium {
			[global::Android.Runtime.RegisterAttribute ("getIsPremium", "()Z", "GetGetIsPremiumHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		int Position {
			[global::Android.Runtime.RegisterAttribute ("getPosition", "()I", "GetGetPositionHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

		string Url {
			[global::Android.Runtime.RegisterAttribute ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Com.Evtevel.Sdk.Core.Interfaces.IArticleInvoker, AnalyticsSDK.Droid")]
			get;
		}

	}
}
