/*
 * One survey question. Options are the choices rendered for it, and SelectedOptions stays null
 * until a submit fills in the user's answers.
 */
using System.Collections.Generic;

namespace Evtevel.Core.Models
{
    public class SurveyItem
    {
        public SurveyItem()
        {

        }

        public string Name { get; set; }
        public string Question { get; set; }
        public SurveyAnswerType AnswerType { get; set; }
        public List<string> Options { get; set; }
        public List<string> SelectedOptions { get; set; }
    }
}
