/*
 * An item built with the name "Space" and null, carrying an arbitrary settable Value.
 */
using Synolor.Core.Models;

namespace Synolor.Core.SynolorItems
{
    public class SynolorSpace : SynolorItem
    {
        public SynolorSpace(object value) : base("Space", null)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
