/*
 * Holds a single Margin setting and offers one shared default instance whose Margin is 20;
 * changing that instance changes the default for every reader.
 */
using System.Runtime.Serialization;

namespace Synolor.Core
{
    public class AuthenticationAttributes
    {
        private static AuthenticationAttributes _defaultAttributes = new AuthenticationAttributes()
        {
            Margin = 20,
        };
        public static AuthenticationAttributes DefaultAttributes
        {
            get { return _defaultAttributes; }
        }

        [DataMember]
        public int Margin { get; set; }
    }
}
