/*
 * Declares the server's chat, sync-state, AI chat bot and lobby types, for the standard and
 * battle-only lobbies, as empty classes that a container can bind and construct without arguments.
 */
namespace SongsOfConquest.Server
{
   public class ServerChatSystem
   {
   }

   public class ClientSyncStateLookup
   {
   }
}

namespace SongsOfConquest.Server.Ai
{
   public class AiChatBot
   {
   }
}

namespace SongsOfConquest.Server.Lobby
{
   public class ServerCommandsLobbyFacade
   {
   }

   public class ServerLobbyFacade
   {
   }

   public class ServerLobbyCache
   {
   }

   public class SyncLobbyStateSystem
   {
   }

   public class ServerLobbyConsentManagementSystem
   {
   }

   public class ServerLobbySettingsSystem
   {
   }

   public class ServerCommandsBattleOnlyLobbyFacade
   {
   }

   public class ServerBattleOnlyLobbyFacade
   {
   }

   public class SyncBattleOnlyLobbyStateSystem
   {
   }
}
