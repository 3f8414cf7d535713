/*
 * A placeholder element that carries only the Id inherited from Item.
 */
using Synolor.Content.BasicElements;

namespace Synolor.Content.DomainElements
{
    public class Widget : Item
    {

    }
}
