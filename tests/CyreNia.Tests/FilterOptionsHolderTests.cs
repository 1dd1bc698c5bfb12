/*
 * Checks FilterOptionsHolder's static set helpers on a plain HashSet. ChangeItem adds a missing
 * value and removes a present one, IsItemAvailable reports membership, and RemoveItem deletes a
 * value.
 */
using System.Collections.Generic;
using CyreNia.Enums;
using CyreNia.Views.Filter;
using Xunit;

namespace CyreNia.Tests
{
    public class FilterOptionsHolderTests
    {
        [Fact]
        public void ChangeItemTogglesAndRemoveItemLeavesAMissingItemAlone()
        {
            var set = new HashSet<JobTypeEnum>();

            FilterOptionsHolder.ChangeItem(set, JobTypeEnum.PERM);
            Assert.True(FilterOptionsHolder.IsItemAvailable(set, JobTypeEnum.PERM));
            FilterOptionsHolder.ChangeItem(set, JobTypeEnum.PERM);
            Assert.False(FilterOptionsHolder.IsItemAvailable(set, JobTypeEnum.PERM));

            set.Add(JobTypeEnum.CONTR);
            // Removing a value the set does not hold leaves the set unchanged.
            FilterOptionsHolder.RemoveItem(set, JobTypeEnum.INTERN);
            Assert.Equal(new[] { JobTypeEnum.CONTR }, set);
            FilterOptionsHolder.RemoveItem(set, JobTypeEnum.CONTR);
            Assert.Empty(set);
        }
    }
}
