/*
 * Picks a width-appropriate rendition URL from the first image of an article. It falls back to the
 * caller's URL when the article has no renditions, when the width is not positive, when no
 * rendition is wide enough or when the lookup throws.
 */
using System;
using System.Linq;
using Evtevel.Core.Models;
using Evtevel.Plugin.Logger;

namespace Evtevel.Core.Helper
{
	 public static class ImageHelper
	 {
		 static readonly ILog Logger = LogManager.GetLogger("ImageHelper");
		 private const int MIN_SUPPLEMENT_IMAGE_WIDTH = 720;

         public static string GetImageSizeUrl(Article article, int width, string imageUrl)
         {
             // Any missing image data or a non-positive width returns the caller's URL unchanged,
             // even when it is null. The null check below is only reached when renditions exist.
             if (article == null || article.Images == null || article.Images.Count == 0 ||  
                 article.Images[0].ImageLinks == null || article.Images[0].ImageLinks.Count == 0  ||   
                 width <= 0)
             {
                 Logger.Info("GetImageSizeUrl- Original ImageUrl is set", "GetImageSizeUrl");
                 return imageUrl;
             }
				
             if (imageUrl == null)
             {
                Logger.Info( "GetImageSizeUrl- Original ImageUrl is null, return an empty string. " , "GetImageSizeUrl");
                 return string.Empty;
             }
             
			 try
			 {
                 // Takes the narrowest rendition for which Width * 1.3 >= width. Example: for
                 // width 1000 the threshold is Width >= 769.3, so from 600, 800 and 1200 it takes
                 // 800.
                 var singleImage = article.Images.First().ImageLinks.Where(im => im.Width * 1.3 >= width).OrderBy(im => im.Width).FirstOrDefault();

                 if (singleImage == null)
                 {
                     var largestImage = article.Images.First().ImageLinks.OrderByDescending(i => i.Width).FirstOrDefault();
                     // When no rendition is wide enough, the widest one is still used if it is at
                     // least 720 wide. Example: width 2000 with renditions 800 and 1200 returns
                     // the 1200 URL; with only 600 it returns imageUrl.
                     if (largestImage != null && largestImage.Width >= MIN_SUPPLEMENT_IMAGE_WIDTH)
                     {
                         return largestImage.Url;
                     }
                 }
				
                 return singleImage != null ?
                     singleImage.Url :
                     imageUrl;
             }
			 catch(Exception e)
			 {
				 Logger.Error("exception in image url. return original image url. exception message: "+e.Message, "GetImageSizeUrl");
				 return imageUrl;
			 }
         }
    }
}
