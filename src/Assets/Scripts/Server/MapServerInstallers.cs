/*
 * Two static installers fill a container: the adventure one binds the manifest under the id
 * "Adventure", and the battle one binds it under "Battle" and adds both AI settings objects and
 * the AI defines with no id.
 */
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Maps;
using Zenject;

namespace SongsOfConquest.Server.Adventure
{
   public class AdventureTurnTimerManager
   {
   }

   public static class AdventureServerInstaller
   {
      public static void Install(DiContainer container, AdventureState adventureState, bool isEditor, IMapEntityManifest manifest, AiBattleActionsProvider.Settings battleActionSettings, AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
      {
         // The contract is the parameter's type, IMapEntityManifest, so lookup goes by that
         // interface and the id, which keeps the two sides' manifests apart.
         container.BindInstance(manifest).WithId("Adventure");
      }
   }
}

namespace SongsOfConquest.Server.Battle
{
   public static class BattleServerInstaller
   {
      public static void Install(DiContainer container, AdventureState adventureState, IMapEntityManifest manifest, AiBattleActionsProvider.Settings battleActionSettings, AiLongTermBattleOptionProvider.Settings longTermBattleOptionSettings, BattleAiDefines battleAiDefines)
      {
         container.BindInstance(manifest).WithId("Battle");
         container.BindInstance(battleActionSettings);
         container.BindInstance(longTermBattleOptionSettings);
         container.BindInstance(battleAiDefines);
      }
   }
}
