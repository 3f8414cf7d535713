/*
 * Declares how syndication units are applied: to a container of Synolor items, to a list of
 * template items, or to an article's HTML, which is returned as a string. The units are held in a
 * dictionary keyed by int.
 */
using System.Collections.Generic;
using Evtevel.Core.Models;
using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;

namespace Evtevel.Core.Services
{
	public interface ISyndicationService : IService
	{
		void HandleEvent (SyndicationEvent e, object param);
		void ApplyContentSyndication (ISynolorItemContainer synolorItems);
		void ApplyItemsSyndication (List<ITemplateItem> itemsList);
		string ApplyIntextSyndication(string html, Article article);
		Dictionary<int, SyndicationUnit> SyndicationUnits { get; }
	}
}
