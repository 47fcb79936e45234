/*
 * Boots the audio and server containers from a console entry point. StartAudio fills the audio
 * installer's private bank list and manifest by reflection, installs its bindings, then resolves
 * the non-lazy roots. StartServer installs the server into the container it is given and resolves
 * roots the same way. Main prints the banks the audio loader reports, then starts a server.
 */
using System;
using System.Linq;
using System.Reflection;
using Fennelia.Sound;
using SongsOfConquest.Client.Audio;
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Maps;
using SongsOfConquest.Server;
using UnityEngine;
using Zenject;

public static class Example
{
   public static DiContainer StartAudio(string[] banks)
   {
      AudioProjectInstaller installer = new AudioProjectInstaller { Container = new DiContainer(), AudioListenerPrefab = new GameObject() };
      // Each name must match a SoundBankType exactly, so "Music" gives SoundBankType.Music, and
      // any other string makes Enum.Parse throw.
      Load(installer, "_banksToLoad", banks.Select(Enum.Parse<SoundBankType>).ToList());
      Load(installer, "_manifest", new WwiseSoundBankManifest());
      installer.InstallBindings();
      installer.Container.ResolveRoots();
      return installer.Container;
   }

   public static DiContainer StartServer(DiContainer container)
   {
      new ServerInstaller(new MapEntityManifest(), new MapEntityManifest(), new AiBattleActionsProvider.Settings(), new AiLongTermBattleOptionProvider.Settings(), new BattleAiDefines()).Install(container, false);
      container.ResolveRoots();
      return container;
   }

   public static void Main(string[] args)
   {
      Console.WriteLine("Sound banks loaded: " + string.Join(", ", StartAudio(args).Resolve<WwiseSoundBankLoader>().LoadedBanks));
      StartServer(new DiContainer());
      Console.WriteLine("Server started");
   }

   // Sets a serialized private field, as Unity does from the asset.
   private static void Load(object installer, string field, object value) =>
      installer.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(installer, value);
}
