/*
 * SearchRoot is an empty class with no members.
 */
namespace CyreNia.Models.Search
{
    public class SearchRoot
    {
    }
}
