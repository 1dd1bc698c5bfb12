using CyreNia.Common;

namespace CyreNia.Intro
{
    /// <summary>
    /// The intro pages only attach and detach themselves; they ask nothing of it.
    /// </summary>
    public class Intro1Presenter : BasePresenter<Intro1View>
    {
    }
}
