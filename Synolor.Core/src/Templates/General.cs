/*
 * Holder for the general application attributes; SynolorApplication reads PackageName from them in
 * ToString.
 */
using Synolor.Core.Attributes;

namespace Synolor.Core.Templates
{
    public class General
    {
        public General(GeneralAttributes generalAttrs)
        {
            GeneralAttrs = generalAttrs;
        }

        public GeneralAttributes GeneralAttrs { get; set; }
    }
}
