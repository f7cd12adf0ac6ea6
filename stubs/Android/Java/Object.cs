// Stand-in for Java.Lang.Object (Mono.Android): a plain base class, as there is no Java VM here.
namespace Java.Lang
{
    public class Object
    {
    }
}
