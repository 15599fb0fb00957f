/*
 * Names fourteen combat bonus kinds, such as City or Woods, after None at zero.
 */
namespace Warlords3 {
    public enum CombatBonusType {
        None, Cavern, City, Desert, Dungeon, Field, Hills, Ice, Marsh, Mountains, Open, Plains, Road, Water, Woods
    }
}
