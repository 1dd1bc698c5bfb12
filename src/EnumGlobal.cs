namespace CyreNia
{
    /// <summary>
    /// The app's shared enums. Where a value travels to or from the server, its number or name is
    /// what the server uses (noted on each).
    /// </summary>
    public static class EnumGlobal
    {
        public enum LoginMode
        {
            Individual_Login,
            Individual_Mobile,
            Guest_ForgotPassword,
            Guest_Search
        }

        public enum OTPRequestType
        {
            OTPRequest
        }

        /// <summary>
        /// Applied and AppliedJob are one value: the presenter tests one name and the screen
        /// passes the other.
        /// </summary>
        public enum JobDetailsType
        {
            AppliedJob,
            Applied = AppliedJob,
            Watched,
            Matched
        }

        /// <summary>
        /// The parts of a job detail batch for an application; each name is the entity set asked
        /// for and the JobDetailBatchContainer property it fills.
        /// </summary>
        public enum EnumAppliedJob
        {
            JobDetailSet,
            JobDetailAttachments,
            JobDetailSkillsSet,
            JobDetailLanguages,
            JobDetailLicenses,
            JobDetailTraining,
            IndividualApplicationDetail,
            CoverLetters,
            AppliedJobNotes
        }

        /// <summary>
        /// The parts of a job detail batch for a matched or watched job (no application).
        /// </summary>
        public enum EnumMatchedWatchedJob
        {
            JobDetailSet,
            JobDetailAttachments,
            JobDetailSkillsSet,
            JobDetailLanguages,
            JobDetailLicenses,
            JobDetailTraining
        }

        /// <summary>
        /// Application status codes, compared by name with the status the server sends.
        /// </summary>
        public enum JobStatus
        {
            APPSVD,
            FDBCLS,
            FDBCNTD,
            FDBREQ,
            FDBRXD,
            INVD,
            PUBL
        }

        /// <summary>
        /// Benefit codes looked for, by name, in a job's colon-separated benefits.
        /// </summary>
        public enum Benefits
        {
            ANNBONS,
            RMDNBONS
        }

        /// <summary>
        /// Compared by name with the member's registration status.
        /// </summary>
        public enum RegistrationStatus
        {
            REGCOMP
        }

        /// <summary>
        /// The page a programme was opened from.
        /// </summary>
        public enum Program
        {
            MyProgram,
            ProgramList
        }

        /// <summary>
        /// A member's status for a programme; the server sends the number as a string.
        /// </summary>
        public enum ProgramStatus
        {
            Applied = 1,
            Enrolled = 2,
            Eligible = 3,
            Suspended = 4,
            Terminated = 5,
            Not_Eligible = 6
        }

        /// <summary>
        /// A survey question's answer type; the server sends the number as a string.
        /// </summary>
        public enum SurveyAnswerType
        {
            FreeText = 1,
            MultipleChoice = 2,
            RadioButton = 3,
            RankTable = 4,
            MaxDiffAnswers = 5,
            CumulativeSumAnswers = 6,
            ConditionRadioButton = 7,
            TabularSingleChoiceAnswers = 8,
            TabularMultipleChoiceAnswers = 9,
            Dropdown = 10
        }

        public enum UpdateType
        {
            Add,
            Remove,
            AddRadioOption
        }

        /// <summary>
        /// Sent in lower case ("least", "most").
        /// </summary>
        public enum ImportanceCode
        {
            Least,
            Most
        }

        /// <summary>
        /// The member's gender as the profile sends it: "1" for a woman, "2" for a man (as in
        /// GenderEnum).
        /// </summary>
        public enum Gender
        {
            Female = 1
        }
    }
}
