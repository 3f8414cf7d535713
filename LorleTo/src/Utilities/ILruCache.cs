/*
 * Cache contract; the in on TKey lets a cache keyed by object serve where a string key is
 * expected.
 */
namespace LorleTo.Utilities
{
    public interface ILruCache<in TKey, TValue>
    {
        TValue Put(TKey key, TValue value);
        TValue Get(TKey key);
        void ClearAll();
    }    
}
