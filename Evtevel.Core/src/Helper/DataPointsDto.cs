/*
 * Plain holder for an id, age and gender as strings, plus a double AdFilled value.
 */
namespace Evtevel.Core.Helper
{
	public class DataPointsDto
	{
		public DataPointsDto()
		{

		}

		public string Id { get; set; }

		public string Age { get; set; }

		public string Gender { get; set; }

		public double AdFilled { get; set; }
	}
}
