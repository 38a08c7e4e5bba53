/*
 * Wraps a name-keyed table of ExpressionValue entries. A missing name makes the indexer getter
 * throw KeyNotFoundException carrying that name, while TryGetValue returns false instead. Setting
 * through the indexer adds an entry or replaces the existing one.
 */
using Slicer.Engine.Settings.Config;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.Settings.Parser
{
    public class ExpressionDictionary : IExpressionDictionary
    {
        Dictionary<string, ExpressionValue> _items { get; set; }
        public ExpressionDictionary()
        {
            _items = new Dictionary<string, ExpressionValue>();
        }

        public bool Contains(string name)
        {
            return this._items.ContainsKey(name);
        }

        /// <summary>
        /// Builds a new array on each access, so callers may change the dictionary while iterating
        /// the result.
        /// </summary>
        public string[] Keys => this._items.Keys.ToArray();

        public ExpressionValue this[string name] {
            get {
                if (this._items.TryGetValue(name, out var value))
                {
                    return value;
                }
                throw new KeyNotFoundException(name);
            }
            set => this._items[name] = value;
        }

        public bool TryGetValue(string name, out ExpressionValue val)
        {
            return this._items.TryGetValue(name, out val);
        }

        /// <summary>
        /// Each value is copied through its own Clone rather than shared, so replacing an entry in
        /// the copy leaves this dictionary untouched.
        /// </summary>
        public ExpressionDictionary Clone()
        {
            var result = new ExpressionDictionary();
            foreach(var pair in this._items)
            {
                result._items[pair.Key] = pair.Value.Clone();
            }
            return result;
        }
    }
}
