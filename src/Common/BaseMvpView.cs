/*
 * Base MVP view contract: disposable, with a loading-indicator toggle.
 */
using System;

namespace CyreNia.Common
{
    public interface BaseMvpView : IDisposable
    {
        void ShowLoading(bool isLoading);
    }
}
