using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// The home screen's announcements: the featured ones for the carousel and the list.
    /// </summary>
    public class AnnouncementsRoot
    {
        public List<Announcement> Featured { get; set; }

        public AnnouncementList Announcements { get; set; }
    }

    public class AnnouncementList
    {
        public List<Announcement> Data { get; set; }
    }

    public class Announcement
    {
        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Address of the image, downloaded by the screens.
        /// </summary>
        public string Image { get; set; }

        public string CompanyName { get; set; }
    }
}
