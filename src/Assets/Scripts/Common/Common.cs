/*
 * Declares the shared map, battle-AI, army, game-state, naming, command-logging and lobby types,
 * all of them empty. Each interface has a matching class implementing it, so a container can bind
 * the interface to that class and build it with no arguments.
 */
using UnityEngine;

namespace SongsOfConquest.Common.Maps
{
   public interface IMapEntityManifest
   {
   }

   /// <summary>
   /// Derives from the engine's ScriptableObject asset type, though the startup helper still
   /// creates it with new.
   /// </summary>
   public class MapEntityManifest : ScriptableObject, IMapEntityManifest
   {
   }
}

namespace SongsOfConquest.Common.Ai.Battle
{
   public class AiBattleActionsProvider
   {
      public class Settings
      {
      }
   }

   public class AiLongTermBattleOptionProvider
   {
      public class Settings
      {
      }
   }

   public class BattleAiDefines
   {
   }
}

namespace SongsOfConquest.Common.Army
{
   public interface IArmyFactory
   {
   }

   public class ArmyFactory : IArmyFactory
   {
   }
}

namespace SongsOfConquest.Common.Gamestate
{
   public interface IAdventureState
   {
   }

   public class AdventureState : IAdventureState
   {
   }
}

namespace SongsOfConquest.Common.Entities
{
   public interface IMapEntityNameGenerator
   {
   }

   public class MapEntityNameGenerator : IMapEntityNameGenerator
   {
   }
}

namespace SongsOfConquest.Common.Commands
{
   public interface ICommandLogger
   {
   }

   public class CommandLogger : ICommandLogger
   {
   }
}

namespace SongsOfConquest.Common.Lobby
{
   public class LobbyState
   {
   }
}

namespace SongsOfConquest.Common.BattleOnly
{
   public class BattleOnlyLobbyState
   {
   }
}
