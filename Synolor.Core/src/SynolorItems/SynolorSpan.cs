/*
 * A content-item container subclass that records a SpanType, set once in its constructor.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorSpan : SynolorContentItemContainer
    {
        public SynolorSpan(SpanType stype)
        {
            SType = stype;
        }

        public SpanType SType { get; private set; }
    }
}
