/*
 * A separator line in a grid: a start X,Y, a positive Length, and orientation, style, crossing and
 * colour strings, each marked with its rule. IsValid checks the bounds before running
 * SynolorAttributeValidator.
 */
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
    [DataContract]
    public class GridSeparator : IValidAttribute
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
        public int Length { get; set; }

        [SynolorAttribute(SynolorAttributes.Orientation)]
        [DataMember]
        public string Orientation { get; set; }

        [SynolorAttribute(SynolorAttributes.SeparatorStyle)]
        [DataMember]
        public string StyleName { get; set; }

        [SynolorAttribute(SynolorAttributes.SeparatorCrossName)]
        [DataMember]
        public string CrossName { get; set; }

        [SynolorAttribute(SynolorAttributes.Color)]
        [DataMember]
        public string Color { get; set; }

        public bool IsValid { get { return X >= 0 && Y >= 0 && Length > 0 && SynolorAttributeValidator.Validate(this); } }

        public static GridSeparator DefaultItem { get { return _defaultItem; } }

        /// <summary>
        /// Shared static preset returned by DefaultItem, so edits made through it reach every
        /// caller. Its values fit the marked rules: "Vertical" is an orientation word, "Dotted" a
        /// separator style and "#dcdcdc" a hex colour; CrossName stays null.
        /// </summary>
        private static GridSeparator _defaultItem = new GridSeparator { X = 0, Y = 0, Length = 2, Orientation = "Vertical", StyleName = "Dotted", Color = "#dcdcdc" };
    }
}
