/*
 * Data contract for one news category: id, title, image, label, order and a premium flag held as a
 * string. It also has a constructor that copies another instance.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
	[DataContract]
	public class NewsCategoryResponseDto
	{
		public NewsCategoryResponseDto()
        {

        }

        /// <summary>
        /// Copies all six properties from o field by field. A null o throws NullReferenceException.
        /// </summary>
        public NewsCategoryResponseDto(NewsCategoryResponseDto o)
		{
            this.Id = o.Id;
			this.Title = o.Title;
			this.Img = o.Img;
			this.LabelID = o.LabelID;
			this.Ord = o.Ord;
			this.IsPremium = o.IsPremium;
		}

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Title { get; set; }

		[DataMember]
		public string Img { get; set; }

		[DataMember]
		public int LabelID { get; set; }

		[DataMember]
		public int Ord { get; set; }

		[DataMember]
		public string IsPremium { get; set; }
	}
}
