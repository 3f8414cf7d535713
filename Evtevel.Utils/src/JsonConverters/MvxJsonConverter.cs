/*
 * Implements the framework's JSON converter interface by handing each call straight to
 * Newtonsoft.Json's JsonConvert with its default settings.
 */
using Cirrious.CrossCore.Platform;
using Newtonsoft.Json;

namespace Evtevel.Utils.JsonConverters
{
	public class MvxJsonConverter : IMvxJsonConverter
	{
        
		public MvxJsonConverter()
		{
		}
        
		#region IMvxJsonConverter implementation

		public T DeserializeObject<T>(string inputText)
		{
            return JsonConvert.DeserializeObject<T>(inputText);
		}

		public string SerializeObject(object toSerialise)
		{
            return JsonConvert.SerializeObject(toSerialise);
		}
        #endregion

        #region IMvxTextSerializer implementation

        /// <summary>
        /// Takes the target type at run time for callers with no compile-time type; JsonConvert
        /// takes the text first, then the type.
        /// </summary>
        public object DeserializeObject(System.Type type, string inputText)
        {
            return JsonConvert.DeserializeObject(inputText, type);
        }

        #endregion
    }
}
