/*
 * Names each campaign status as a string constant and exposes all four as a list in the order
 * Active, Paused, Canceled, Finished.
 */
using System.Collections.Generic;

namespace ConfigurationModels
{
    public class CampaignStatuses
    {
        public const string Active="Active";
        public const string Paused = "Paused" ;
        public const string Canceled = "Canceled" ;
        public const string Finished="Finished" ;

        public  static  List<string>  Statuses
        {
            get
            {
                // The list is built fresh on each read, so a caller that changes it affects no
                // other caller.
                var vals= new List<string>();

                vals.Add(Active);
                vals.Add(Paused);
                vals.Add(Canceled);
                vals.Add(Finished);

                return vals;
            }
        }
    }
}
