/*
 * Wires up the server's services in a Zenject container: army creation, turn timers, the normal
 * and battle-only lobbies, adventure and battle state, chat, the AI chat bot and command logging.
 * The constructor only stores two map entity manifests and the battle AI settings. Install later
 * passes them, with a shared AdventureState, to AdventureServerInstaller and
 * BattleServerInstaller. Lobby systems, chat and the command logger are NonLazy, so they are
 * constructed when the container starts.
 */
using Fennelia.Networking;
using Fennelia.Utilities;
using SongsOfConquest.Common;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.BattleOnly;
using SongsOfConquest.Common.Commands;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Lobby;
using SongsOfConquest.Common.Maps;
using SongsOfConquest.Server;
using SongsOfConquest.Server.Adventure;
using SongsOfConquest.Server.Ai;
using SongsOfConquest.Server.Battle;
using SongsOfConquest.Server.Lobby;
using Zenject;
using SongsOfConquest.Common.Army;

namespace SongsOfConquest.Server
{
   /// <summary>
   /// The fields are read only by Install, so Install can run any time after construction.
   /// </summary>
   public class ServerInstaller : IServerContextInstaller
   {
      private IMapEntityManifest _adventureManifest;
      private IMapEntityManifest _battleManifest;
      private AiBattleActionsProvider.Settings _battleActionSettings;
      private AiLongTermBattleOptionProvider.Settings _longTermBattleOptionSettings;
      private BattleAiDefines _battleAiDefines;

      public ServerInstaller(IMapEntityManifest adventureManifest,
                              IMapEntityManifest battleManifest,
                              AiBattleActionsProvider.Settings battleActionSettings,
                              AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings,
                              BattleAiDefines battleAiDefines)
      {
         _adventureManifest = adventureManifest;
         _battleManifest = battleManifest;
         _battleActionSettings = battleActionSettings;
         _longTermBattleOptionSettings = longTermBattleOptionSettings;
         _battleAiDefines = battleAiDefines;
      }
      /// <summary>
      /// isEditor goes only to the adventure installer, and each installer gets its own manifest
      /// while both get the same AI settings.
      /// </summary>
      public void Install(DiContainer container, bool isEditor)
      {
         container.BindInterfacesTo<ArmyFactory>().AsSingle();
         container.BindInterfacesAndSelfTo<AdventureTurnTimerManager>().AsSingle();
         // IfNotBound leaves an existing AsyncTaskProcessor binding in place rather than adding a
         // second one.
         container.BindInterfacesAndSelfTo<AsyncTaskProcessor>().AsSingle().IfNotBound();

         InstallLobbyFacade(container);
         InstallBattleOnlyLobbyFacade(container);

         // AdventureState is created here rather than by the container, so one object can be bound
         // for its interfaces and also passed to both installers below.
         AdventureState adventureState = new AdventureState();
         container.BindInterfacesTo<AdventureState>().FromInstance(adventureState).AsSingle();
         AdventureServerInstaller.Install(container, adventureState, isEditor, _adventureManifest, _battleActionSettings, _longTermBattleOptionSettings, _battleAiDefines);
         BattleServerInstaller.Install(container, adventureState, _battleManifest, _battleActionSettings, _longTermBattleOptionSettings, _battleAiDefines);

         // AsCached keeps one instance for this binding, and NonLazy builds the chat system at
         // startup even if nothing requests it.
         container.BindInterfacesAndSelfTo<ServerChatSystem>().AsCached().NonLazy();
         container.BindInterfacesAndSelfTo<AiChatBot>().AsSingle().NonLazy();
         container.BindInterfacesTo<MapEntityNameGenerator>().AsSingle();
         container.BindInterfacesTo<CommandLogger>().AsSingle().NonLazy();
         container.BindInterfacesAndSelfTo<ClientSyncStateLookup>().AsSingle();

      }

      /// <summary>
      /// Lobby state and facades are singletons built on first request, while the last three
      /// systems are NonLazy and are built at startup.
      /// </summary>
      private static void InstallLobbyFacade(DiContainer container)
      {
         container.BindInterfacesAndSelfTo<LobbyState>().AsSingle();
         container.BindInterfacesAndSelfTo<ServerCommandsLobbyFacade>().AsSingle();
         container.BindInterfacesAndSelfTo<ServerLobbyFacade>().AsSingle();
         container.BindInterfacesAndSelfTo<ServerLobbyCache>().AsSingle();

         container.BindInterfacesAndSelfTo<SyncLobbyStateSystem>().AsSingle().NonLazy();
         container.BindInterfacesAndSelfTo<ServerLobbyConsentManagementSystem>().AsSingle().NonLazy();
         container.BindInterfacesAndSelfTo<ServerLobbySettingsSystem>().AsSingle().NonLazy();
      }

      /// <summary>
      /// Matches InstallLobbyFacade for the battle-only lobby, but without a cache binding and with
      /// one NonLazy sync system.
      /// </summary>
      private static void InstallBattleOnlyLobbyFacade(DiContainer container)
      {
         container.BindInterfacesAndSelfTo<BattleOnlyLobbyState>().AsSingle();
         container.BindInterfacesAndSelfTo<ServerCommandsBattleOnlyLobbyFacade>().AsSingle();
         container.BindInterfacesAndSelfTo<ServerBattleOnlyLobbyFacade>().AsSingle();

         container.BindInterfacesAndSelfTo<SyncBattleOnlyLobbyStateSystem>().AsSingle().NonLazy();
      }
   }
}
