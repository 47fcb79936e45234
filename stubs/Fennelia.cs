// Stand-in for Fennelia, the maker's own library, which no registry serves; the Wwise sound engine behind it is not rebuilt: LoadedBanks stands in for its banks.
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Fennelia.Sound
{
   public enum SoundBankType
   {
      Init,
      Music,
      Ambience
   }

   public interface IWwiseSoundBankManifest
   {
   }

   public class WwiseSoundBankManifest : ScriptableObject, IWwiseSoundBankManifest
   {
   }

   public class WwiseGameObject : MonoBehaviour
   {
      public class Pool : MemoryPool<WwiseGameObject>
      {
      }
   }

   public class WwiseEventControllerDebugBehaviour : MonoBehaviour
   {
      public class Pool : MemoryPool<WwiseEventControllerDebugBehaviour>
      {
      }
   }

   public class WwiseGameObjectManager
   {
      public WwiseGameObjectManager(WwiseGameObject.Pool pool)
      {
      }
   }

   public class WwiseSoundBankLoader
   {
      public List<SoundBankType> LoadedBanks = new List<SoundBankType>();

      public void LoadBank(SoundBankType bank) => LoadedBanks.Add(bank);

      public void UnloadBank(SoundBankType bank) => LoadedBanks.Remove(bank);
   }
}

namespace Fennelia.Networking
{
   public interface IServerContextInstaller
   {
      void Install(DiContainer container, bool isEditor);
   }
}

namespace Fennelia.Utilities
{
   public class AsyncTaskProcessor
   {
   }
}
