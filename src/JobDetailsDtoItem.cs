using CyreNia.Models;

namespace CyreNia
{
    /// <summary>
    /// One entry of the member's watch list.
    /// </summary>
    public class JobDetailsDtoItem
    {
        public JobDetailsDto jobDetailsDto { get; set; }
    }
}
