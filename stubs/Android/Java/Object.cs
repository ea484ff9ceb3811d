// Stands in for Java.Lang.Object: the base of Android objects, also boxing the ints and strings code keeps in Tag.
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        object value;

        public Object() { }
        Object(object value) { this.value = value; }

        public static implicit operator Object(int value) => new Object(value);
        public static implicit operator Object(string value) => value == null ? null : new Object(value);
        public static explicit operator int(Object o) => System.Convert.ToInt32(o.value);
        public static explicit operator string(Object o) => o?.ToString();

        public override string ToString() => value != null ? System.Convert.ToString(value) : base.ToString();

        public void Dispose() { }
    }
}
