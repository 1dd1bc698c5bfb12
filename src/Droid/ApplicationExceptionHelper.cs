using System;

namespace CyreNia.Droid
{
    /// <summary>
    /// Where the screens hand the exceptions they catch: each is written to the error log, and
    /// the screen carries on.
    /// </summary>
    public static class ApplicationExceptionHelper
    {
        public static void HandleException(this Exception ex)
        {
            Console.Error.WriteLine("CyreNia: " + ex);
        }
    }
}
