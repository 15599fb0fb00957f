/*
 * Power kinds where Simple is zero and the other three take the values 1 to 3.
 */
namespace Warlords3 {
    public enum PowerType {
        Simple = 0,
        Evaluated = 0x01,
        Summon = 0x02,
        Spell = 0x03
    }
}
