/*
 * Holds audio-side services that a container resolves. The bank scene loader loads every bank
 * named in its settings when it is constructed and unloads the same list on Dispose, so those
 * banks stay loaded for its lifetime. The project loader inherits that unchanged, and the other
 * classes only keep what they are given or hold nothing.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Fennelia.Sound;

namespace SongsOfConquest.Client.Audio
{
   public class SoundManager
   {
      private WwiseEventControllerDebugBehaviour.Pool _debugPool;

      public SoundManager(WwiseEventControllerDebugBehaviour.Pool debugPool) => _debugPool = debugPool;
   }

   public interface IMusicManager
   {
   }

   public class MusicManager : IMusicManager
   {
   }

   public interface ICustomSoundProvider
   {
   }

   public class CustomSoundProvider : ICustomSoundProvider
   {
   }

   public class SoundBankSceneLoader : IDisposable
   {
      private Settings _settings;
      private WwiseSoundBankLoader _loader;

      public SoundBankSceneLoader(Settings settings, WwiseSoundBankLoader loader)
      {
         _settings = settings;
         _loader = loader;
         settings.BanksToLoad.ForEach(loader.LoadBank);
      }

      /// <summary>
      /// Reads the settings list again here, so banks added to or removed from it after
      /// construction change what gets unloaded.
      /// </summary>
      public void Dispose() => _settings.BanksToLoad.ForEach(_loader.UnloadBank);

      public class Settings
      {
         public List<SoundBankType> BanksToLoad;
      }
   }

   public class SoundBankProjectLoader : SoundBankSceneLoader
   {
      public SoundBankProjectLoader(Settings settings, WwiseSoundBankLoader loader) : base(settings, loader)
      {
      }
   }

   public class AudioListenerController
   {
      private Settings _settings;

      public AudioListenerController(Settings settings) => _settings = settings;

      public class Settings
      {
         public Transform ListenerTransform;
         public SpriteRenderer DebugSpritePrefab;
      }
   }
}
