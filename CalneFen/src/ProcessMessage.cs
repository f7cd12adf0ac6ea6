/*
 * Handler signature taking a sender and ConnectionEventArgs and returning nothing.
 */
namespace CalneFen
{
    public delegate void ProcessMessage(object sender, ConnectionEventArgs args);
}
