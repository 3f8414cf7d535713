/*
 * Acts as the IMvxJsonConverter and text serializer. GetChannelsManagementResponseDto goes through
 * a hand-written parser; every other type, and the serialize and non-generic calls, go straight to
 * Json.NET.
 */
using System;
using System.Linq;
using Cirrious.CrossCore.Platform;
using Newtonsoft.Json;
using Evtevel.Core.Dtos;
using Evtevel.Plugin.Logger;
using Xamarin;

namespace Evtevel.Core
{
    public class JsonConverterWithNewParsers : IMvxJsonConverter , IMvxTextSerializer
    {
        private static readonly ILog Logger = LogManager.GetLogger("JsonConverterWithNewParsers");


        public JsonConverterWithNewParsers()
        { 
        }

        public T DeserializeObject<T>(string inputText)
        {
			var type = typeof(T);
			try
			{
				if(type == typeof(GetChannelsManagementResponseDto))
				{
					var result = GetChannelsManagementResponseDtoParser.Parse(inputText);

					// Sections that are null or hold a null entry are reported to Insights when it
					// is initialized, and are also logged. The throw below then sends control to
					// the catch, which retries with JsonConvert.
					if (result.Sections == null || result.Sections.Any(section=> section == null))
					{
						if (Insights.IsInitialized)
						{
							Insights.Report(new Exception("GetChannelsManagementResponseDtoParser failed to parse sections!"));
						}

						if (Logger != null)
						{
							Logger.Error("GetChannelsManagementResponseDtoParser failed to parse sections!");
						}

						throw new Exception();
					}
                 
					return (T)((object)result);
				}
				else
				{
					return JsonConvert.DeserializeObject<T>(inputText);
				}
			}
			catch (Exception)//In case of json without "\" we will wrong in this case we need to Deserialize without parser
			{
				// This also runs when JsonConvert itself fails inside the try, repeating the same
				// call, so that second exception reaches the caller.
				return JsonConvert.DeserializeObject<T>(inputText);				
			}
        }
      
        public string SerializeObject(object toSerialise)
		{
			return JsonConvert.SerializeObject(toSerialise);
		}

        public object DeserializeObject(System.Type type, string inputText)
		{
			return JsonConvert.DeserializeObject(inputText, type);
		}

    }  
}
