/*
 * Dimensions and gutter sizes of a grid, serialised as a DataContract. IsValid needs a positive
 * Width and Height and then runs SynolorAttributeValidator; Orientation is marked with the
 * orientation rule, which accepts words such as "Portrait" or "Vertical" in exact case.
 */
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
	
	[DataContract]
    public class GridLayout : IValidAttribute
    {
		[DataMember]
        public int Id { get; set; }
		
		[DataMember]
        public string Name { get; set;}
		
		[DataMember]
		public int Width { get; set; }

		[DataMember]
        public int Height { get; set; }

		[DataMember]
        public double GuttersWidth { get; set; }

		[DataMember]
        public double GuttersHeight { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Orientation)]
        public string Orientation { get; set; }
		
		public bool IsValid { get { return Width > 0 && Height > 0 && SynolorAttributeValidator.Validate(this); } }
    }
}
