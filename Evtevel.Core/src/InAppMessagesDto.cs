/*
 * Data contract for the in-app messages JSON fetched by InAppMessagesService; the lowercase member
 * names are the JSON keys.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Evtevel.Core
{
    [DataContract]
    public class InAppMessagesDto
    {
        public InAppMessagesDto()
        {

        }

        [DataMember]
        public SurveyDto[] surveys { get; set; }	
	

    }

    [DataContract]
    public class SurveyDto
    {
        public SurveyDto()
        {

        }

        [DataMember]
        public String name { get; set; }


        [DataMember]
        public Boolean enable { get; set; }


        /// <summary>
        /// Number of handled events needed in this service's lifetime before the survey may show.
        /// </summary>
        [DataMember]
        public int engagement { get; set; }

        /// <summary>
        /// The most times the survey may be shown, counted against a try total kept in settings.
        /// </summary>
        [DataMember]
        public int tries { get; set; }
    }
}
