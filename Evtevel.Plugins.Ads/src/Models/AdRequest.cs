/*
 * Pairs an ad unit with a demand and carries per-request targeting parameters; the unit and demand
 * are fixed at construction, while TargetingParams starts empty and can be filled or replaced.
 */
using System.Collections.Generic;
using Evtevel.Ads.Core.Entities;
using Evtevel.Ads.Core.Objects;



namespace Evtevel.Plugins.Ads.Models
{
    public class AdRequest 
    {
        private readonly AdUnitObject _adUnit;
        private readonly Demand _demand;

        public AdRequest(AdUnitObject adUnit, Demand demand)
        {

            _adUnit = adUnit;
            _demand = demand;
            // Starts empty so callers can add entries without first creating the dictionary.
            TargetingParams = new Dictionary<string, object>();
        }

        /// <summary>
        /// Dictionary to collect targeting parameter when creating Adview, depended on every Sdk
        /// </summary>
        public Dictionary<string, object> TargetingParams { get; set; }

        public AdUnitObject AdUnit
        {
            get { return _adUnit; }
        }

        public Demand Demand
        {
            get { return _demand; }
        }

        public override string ToString()
        {
            // Formats as demand, then ad unit; a null value prints as empty text.
            return string.Format("{0}, {1}", Demand, AdUnit);
        }
    }
}
