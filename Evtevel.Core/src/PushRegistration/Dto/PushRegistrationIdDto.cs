/*
 * Plain holder for one registration id string.
 */
namespace PushRegistration.Dto
{
    public class PushRegistrationIdDto
    {
        public PushRegistrationIdDto()
        {
        }

        public string RegistrationId { get; set; }  
    }
}
