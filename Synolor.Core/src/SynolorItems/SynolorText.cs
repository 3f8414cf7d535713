/*
 * A text item holding either a stored string or a line break; both constructors pass the kind
 * "Text" and a class type to the base.
 */
namespace Synolor.Core.SynolorItems
{
    public class SynolorText : SynolorItem
    {
        private string _text;

        public SynolorText(string text, string classType)
            : base("Text",classType)
        {
            _text = text;
        }

        public SynolorText(bool lineBreak, string classType)
            : base("Text",classType)
        {
            _text = string.Empty;
            LineBreak = lineBreak;
        }

        public string Text
        {
            // While LineBreak is true the getter returns CRLF and ignores _text, so a value
            // assigned through the setter only shows once LineBreak is false.
            get { return LineBreak ? "\r\n" : _text; }
            set { _text = value; }
        }

        public bool LineBreak { get; set; }
    }
}
