/*
 * Pairs a required section item with its sidebar attributes in an immutable holder; a null item
 * throws ArgumentNullException, while the attributes may be null.
 */
using System;
using Synolor.Core.Attributes;
using Evtevel.Core.Infratsructure;

namespace LorleTo.Controls
{
	public class ChannelSectionWrapper
	{
		public ChannelSectionWrapper (ISectionItem activeChannel, SideBarAttributes sideBarAttrsAttributes)
		{
			if (activeChannel == null)
				throw new ArgumentNullException ("activeChannel");
			Channel = activeChannel;
			ChannelAttributes = sideBarAttrsAttributes;
		}

		public SideBarAttributes ChannelAttributes{ get; private set; }

		public ISectionItem Channel{ get; private set; }
	}
}
