/*
 * Eight compass directions stored in a byte, numbered 0 to 7 counterclockwise from North.
 */
namespace Warlords3 {
    public enum Direction : byte {
        North = 0,
        NorthWest = 1,
        West = 2,
        SouthWest = 3,
        South = 4,
        SouthEast = 5,
        East = 6,
        NorthEast = 7,
    }
}
