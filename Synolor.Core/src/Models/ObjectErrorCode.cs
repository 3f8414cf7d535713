/*
 * Data contract with an empty namespace that carries an error message and an ErrorCode; the
 * response types derive from it so every reply can report an error.
 */
using System.Runtime.Serialization;

namespace Synolor.Core.Models
{
    [DataContract(Namespace = "")]
    public class ObjectErrorCode
    {
        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public ErrorCode ErrorCode { get; set; }
    }
}
