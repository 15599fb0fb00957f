/*
 * Movement bonus flags that combine bitwise, so Forest | Fly gives 65, and None is zero.
 */
using System;

namespace Warlords3 {
    [Flags()]
    public enum MoveBonus {
        None = 0,
        Forest = 1,
        Hills = 2,
        Marsh = 4,
        Ice = 8,
        Desert = 16,
        Dungeon = 32,
        Fly = 64
    }
}
