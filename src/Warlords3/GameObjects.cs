/*
 * Object kinds as powers of two that combine by bitwise OR, and All sets all five bits.
 */
namespace Warlords3 {
    public enum GameObjects {
        None = 0,
        Unit = 1,
        Hero = 2,
        Spell = 4,
        Site = 8,
        Item = 16,
        All = (Unit | Hero | Spell | Site | Item)
    }
}
