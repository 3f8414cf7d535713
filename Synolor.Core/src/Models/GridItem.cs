/*
 * One placed cell of a grid: position X,Y and size W,H, with TypeId, ItemId, Tags and ItemOrder
 * values. IsValid needs a non-negative position and a positive size and then runs
 * SynolorAttributeValidator; for example X=0, Y=0, W=1, H=1 passes the bounds, while W=0 fails.
 */
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
    [DataContract]
    public class GridItem : IValidAttribute
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int GridId { get; set; }

        [DataMember]
        public int X { get; set; }

        [DataMember]
        public int Y { get; set; }

        [DataMember]
        public int W { get; set; }

        [DataMember]
        public int H { get; set; }

        [DataMember]
        public int TypeId { get; set; }

        [DataMember]
        public int ItemId { get; set; }

        [DataMember]
        public string Tags { get; set; }

        [DataMember]
        public int ItemOrder { get; set; }

        public bool IsValid { get { return X >= 0 && Y >= 0 && W > 0 && H > 0 &&  SynolorAttributeValidator.Validate(this); } }
    }
}
