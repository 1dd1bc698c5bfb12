// Stand-in for Mono.Android's Android.Runtime bindings plumbing: handle ownership, the Java peer
// interface, [GeneratedEnum], the unhandled-exception hook and char-sequence arrays.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// The device raises UnhandledExceptionRaiser for an exception that escapes the UI thread;
    /// unless a handler sets Handled, the device reports it as a crash.
    /// </summary>
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static bool Raise(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }

        internal static void Reset()
        {
            UnhandledExceptionRaiser = null;
        }
    }

    public static class CharSequence
    {
        public static Java.Lang.ICharSequence[] ArrayFromStringArray(string[] val)
        {
            return Array.ConvertAll(val, s => (Java.Lang.ICharSequence)new Java.Lang.String(s));
        }
    }
}
