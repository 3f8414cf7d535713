/*
 * Carries an old and a new font size as two integers, set by the constructor and writable
 * afterwards.
 */
namespace Evtevel.Core
{
    public class FontSizeChangedArgs
    {
        public FontSizeChangedArgs(int oldSize, int newSize)
        {
            OldSize = oldSize;
            NewSize = newSize;
        }

        public int OldSize { get; set; }

        public int NewSize { get; set; }
    }
}
