/*
 * Registers the game's audio services with the Zenject container: pooled Wwise emitters, bank
 * loading, custom sounds, the sound and music managers, and the audio listener. The loader, music
 * manager and listener controller are NonLazy, so they are built when the container starts, not on
 * first request. Bank and listener configuration reach their consumers through settings objects
 * filled in here. Those bindings are scoped with WhenInjectedInto.
 */
using System.Collections.Generic;

using SongsOfConquest;

using UnityEngine;

using Zenject;

using Fennelia.Sound;

namespace SongsOfConquest.Client.Audio
{
   [CreateAssetMenu(fileName = "AudioProjectInstaller", menuName = "Commanders/Installers/Audio ProjectInstaller")]
   public class AudioProjectInstaller : ScriptableObjectInstaller<AudioProjectInstaller>
   {
      /// <summary>
      /// Handed to SoundBankProjectLoader through a SoundBankSceneLoader.Settings instance built in
      /// InstallBindings.
      /// </summary>
      [SerializeField] private List<SoundBankType> _banksToLoad = new List<SoundBankType>();
      public GameObject AudioListenerPrefab;
      public GameObject WwiseGameObjectPrefab;
      public GameObject EmitterDebugPrefab;
      public SpriteRenderer AudioListenerDebugSpritePrefab;
      [SerializeField] private WwiseSoundBankManifest _manifest;

      public override void InstallBindings()
      {
         // Bind emitters
         Container.BindMemoryPool<WwiseGameObject, WwiseGameObject.Pool>()
                     .WithInitialSize(8)
                     .FromComponentInNewPrefab(WwiseGameObjectPrefab)
                     .WhenInjectedInto<WwiseGameObjectManager>();
         // Eight debug emitters are pre-created from EmitterDebugPrefab, and only SoundManager is
         // given this pool.
         Container.BindMemoryPool<WwiseEventControllerDebugBehaviour, WwiseEventControllerDebugBehaviour.Pool>()
                     .WithInitialSize(8)
                     .FromComponentInNewPrefab(EmitterDebugPrefab)
                     .WhenInjectedInto<SoundManager>();

         Container.BindInterfacesAndSelfTo<WwiseGameObjectManager>().AsSingle();

         // Bind Wwise management
         Container.Bind<IWwiseSoundBankManifest>().FromInstance(_manifest).AsSingle();
         Container.BindInterfacesAndSelfTo<WwiseSoundBankLoader>().AsSingle();

         // Bind custom sound management
         Container.BindInterfacesTo<CustomSoundProvider>().AsSingle();

         // Bind high level sound management
         Container.BindInterfacesAndSelfTo<SoundManager>().AsSingle();
         Container.BindInterfacesTo<MusicManager>().AsSingle().NonLazy(); // instantiate so it can subscribe to scenes loading

         // Load sound banks
         SoundBankSceneLoader.Settings soundBankSettings = new SoundBankSceneLoader.Settings();
         soundBankSettings.BanksToLoad = _banksToLoad;
         Container.Bind<SoundBankSceneLoader.Settings>().FromInstance(soundBankSettings).AsSingle().WhenInjectedInto<SoundBankProjectLoader>();
         // Bound as IDisposable so Zenject's disposal handling can call Dispose when the context
         // is torn down.
         Container.Bind<System.IDisposable, SoundBankProjectLoader>().To<SoundBankProjectLoader>().AsSingle().NonLazy();

         // Create listener
         GameObject listenerGO = Instantiate(AudioListenerPrefab);
         // The listener is instantiated directly during installation, not by the container, and
         // DontDestroyOnLoad keeps it alive across scene loads.
         DontDestroyOnLoad(listenerGO);
         Transform listenerTransform = listenerGO.GetComponent<Transform>();
         AudioListenerController.Settings listenerSettings = new AudioListenerController.Settings()
         { ListenerTransform = listenerTransform, DebugSpritePrefab = AudioListenerDebugSpritePrefab };
         // Only AudioListenerController receives this settings object, with the transform of the
         // listener created above and the debug sprite prefab.
         Container.Bind<AudioListenerController.Settings>().FromInstance(listenerSettings).AsSingle().WhenInjectedInto<AudioListenerController>();
         Container.BindInterfacesAndSelfTo<AudioListenerController>().AsSingle().NonLazy();
      }
   }
}
