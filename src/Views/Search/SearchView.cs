/*
 * MVP view contract showing either search results or an applied-job list, chosen by overload.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Models.Search;
using System;

namespace CyreNia.Views.Search
{
    public interface SearchView : BaseMvpView, IDisposable
    {
        void ShowInformation(SearchRoot searchRoot);
        void ShowInformation(AppliedJobListRoot searchRoot);
    }
}
