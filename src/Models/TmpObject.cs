namespace CyreNia.Models
{
    /// <summary>
    /// Objects handed from one screen to the next instead of intent extras.
    /// </summary>
    public static class TmpObject
    {
        public static Announcement Announcement { get; set; }

        public static Program Program { get; set; }

        public static EnumGlobal.Program ProgramPreviousPage { get; set; }

        public static bool LoadMyPrograms { get; set; }

        public static ObligationContainer ObligationContainer { get; set; }

        public static ProfileBatchDetailContainer ProfileBatchDetailContainer { get; set; }
    }
}
