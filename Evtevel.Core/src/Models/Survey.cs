/*
 * The survey shown in the in-app web view: a header over one page per item.
 */
using System.Collections.Generic;

namespace Evtevel.Core.Models
{
    public class Survey
    {
        public Survey()
        {

        }

        public string Name { get; set; }
        public string Header { get; set; }
        public List<SurveyItem> Items { get; set; }
    }
}
