/*
 * Declares a service that holds a read-write latitude and longitude as doubles.
 */
namespace Evtevel.Core.Services
{
	public interface ILocationService: IService
	{
		double Lat {get;set;}
		double Lng {get;set;}
	}
}
