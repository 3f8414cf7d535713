/*
 * Declares a table and its cell as bare Items that carry only an Id.
 */
using Synolor.Content.BasicElements;

namespace Synolor.Content.CustomElements
{
    public class Table : Item
    {
        public class Cell : Item
        {
        }
    }
}
