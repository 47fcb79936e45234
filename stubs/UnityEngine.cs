// Plain stand-in for the Unity engine, which is not rebuilt; DontDestroyOnLoad does nothing, as there are no scene loads.
namespace UnityEngine
{
   public class Object
   {
      /// <summary>
      /// Gives a blank object, where Unity clones the original.
      /// </summary>
      public static GameObject Instantiate(GameObject original) => new GameObject();

      public static void DontDestroyOnLoad(Object target)
      {
      }
   }

   public class ScriptableObject : Object
   {
   }

   public class Component : Object
   {
   }

   public class Transform : Component
   {
   }

   public class MonoBehaviour : Component
   {
   }

   public class SpriteRenderer : Component
   {
   }

   public class GameObject : Object
   {
      private Transform _transform = new Transform();

      public T GetComponent<T>() where T : Component => _transform as T;
   }

   public class SerializeField : System.Attribute
   {
   }

   public class CreateAssetMenuAttribute : System.Attribute
   {
      public string fileName;
      public string menuName;
   }
}
