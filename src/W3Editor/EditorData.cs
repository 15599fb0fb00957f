using System.Linq;
using HandyCollections;
using Warlords3;

namespace W3Editor
{
    /// <summary>
    /// The five lists the editor shows, each a view of the W3Data cache.
    /// </summary>
    public class EditorData
    {
        public FilteredList<Unit, W3Cache> Units;
        public FilteredList<Spell, W3Cache> Spells;
        public FilteredList<Hero, W3Cache> Heroes;
        public FilteredList<Site, W3Cache> Sites;
        public FilteredList<Item, W3Cache> Items;

        public IFilteredList this[GameObjects type]
        {
            get
            {
                switch (type)
                {
                    case GameObjects.Unit: return Units;
                    case GameObjects.Spell: return Spells;
                    case GameObjects.Hero: return Heroes;
                    case GameObjects.Site: return Sites;
                    default: return Items;
                }
            }
        }

        public void Filtrate()
        {
            Units.Filtrate();
            Spells.Filtrate();
            Heroes.Filtrate();
            Sites.Filtrate();
            Items.Filtrate();
        }

        public void Filtrate(W3Cache item)
        {
            this[item.W3Class].Filtrate();
        }

        /// <summary>
        /// Removing the item from its list removes it from the cache underneath too.
        /// </summary>
        public void Erase(W3Cache item)
        {
            this[item.W3Class].Remove(item);
        }

        /// <summary>
        /// Cached objects that the working folder did not load become phantoms, so the power
        /// dialog can still offer them.
        /// </summary>
        public void PreloadPhantoms()
        {
            foreach (var phantom in W3Data.GetCachedObjects<W3Cache>().Where(c => c.State == ObjectState.Unloaded))
                phantom.State = ObjectState.Cached;
        }
    }
}
