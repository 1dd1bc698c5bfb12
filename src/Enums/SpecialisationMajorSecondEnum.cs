namespace CyreNia.Enums
{
    /// <summary>
    /// Second level of a job's specialisation (the narrow fields under SpecialisationMajorFirstEnum).
    /// Jobs send the member name; its label is LocalizationHelper.GetString(name).
    /// </summary>
    public enum SpecialisationMajorSecondEnum
    {
        MAJII_1 = 1,
        MAJII_2 = 2,
        MAJII_3 = 3,
        MAJII_4 = 4,
        MAJII_5 = 5,
        MAJII_6 = 6,
        MAJII_7 = 7,
        MAJII_8 = 8,
        MAJII_9 = 9,
        MAJII_10 = 10,
        MAJII_11 = 11,
        MAJII_12 = 12,
        MAJII_13 = 13,
        MAJII_14 = 14,
        MAJII_15 = 15,
        MAJII_16 = 16,
        MAJII_17 = 17,
        MAJII_18 = 18,
        MAJII_19 = 19,
        MAJII_20 = 20,
        MAJII_21 = 21,
        MAJII_22 = 22,
        MAJII_23 = 23,
        MAJII_24 = 24,
        MAJII_25 = 25,
        MAJII_26 = 26,
        MAJII_27 = 27,
        MAJII_28 = 28,
        MAJII_29 = 29
    }
}
