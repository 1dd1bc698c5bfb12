using System;
using System.Collections.Generic;
using CyreNia.Enums;

namespace CyreNia.Views.Filter
{
    /// <summary>
    /// Selections for each filter category, shared app-wide as static sets for the process
    /// lifetime. Each set holds an enum value at most once, so a value is simply selected or not.
    /// </summary>
    public static class FilterOptionsHolder
    {
        //Holds list of selected job types
        public static HashSet<JobTypeEnum> SelectedJobTypes = new HashSet<JobTypeEnum>();

        //Holds list of selected Gender
        public static HashSet<GenderEnum> SelectedGender = new HashSet<GenderEnum>();

        //Holds list of selected Required Education
        public static HashSet<RequiredEducationEnum> SelectedRequiredEducation
            = new HashSet<RequiredEducationEnum>();

        //Holds list of selected Shift type
        public static HashSet<ShiftTypeEnum>
            SelectedShiftType = new HashSet<ShiftTypeEnum>();

        //Holds list of selected Specilization
        public static HashSet<SpecilizationEnum>
            SelectedSpecilization = new HashSet<SpecilizationEnum>();

        //Holds list of selected TeleWorking
        public static HashSet<TeleWorkingEnum>
            SelectedTeleWorking = new HashSet<TeleWorkingEnum>();

        //Holds list of selected TravellingRequired
        public static HashSet<TravellingRequiredEnum>
            SelectedTravellingRequired = new HashSet<TravellingRequiredEnum>();

        //Holds list of selected WorkTime 
        public static HashSet<WorkTimeEnum>
            SelectedWorkTime = new HashSet<WorkTimeEnum>();

        //Generic Method to add/remove item from the hashset
        public static void ChangeItem<T>(HashSet<T> hashSet, T item)
        {
            // This is a toggle: a present item is removed and an absent one is added. Two calls
            // with the same item leave the set as it was.
            if (hashSet.Contains(item))
            {
                hashSet.Remove(item);
            }
            else
            {
                hashSet.Add(item);
            }
        }

        //To check if the item is selected
        public static bool IsItemAvailable<T>(HashSet<T> hashSet, T item)
        {
            if (hashSet.Contains(item)) return true;
            return false;
        }

        //To remove item from the hashsets
        public static void RemoveItem<T>(HashSet<T> hashSet, T item)
        {
            // An item that is not in the set is left alone, so calling this twice is harmless.
            if (hashSet.Contains(item))
            {
                hashSet.Remove(item);
            }
        }
    }
}
