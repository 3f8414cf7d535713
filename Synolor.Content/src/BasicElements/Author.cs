/*
 * Holds an author's name and two contact handles, with equality and hashing inherited from Item.
 */
namespace Synolor.Content.BasicElements
{
    public class Author : Item
    {
        public string Name { get; set; }
        public string Twitter { get; set; }
        public string Email { get; set; }
    }
}
