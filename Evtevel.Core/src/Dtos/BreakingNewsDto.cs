/*
 * Data contract for a breaking news entry that compares by value over all four of its fields.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// Implements server3/channels/breakingnews.aspx response data dto
    /// </summary>
    [DataContract]
    public class BreakingNewsDto
    {
        public BreakingNewsDto()
        {

        }

        [DataMember]
        public int CategoryId { get; set; }

        [DataMember]
        public string title { get; set; }

        [DataMember]
        public bool ShowInApp { get; set; }

        [DataMember]
        public bool ShowInMenu { get; set; }

        /// <summary>
        /// Two entries are equal when CategoryId, ShowInApp and ShowInMenu match and the titles
        /// match by string.Equals, which is ordinal and treats two null titles as equal. A null
        /// argument or any object that is not a BreakingNewsDto gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as BreakingNewsDto;
            if (other == null)
            {
                return false;
            }
            else
            {
                return this.CategoryId == other.CategoryId && this.ShowInApp == other.ShowInApp && this.ShowInMenu == other.ShowInMenu && string.Equals(this.title, other.title);
            }
        }
    }
}
