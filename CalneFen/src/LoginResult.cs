/*
 * Holds one member, Successfull, which is 0 and the default value.
 */
namespace CalneFen
{
    public enum LoginResult
    {
        Successfull
    }
}
