/*
 * Android Binder that hands bound clients the BindingLobbyService it was built with.
 */
using Android.OS;

namespace CalneFen
{
    public class LobbyServiceBinder : Binder
    {
        public BindingLobbyService ServiceInstance { get; private set; }

        public LobbyServiceBinder(BindingLobbyService service)
        {
            ServiceInstance = service;
        }
    }
}
