/*
 * Empty base type that campaign attribute sets derive from.
 */
namespace ConfigurationModels
{
    public class CampaignAttributes
    {
       
    }
}
