// Stand-in for Application Insights for Xamarin (AI.XamarinSDK.Abstractions.ITelemetryManager): plain stand-in; the app only registers it, no member is called. Belongs beside IApplicationInsights in stubs/Vendors/Portable once that folder takes it.
namespace AI.XamarinSDK.Abstractions
{
    public interface ITelemetryManager
    {
    }
}
