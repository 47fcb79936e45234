/*
 * Xunit tests of the startup helpers. Audio startup must load the named banks in order and wire
 * its services. Server startup must keep a task processor bound beforehand and give each side its
 * own manifest.
 */
using System;
using Fennelia.Sound;
using Fennelia.Utilities;
using SongsOfConquest.Client.Audio;
using SongsOfConquest.Common.Gamestate;
using SongsOfConquest.Common.Maps;
using Xunit;
using Zenject;

public class InstallerTests
{
   [Fact]
   public void AudioInstallerBindsServicesAndLoadsBanks()
   {
      DiContainer container = Example.StartAudio(new[] { "Music", "Ambience" });
      WwiseSoundBankLoader loader = container.Resolve<WwiseSoundBankLoader>();
      Assert.Equal(new[] { SoundBankType.Music, SoundBankType.Ambience }, loader.LoadedBanks);
      Assert.IsType<WwiseSoundBankManifest>(container.Resolve<IWwiseSoundBankManifest>());
      container.Resolve<SoundManager>();
      container.Resolve<WwiseGameObjectManager>();
      // The resolved IDisposable must unload from the same loader instance resolved above, so that
      // loader has to be shared rather than built on each request.
      container.Resolve<IDisposable>().Dispose();
      Assert.Empty(loader.LoadedBanks);
   }

   [Fact]
   public void ServerInstallerKeepsBoundProcessorAndBindsEachSidesManifest()
   {
      DiContainer container = new DiContainer();
      AsyncTaskProcessor processor = new AsyncTaskProcessor();
      container.BindInstance(processor);
      Example.StartServer(container);
      Assert.Same(processor, container.Resolve<AsyncTaskProcessor>());
      Assert.NotSame(container.ResolveId<IMapEntityManifest>("Adventure"), container.ResolveId<IMapEntityManifest>("Battle"));
      container.Resolve<IAdventureState>();
   }
}
