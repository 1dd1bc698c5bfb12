using System.Collections.Generic;

namespace CyreNia.Models
{
    public class ComplaintsListRoot
    {
        public ComplaintsList complaintsList { get; set; }
    }

    public class ComplaintsList
    {
        public List<Complaint> complaints { get; set; }
    }

    /// <summary>
    /// Status is a code of the APPLSTA list; the dates are date strings.
    /// </summary>
    public class Complaint
    {
        public string Complaint_Id { get; set; }

        public string Description { get; set; }

        public string Comments { get; set; }

        public string Status { get; set; }

        public string CreatedOn { get; set; }

        public string ClosedOn { get; set; }
    }
}
