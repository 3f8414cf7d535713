/*
 * Declares the Setup class, which has no members and does nothing.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Newtonsoft.Json;
using Evtevel.Utils.JsonConverters;
using System.Net.Http;

namespace Evtevel.Utils
{
    public class Setup
    {
        

    }
}
