/*
 * An internal item that holds a text value along with the name and class type passed to
 * SynolorItem; ToString prints both, as in "[SynolorObject: Name=a, Text=b]".
 */
namespace Synolor.Core.SynolorItems
{
    internal class SynolorObject : SynolorItem
    {
        public SynolorObject(string text, string name, string classType)
            : base(name, classType)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return string.Format("[SynolorObject: Name={0}, Text={1}]", Name, Text);
        }
    }
}
