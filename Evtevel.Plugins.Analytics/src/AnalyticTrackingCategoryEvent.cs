/*
 * Builds an event with a category and a label, storing each as a property and under the "Category"
 * and "Label" keys of the base's new, empty Attributes dictionary.
 */
namespace Evtevel.Plugins.Analytics
{
    public class AnalyticTrackingCategoryEvent : AnalyticTrackingEvent
    {
        public AnalyticTrackingCategoryEvent(string name, string category,  string label)
            : base(name)
        {
            this.Category = category;
            this.Label = label;

            this.Attributes.Add("Category", category);
            this.Attributes.Add("Label", label);
        }

        public string Category { get; set; }

        public string Label { get; set; }
    }
}
