/*
 * MVP view contract for the intro screen: skip it or show an error.
 */
using CyreNia.Common;
using System;

namespace CyreNia.Intro
{
    public interface IntroView : BaseMvpView, IDisposable
    {
        void SkipIntro();

        void ShowError();
    }
}
