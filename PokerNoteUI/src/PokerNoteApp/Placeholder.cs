/*
 * Declares an empty internal class, with no fields or methods, in the PokerNoteApp namespace.
 */
namespace PokerNoteApp
{
    class Placeholder
    {
    }
}
