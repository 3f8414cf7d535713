/*
 * Ad formats numbered 0 to 2, with Undefined as value 3.
 */
namespace Evtevel.Ads.Core
{
  public enum AdTypes
  {
    Banner = 0,
    Rectangular = 1,
    Interstitial = 2,
    Undefined = 3
  }
}
