/*
 * Declares HotUpdate.EmptyClass, a public class with no members.
 */
namespace HotUpdate
{
    public class EmptyClass
    {
    }
}
