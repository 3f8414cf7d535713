/*
 * MvvmCross messenger message that carries a sender and the list of changed article ids, kept as
 * the same list reference the caller passed in.
 */
using Cirrious.MvvmCross.Plugins.Messenger;
using System.Collections.Generic;

namespace Evtevel.Core.Messages
{
	public class ArticlesChangedMessage : MvxMessage
	{
		public ArticlesChangedMessage(object sender, List<string> changedArticles)
		: base(sender)
		{
			this.ChangedArticleIds = changedArticles;
		}

		public List<string> ChangedArticleIds
		{
			get;
			set;
		}
	}
}
