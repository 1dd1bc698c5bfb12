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
    }

    /// <summary>
    /// The device raises UnhandledExceptionRaiser for an exception that escapes the UI thread,
    /// then reports it as a crash.
    /// </summary>
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static void Raise(Exception e)
        {
            UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs(e));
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
