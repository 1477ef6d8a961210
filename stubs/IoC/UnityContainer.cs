// Stand-in for the IoC container library: one lazy singleton per binding and container, property
// injection of [Inject] properties (inherited ones too), then IInitialize.OnInject().
using System;
using System.Collections.Generic;
using System.Reflection;

namespace IoC
{
	[AttributeUsage(AttributeTargets.Property)]
	public class InjectAttribute : Attribute { }

	public interface IInitialize
	{
		void OnInject();
	}

	public interface IMonoBehaviourFactory { }

	public interface IBinder<TContract>
	{
		void AsSingle();
		void AsSingle<TImpl>() where TImpl : TContract, new();
	}

	public interface IContainer
	{
		IBinder<TContract> Bind<TContract>();
		TContract Build<TContract>();
		void Inject(object instance);
	}

	public class UnityContainer : IContainer
	{
		readonly Dictionary<Type, Type> bindings = new Dictionary<Type, Type>();
		readonly Dictionary<Type, object> singletons = new Dictionary<Type, object>();

		class Binder<TContract> : IBinder<TContract>
		{
			public UnityContainer container;
			public void AsSingle() { container.bindings[typeof(TContract)] = typeof(TContract); }
			public void AsSingle<TImpl>() where TImpl : TContract, new() { container.bindings[typeof(TContract)] = typeof(TImpl); }
		}

		public IBinder<TContract> Bind<TContract>() { return new Binder<TContract> { container = this }; }

		/// <summary>The contract's single instance, made and injected on first use; null when unbound.</summary>
		public TContract Build<TContract>() { return (TContract)Get(typeof(TContract)); }

		object Get(Type contract)
		{
			if (contract == typeof(IContainer)) return this;
			object instance;
			if (singletons.TryGetValue(contract, out instance)) return instance;
			Type implementation;
			if (!bindings.TryGetValue(contract, out implementation)) return null;
			instance = Activator.CreateInstance(implementation);
			singletons[contract] = instance;
			Inject(instance);
			return instance;
		}

		/// <summary>Fills every [Inject] property of the instance, then calls its OnInject.</summary>
		public void Inject(object instance)
		{
			for (Type t = instance.GetType(); t != null; t = t.BaseType)
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (p.IsDefined(typeof(InjectAttribute), true) && p.GetSetMethod(true) != null) {
						object value = Get(p.PropertyType);
						if (value != null) p.SetValue(instance, value);
					}
			IInitialize initialize = instance as IInitialize;
			if (initialize != null) initialize.OnInject();
		}
	}
}
