// Stands in for the rest of Java.Lang the app names: ICharSequence and Class.
namespace Java.Lang
{
    public interface ICharSequence { }

    public class Class : Object
    {
        public static Class FromType(System.Type type) => new Class();
    }
}
