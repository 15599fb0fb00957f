/*
 * One bit per race from 0x01 to 0x80, so any combination of races fits in a byte.
 */
using System;

namespace Warlords3 {
    [Flags()]
    public enum Race {
        None = 0,
        Human = 0x01,
        Elf = 0x02,
        Dwarf = 0x04,
        Orc = 0x08,
        Gnoll = 0x10,
        Undead = 0x20,
        Demon = 0x40,
        Dragon = 0x80
    }
}
