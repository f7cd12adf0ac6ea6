/*
 * Event arguments for server time messages, starting with an empty LobbyInfoEnet.
 */
using System;

namespace CalneFen
{
    public class ServerTimeEventArgs : EventArgs
    {
        public LobbyInfoEnet lobbyInfoEnet;

        public ServerTimeEventArgs()
        {
            lobbyInfoEnet = new LobbyInfoEnet();

        }
    }
}
