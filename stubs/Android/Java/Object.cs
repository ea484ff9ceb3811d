// Stands in for Java.Lang.Object: the base of Android objects, also boxing the ints and strings code keeps in Tag.
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        object value;

        public Object() { }
        Object(object value) { this.value = value; }

        public static implicit operator Object(int value) => new Object(value);
        public static implicit operator Object(long value) => new Object(value);
        public static implicit operator Object(bool value) => new Object(value);
        public static implicit operator Object(string value) => value == null ? null : new Object(value);
        public static explicit operator int(Object o) => System.Convert.ToInt32(o.value);
        public static explicit operator long(Object o) => System.Convert.ToInt64(o.value);
        public static explicit operator bool(Object o) => (bool)o.value;
        public static explicit operator string(Object o) => o?.ToString();

        public override string ToString() => value != null ? System.Convert.ToString(value) : base.ToString();
        public override bool Equals(object obj) => value != null && obj is Object o ? Equals(value, o.value) : base.Equals(obj);
        public override int GetHashCode() => value != null ? value.GetHashCode() : base.GetHashCode();

        public void Dispose() { }
    }
}
