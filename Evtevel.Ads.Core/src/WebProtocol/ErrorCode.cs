/*
 * Result codes: Successful is 1, each failure negative, from -1 to -3.
 */
namespace Evtevel.Ads.Core.WebProtocol
{
  public enum ErrorCode
  {
    Successful = 1,

    RequestNotValid = -1,

    DataNotFound = -2,

    GeneralError = -3
  }
}
