/*
 * Internal Setup class whose constructor does no work.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.IoC;

namespace Evtevel.Plugin.Social
{
    internal class Setup 
    {    

        public Setup()
        {
        }

    }
}
