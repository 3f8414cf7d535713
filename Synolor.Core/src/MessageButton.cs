/*
 * A plain settable data holder for a message button's name, description and position.
 */
namespace Synolor.Core
{
    public class MessageButton
    {
        public MessageButton() { }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Position { get; set; }
    }
}
