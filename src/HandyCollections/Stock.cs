/*
 * Keeps an integer count per key and reads absent keys as zero. Zero counts may stay stored until
 * Compress removes them, and enumeration skips them.
 */
using System.Collections.Generic;
using System.Linq;

namespace HandyCollections {
    public class Stock<TKey>: IEnumerable<KeyValuePair<TKey, int>> {

        private Dictionary<TKey, int> items = new Dictionary<TKey, int>();

        public int this[TKey key] {
            get {
                if (!items.ContainsKey(key)) {
                    return 0;
                }
                return items[key];
            }
            set {
                if (!items.ContainsKey(key)) {
                    items.Add(key, value);
                } else {
                    items[key] = value;
                }
            }
        }

        /// <summary>
        /// Includes stored zero entries that Compress has not yet removed, so it can exceed the
        /// number of enumerated pairs.
        /// </summary>
        public int Count {
            get { return items.Count; }
        }

        public void Compress() {
            // The matching keys are copied to an array first, because removing entries while
            // iterating Keys would break the enumeration.
            TKey[] keys = items.Keys.Where(k => items[k] == 0).ToArray();
            foreach (TKey k in keys) {
                items.Remove(k);
            }
        }

        public IEnumerator<KeyValuePair<TKey, int>> GetEnumerator() {
            foreach (var item in items) {
                if (item.Value != 0) {
                    yield return item;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
