/*
 * Enumerations for job and candidate attributes such as gender, job type, education, shift,
 * telework, travelling and work time. Every member has an explicit number, and a cast to or from
 * int yields exactly that number. Changing a number changes which member an int maps to, while
 * reordering members does not. MobilityEnum sits in the CyreNia namespace, not CyreNia.Enums.
 */
namespace CyreNia.Enums
{
    public enum GenderEnum
    {
        NULL = 0,
        M = 2,
        F = 1,
        ANY = 3
    }

    public enum JobTypeEnum
    {
        NULL = 0,
        PERM = 1,
        CONTR = 2,
        MINJOB = 3,
        INTERN = 4,
        SUMMJOB = 5,
        TAMOJT = 6,
        JOBTRNO = 7,
        EMPDVNAC = 8
    }

    public enum RequiredEducationEnum
    {
        NULL = 0,
        LES = 1,
        ESH = 2,
        HSH = 3,
        BDG = 4,
        MDG = 5,
        DDG = 6
    }

    public enum ShiftTypeEnum
    {
        Null = 0,
        SHF_Day = 1,
        SHF_Night = 2,
        SHF_TwoShifts = 3
    }

    public enum SpecialisationMajorFirstEnum
    {
        /// <summary>
        /// Names and numbers diverge here: MAJI_12 is 0 and MAJI_1 is 2, so convert by the intended
        /// value, not by the name's suffix.
        /// </summary>
        MAJI_12 = 0,
        MAJI_11 = 1,
        MAJI_1 = 2,
        MAJI_2 = 3,
        MAJI_3 = 4,
        MAJI_4 = 5,
        MAJI_5 = 6,
        MAJI_6 = 7,
        MAJI_7 = 8,
        MAJI_8 = 9,
        MAJI_9 = 10,
        MAJI_10 = 11
    }

    public enum SpecilizationEnum
    {
        Notapplicable = 12,
        Services = 11,
        GenericProgrammesAndQualifications = 1,
        Education = 2,
        ArtsAndHumanities = 3,
        SocialSciences = 4,
        BusinessAdministration = 5,
        NaturalSciencesMathematics = 6,
        InformationAndCommunicationTechnologies = 7,
        EngineeringManufacturingConstruction = 8,
        AgricultureForestryFisheriesVeterinary = 9,
        HealthWelfare = 10
    }

    public enum TeleWorkingEnum
    {
        Null = 0,
        TELEW = 1,
        NOTELEW = 2
    }

    public enum TravellingRequiredEnum
    {
        /// <summary>
        /// No member is 0, so default(TravellingRequiredEnum) is an unnamed value; the same holds
        /// for MobilityEnum and SpecilizationEnum.
        /// </summary>
        ZERO = 2,
        TWENTYFIVE = 3,
        FIFTY = 4,
        SEVENTYFIVE = 5,
        HUNDRED = 6
    }

    public enum WorkTimeEnum
    {
        NULL = 0,
        FULLT = 1,
        PART = 2
    }
}

namespace CyreNia
{
    public enum MobilityEnum
    {
        MBL_2 = 2,
        MBL_3 = 3,
        MBL_4 = 4,
        MBL_5 = 5,
        MBL_6 = 6
    }
}
