// Stand-in for Mono.Android's Java peers: Java.Lang.Object (the base of every Android object),
// Java.Lang strings and boxes, the reflection the app does on a peer (Class, Reflect.Field, read
// through .NET reflection) and Java.Util.Locale.
using System;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public class Object : IJavaObject
    {
        static long lastHandle;
        IntPtr handle;
        bool disposed;

        public Object()
        {
            handle = new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle != IntPtr.Zero ? handle : new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        public Class Class
        {
            get { return new Class(GetType()); }
        }

        /// <summary>
        /// Runs Dispose(bool) once: a screen's Dispose(bool) that disposes the same screen again
        /// (through its presenter) returns at once the second time.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            Dispose(true);
            handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public static implicit operator Object(bool value)
        {
            return new Boolean(value);
        }

        public static explicit operator string(Object value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// As Convert.ToBoolean: null is false.
        /// </summary>
        public static explicit operator bool(Object value)
        {
            return value != null && ((Boolean)value).Value;
        }
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }

        public override bool Equals(object obj)
        {
            return obj is String other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }

    public sealed class Boolean : Object
    {
        public Boolean(bool value)
        {
            Value = value;
        }

        public bool Value { get; }

        public override string ToString()
        {
            return Value ? "true" : "false";
        }
    }

    public sealed class Class : Object
    {
        readonly Type type;

        internal Class(Type type)
        {
            this.type = type;
        }

        public Reflect.Field GetDeclaredField(string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                    return new Reflect.Field(field);
            }
            throw new NoSuchFieldException(name);
        }
    }

    public class NoSuchFieldException : System.Exception
    {
        public NoSuchFieldException(string name) : base(name)
        {
        }
    }

    public class IllegalAccessException : System.Exception
    {
        public IllegalAccessException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        readonly FieldInfo field;

        internal Field(FieldInfo field)
        {
            this.field = field;
        }

        public bool Accessible { get; set; }

        public int GetInt(Java.Lang.Object obj)
        {
            if (!field.IsPublic && !Accessible)
                throw new IllegalAccessException(field.Name + " is private");
            return Convert.ToInt32(field.GetValue(obj));
        }
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language, string country)
        {
            Language = language;
            Country = country;
        }

        public string Language { get; }

        public string Country { get; }

        public override string ToString()
        {
            return Language + "_" + Country;
        }
    }
}
