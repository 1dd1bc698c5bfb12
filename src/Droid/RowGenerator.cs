using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.App;
using Android.Widget;

namespace CyreNia.Droid
{
    /// <summary>
    /// Builds the profile's section rows with linearRow: each result is a set of values named by
    /// their labels, shown as one label/value row a value, and a skill as a labelled level bar.
    /// </summary>
    public class RowGenerator
    {
        readonly FragmentActivity activity;

        public RowGenerator(FragmentActivity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Whether the member holds a driving licence and its category, then the licences' rows.
        /// The caller binds licences only for a member with a licence category.
        /// </summary>
        public List<LinearLayout> getLicenses(List<Dictionary<string, string>> results, string haveLicense, string drivingLicenseCategoryId)
        {
            var rows = new List<LinearLayout>
            {
                new linearRow(activity, "رخصة القيادة", haveLicense).getLLROW(),
                new linearRow(activity, "فئة رخصة القيادة", drivingLicenseCategoryId).getLLROW()
            };
            rows.AddRange(GetRows(results));
            return rows;
        }

        public List<LinearLayout> getEducation(List<Dictionary<string, string>> results)
        {
            return GetRows(results);
        }

        public List<LinearLayout> getWorkExperience(List<Dictionary<string, string>> results)
        {
            return GetRows(results);
        }

        public List<LinearLayout> getReferences(List<Dictionary<string, string>> results)
        {
            return GetRows(results);
        }

        /// <summary>
        /// A skill's "Name" labels a bar at its "Value", 0 to 100.
        /// </summary>
        public List<LinearLayout> getSkills(List<Dictionary<string, string>> results)
        {
            return results.Select(skill => linearRow.getProgressBar(activity, skill["Name"], int.Parse(skill["Value"]))).ToList();
        }

        public List<LinearLayout> getTraining(List<Dictionary<string, string>> results)
        {
            return GetRows(results);
        }

        List<LinearLayout> GetRows(List<Dictionary<string, string>> results)
        {
            return results.SelectMany(result => result.Select(value => new linearRow(activity, value.Key, value.Value).getLLROW())).ToList();
        }
    }
}
