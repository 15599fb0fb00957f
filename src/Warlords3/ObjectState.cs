/*
 * Byte-sized object states made of seven single bits, plus named unions that let code test several
 * states with one bitwise AND.
 */
namespace Warlords3 {
    public enum ObjectState: byte {
        Unloaded = 0x00,
        Unchanged = 0x01,
        Added = 0x02,
        Edited = 0x04,
        Deleted = 0x08,
        Dummy = 0x10,
        Cached = 0x20,
        Substitute = 0x40,
        Changed = Added | Edited | Deleted,
        Loaded = Unchanged | Added | Edited,
        Existing = Unchanged | Added | Edited | Deleted,
        Phantom = Dummy | Cached | Substitute,
        /// <summary>
        /// Presented covers Loaded and Phantom but not Deleted, giving 0x07 | 0x70 = 0x77.
        /// </summary>
        Presented = Loaded | Phantom
    }
}
