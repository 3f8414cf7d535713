// Stand-in for AI.XamarinSDK.Abstractions (Application Insights for Xamarin): the portable interface the app configures.
namespace AI.XamarinSDK.Abstractions
{
    public interface IApplicationInsights
    {
        void Setup(string instrumentationKey);

        void SetUserId(string userId);

        void Start();
    }
}
