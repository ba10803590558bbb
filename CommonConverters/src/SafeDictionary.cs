namespace CommonConverters
{
    using System.Collections.Generic;

    /// <summary>
    /// Dictionary that may be shared between threads: every access takes the same lock, and Keys
    /// and Values are copies taken under it, so enumerating them never meets a concurrent change.
    /// </summary>
    public class SafeDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _items = new Dictionary<TKey, TValue>();

        public IEnumerable<TKey> Keys
        {
            get { lock (_items) { return new List<TKey>(_items.Keys); } }
        }

        public IEnumerable<TValue> Values
        {
            get { lock (_items) { return new List<TValue>(_items.Values); } }
        }

        public TValue this[TKey key]
        {
            get { lock (_items) { return _items[key]; } }
            set { lock (_items) { _items[key] = value; } }
        }

        public bool ContainsKey(TKey key)
        {
            lock (_items) { return _items.ContainsKey(key); }
        }

        public void Add(TKey key, TValue value)
        {
            lock (_items) { _items.Add(key, value); }
        }

        public bool Remove(TKey key)
        {
            lock (_items) { return _items.Remove(key); }
        }

        public void Clear()
        {
            lock (_items) { _items.Clear(); }
        }
    }
}
