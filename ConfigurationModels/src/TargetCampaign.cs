using System;

namespace ConfigurationModels
{
    public class TargetCampaign
    {
        public int Id { get; set; }

        /// <summary>
        /// Lengths are maximum character counts for each column; these attributes resolve to the
        /// marker classes declared in this namespace.
        /// </summary>
        [Required]
        [StringLength(32)]
        public string Name { get; set; }
        
        [Required]
        [StringLength(16)]
        public string Type { get; set; }

        [StringLength(16)]
        [Required]
        public string Status { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }
        
        public decimal CoverageRatio { get; set; }

        /// <summary>
        /// id of the App that the campaign is for
        /// </summary>
        public int AppId { get; set; }

        /// <summary>
        /// serialization of campaign attributes
        /// </summary>
        [StringLength(128)]
        public string Attributes { get; set; }

        /// <summary>
        /// user name of the owner of the campaign
        /// </summary>
        [StringLength(32)]
        public string Owner { get; set; }

        /// <summary>
        /// segment that the campaign only applies to
        /// </summary>
        [StringLength(128)]
        public string Segment { get; set; }

        /// <summary>
        /// Equal campaigns always share an Id, so hashing on Id alone stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Every field must match. Strings compare ordinally and case-sensitively, and DateTime
        /// compares ticks only, ignoring Kind.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TargetCampaign;
            if(other == null) return false;
            return this.Id == other.Id
                && this.Name == other.Name 
                && this.Type == other.Type
                && this.Status == other.Status 
                && this.Start == other.Start
                && this.End == other.End
                && this.CoverageRatio == other.CoverageRatio
                && this.AppId == other.AppId
                && this.Attributes == other.Attributes
                && this.Owner == other.Owner
                && this.Segment == other.Segment;
        }
    }
}
