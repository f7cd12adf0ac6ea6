/*
 * Handles a server time message by taking its LobbyInfoEnet and raising the handler given at
 * construction with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{

    public class ServerTimeProcessor : MessageProcessorBase
    {
        private EventHandler<ServerTimeEventArgs> _serverTimeHandler;

        public ServerTimeProcessor(EventHandler<ServerTimeEventArgs> serverTimeHandler)
        {
            _serverTimeHandler = serverTimeHandler;
        }

        protected override void ProcessInternal(List<Object> message)
        {
            var args = new ServerTimeEventArgs();
            // First throws InvalidOperationException when the list holds no LobbyInfoEnet; the
            // base Process logs and rethrows it.
            args.lobbyInfoEnet = message.OfType<LobbyInfoEnet>().First();
            _serverTimeHandler?.Invoke(this, args);
        }
    }
}
