/*
 * Holds JavaScript source strings that act on the current page's iframe and video elements.
 */
namespace LorleTo
{
	public class JSConstants
	{
		/// <summary>
		/// Assigning each iframe's src to itself makes the browser reload that frame.
		/// </summary>
		public const string IFRAME_HACK_JS = "var iframes = document.querySelectorAll(\"iframe\");for (var i = iframes.length - 1; i >= 0; i--){var oneframe=iframes[i];oneframe.src = oneframe.src;};";
		/// <summary>
		/// Walks the iframes from last to first and replaces each with a fresh iframe that keeps
		/// its height, width and src. Under an article-body parent, the new frame goes into a div
		/// inserted where the old one was. Otherwise it is appended at the end of the parent.
		/// </summary>
		public const string RE_ADD_IFRAMES_JS = "var iframes = document.querySelectorAll('iframe');\nfor (var i = iframes.length - 1; i >= 0; i--){\n\t\t\n\t    var parent = iframes[i].parentNode;\n\t    var frame = iframes[i];\n\t    if(frame.id=='photoGallery')\n\t    \treturn;\n\t    var frameHeight = frame.height;\n\t    var frameWidth = frame.width;\n\t    var frameSrc = frame.src;\n\n\t    if(parent.className == 'article-body'){\n\t\t    var div = document.createElement('div');\n\n\t\t    parent.insertBefore(div, frame);\n\n\t\t    parent.removeChild(frame);\n\t\t    var iframe = document.createElement('iframe');\n\t\t    iframe.height = frameHeight;\n\t\t    iframe.width = frameWidth;\n\t\t    iframe.src = frameSrc;\n\t\t    div.appendChild(iframe);\n\t    }else{\n\t    \tparent.removeChild(frame);\n\t    \tvar iframe = document.createElement('iframe');\n\t\t    iframe.height = frameHeight;\n\t\t    iframe.width = frameWidth;\n\t\t    iframe.src = frameSrc;\n\t\t    parent.appendChild(iframe);\n\t    }\n}";
		/// <summary>
		/// Pauses every video element on the page.
		/// </summary>
		public const string TRY_STOP_VIDEO_JS = "var videos = document.querySelectorAll(\"video\");for (var i = videos.length - 1; i >= 0; i--){videos[i].pause();};";
	}
}
