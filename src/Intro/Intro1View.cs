/*
 * MVP view contract for an intro screen that can skip the intro.
 */
using CyreNia.Common;
using System;

namespace CyreNia.Intro
{
    public interface Intro1View : BaseMvpView, IDisposable
    {
        void SkipIntro();
    }
}
