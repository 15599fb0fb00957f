/*
 * Byte-sized movement sounds numbered in order from 0, ending with Fire at 10.
 */
namespace Warlords3 {
    public enum MoveSound: byte {
        None, Walk, March, Stomp, Gallop, Sail, Flap, Pad, Wagon, Soar, Fire = 10
    }
}
