using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{

    /// <summary>
    /// Holds the server-time handler given at construction; failures are logged by the base class.
    /// </summary>
    public class ServerTimeProcessor : MessageProcessorBase
    {
        private EventHandler<ServerTimeEventArgs> _serverTimeArgs;

        public ServerTimeProcessor(EventHandler<ServerTimeEventArgs> serverTimeArgs)
        {
            _serverTimeArgs = serverTimeArgs;
        }

        protected override void ProcessInternal(List<Object> message)
        {
            var args = new ServerTimeEventArgs();
            args.lobbyInfoEnet = message.OfType<LobbyInfoEnet>().First();
            _serverTimeArgs?.Invoke(this, args);
        }
    }
}
