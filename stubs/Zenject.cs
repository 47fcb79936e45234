// Small working replacement for Zenject's container: only the calls the code makes. MemoryPool is plain; its pools are not filled.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenject
{
   public class DiContainer
   {
      internal List<Binder> Binders = new List<Binder>();

      public Binder Bind<T>() => Add(typeof(T), typeof(T));

      public Binder Bind<T1, T2>() => Add(typeof(T2), typeof(T1), typeof(T2));

      public Binder BindInstance<T>(T instance) => Bind<T>().FromInstance(instance);

      public Binder BindInterfacesTo<T>() => Add(typeof(T), typeof(T).GetInterfaces());

      public Binder BindInterfacesAndSelfTo<T>() => Add(typeof(T), typeof(T).GetInterfaces().Append(typeof(T)).ToArray());

      /// <summary>
      /// This stub binds only the pool type; Zenject's BindMemoryPool also sets up how TItem items
      /// are created for the pool.
      /// </summary>
      public Binder BindMemoryPool<TItem, TPool>() => Bind<TPool>();

      public T Resolve<T>() => ResolveId<T>(null);

      public T ResolveId<T>(object id) => (T)Resolve(typeof(T), id, null);

      public void ResolveRoots() => Binders.Where(b => b.IsNonLazy).ToList().ForEach(b => b.GetInstance());

      internal object Instantiate(Type type)
      {
         var constructor = type.GetConstructors().Single();
         return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType, null, type)).ToArray());
      }

      private object Resolve(Type contract, object id, Type injectedInto) =>
         Binders.Single(b => b.Contracts.Contains(contract) && Equals(b.Id, id) && (b.InjectedInto ?? injectedInto) == injectedInto).GetInstance();

      private Binder Add(Type concrete, params Type[] contracts)
      {
         Binder binder = new Binder { Container = this, Concrete = concrete, Contracts = contracts };
         Binders.Add(binder);
         return binder;
      }
   }

   public class Binder
   {
      private object _instance;
      private bool _single;
      internal DiContainer Container;
      internal Type Concrete;
      internal Type[] Contracts;
      internal object Id;
      internal Type InjectedInto;
      internal bool IsNonLazy;

      public Binder To<T>()
      {
         Concrete = typeof(T);
         return this;
      }

      public Binder FromInstance(object instance)
      {
         _instance = instance;
         return this;
      }

      public Binder AsSingle()
      {
         _single = true;
         return this;
      }

      public Binder AsCached() => AsSingle();

      public Binder WithId(object id)
      {
         Id = id;
         return this;
      }

      public Binder WhenInjectedInto<T>()
      {
         InjectedInto = typeof(T);
         return this;
      }

      /// <summary>
      /// The size is ignored here, while in Zenject it sets how many items the pool creates up
      /// front.
      /// </summary>
      public Binder WithInitialSize(int size) => this;

      /// <summary>
      /// The prefab is ignored here, so the concrete type is built by its constructor; Zenject
      /// instead instantiates the prefab and takes the component from it.
      /// </summary>
      public Binder FromComponentInNewPrefab(object prefab) => this;

      public Binder NonLazy()
      {
         IsNonLazy = true;
         return this;
      }

      public Binder IfNotBound()
      {
         if (Container.Binders.Any(b => b != this && b.Contracts.Intersect(Contracts).Any()))
         {
            Container.Binders.Remove(this);
         }
         return this;
      }

      internal object GetInstance()
      {
         object instance = _instance ?? Container.Instantiate(Concrete);
         if (_single)
         {
            _instance = instance;
         }
         return instance;
      }
   }

   public class MemoryPool<TValue>
   {
   }

   public abstract class ScriptableObjectInstaller<TDerived> : UnityEngine.ScriptableObject
   {
      public DiContainer Container { get; set; }

      public abstract void InstallBindings();
   }
}
