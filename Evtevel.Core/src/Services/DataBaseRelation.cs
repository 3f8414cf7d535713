/*
 * A plain internal record linking an item id to a parent id and a DbId, set through the full
 * constructor or through the public setters.
 */
using System.Runtime.CompilerServices;

namespace Evtevel.Core.Services
{
    class DataBaseRelation
    {
        public DataBaseRelation()
        {
        }
        public DataBaseRelation(int itemId, int parentId, int dbId)
        {
            ItemId = itemId;
            ParentId = parentId;
            DbId = dbId;
        }

        public int ItemId { get; set; }
        public int ParentId { get; set; }
        public int DbId { get; set; }

    }
}
