/*
 * Three mana colours numbered 1 to 3, with None as zero.
 */
namespace Warlords3 {
    public enum ManaType {
        None = 0,
        White = 1,
        Gray = 2,
        Black = 3
    }
}
