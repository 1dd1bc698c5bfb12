// Stand-in for Mono.Android's Java peers: Java.Lang.Object (the base of every Android object),
// Java.Lang strings and boxes, the reflection the app does on a peer (Class, Reflect.Field, read
// through .NET reflection) and Java.Util.Locale.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public class Object : IJavaObject
    {
        bool disposed;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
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
    }

    public sealed class Boolean : Object
    {
        public Boolean(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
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
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? throw new NoSuchFieldException(name);
            return new Reflect.Field(field);
        }
    }

    public class NoSuchFieldException : System.Exception
    {
        public NoSuchFieldException(string name) : base(name)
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
        }

        public string Language { get; }
    }
}
