/*
 * Declares BassExtensions, a public class that has no members.
 */
namespace DalneLix
{
    public class BassExtensions
    {
    }
}
