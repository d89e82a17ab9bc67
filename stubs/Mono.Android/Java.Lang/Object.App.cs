// Stand-in for Xamarin's conversions of plain values to Java objects (the app hands ints to animators' evaluators).
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(int value) => new Integer(value);
    }
}
