/*
 * Treats two articles as equal when their items share Id, Title, ChannelId and ArticleRealUrl. The
 * hash uses only the title, which stays consistent because equal articles always have equal
 * titles.
 */
using System;
using System.Collections.Generic;

namespace Evtevel.Core.ViewModels
{
	internal class ActiveArticleComparer : IEqualityComparer<ActiveArticle>
	{
      public ActiveArticleComparer(){}
      public bool Equals(ActiveArticle i, ActiveArticle j)
      {
          return i.TheItem.Id==j.TheItem.Id
              && i.TheItem.Title==j.TheItem.Title
              && i.TheItem.ChannelId == j.TheItem.ChannelId
              && i.TheItem.ArticleRealUrl.Equals(j.TheItem.ArticleRealUrl);
      }
      
      public int GetHashCode(ActiveArticle a)
      {
          return a.TheItem.Title.GetHashCode();
      }
	}

}
