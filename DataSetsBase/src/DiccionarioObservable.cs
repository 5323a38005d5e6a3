using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace DataSetsBase;

/// <summary>
/// Diccionario que implementa INotifyCollectionChanged e INotifyPropertyChanged.
/// </summary>
public class DiccionarioObservable<TKey, TValue> : ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>, IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged where TKey : notnull
{
	/// <summary>
	/// Set replaces this reference, so the instance is shared with the caller's dictionary rather
	/// than copied.
	/// </summary>
	protected Dictionary<TKey, TValue> dict = new();
	private int _blockReentrancyCount = 0;	//usado para "bloquear" que se ejecuten dos eventos a la vez.

	/// <summary>
	/// Método interno que será llamado cuando existan cambios, este método llamara a CollectionChanged.
	/// </summary>
	private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
	{
		NotifyCollectionChangedEventHandler? collectionChanged = CollectionChanged;
		if (collectionChanged != null)
		{
			// Raised while handlers run so CheckReentrancy can detect a change made from inside a
			// handler.
			_blockReentrancyCount++;
			try
			{
				collectionChanged!(this, e);
			}
			finally
			{
				_blockReentrancyCount--;
			}
		}
	}

	/// <summary>
	/// Método para gestionar que no interfieran varios eventos.
	/// </summary>
	private void CheckReentrancy()
	{
		// A change during notification is only refused when more than one handler is attached,
		// since later handlers would otherwise see stale event args.
		if (_blockReentrancyCount > 0)
		{
			// we can allow changes if there's only one listener - the problem
			// only arises if reentrant changes make the original event args
			// invalid for later listeners.  This keeps existing code working
			// (e.g. Selector.SelectedItems).
			if (CollectionChanged?.GetInvocationList().Length > 1)
			{
				throw new InvalidOperationException("ObservableCollectionReentrancyNotAllowed");
			}
		}
	}

	/// <summary>
	/// Evento que se activara cuando se añada, borre o modifique algún valor del diccionario, independientemente de si es un diccionario hijo.
	/// </summary>
	public event NotifyCollectionChangedEventHandler? CollectionChanged;
	/// <summary>
	/// Evento que se activara cuando se añada, borre o modifique algún valor.
	/// </summary>
	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>
	/// Para no actualizar los eventos en caso de que solo se actualice los datos de un diccionario hijo al cargar un diccionario.
	/// </summary>
	public bool PausaNotificacionesHijo { private get; set; } = false;

	/// <summary>
	/// Función para establecer los eventos que llamarán en el padre cuando se modifique el hijo
	/// </summary>
	/// <param name="dicHijo"></param>
	internal void AsociarDiccionario<T1, T2>(DiccionarioObservable<T1, T2> dicHijo) where T1 : notnull
	{
		// Only subscribes while pausing is off; a child associated while paused never forwards its
		// changes, even after pausing ends.
		if (!PausaNotificacionesHijo)
		{
			//cuando se produzca un cambio en el hijo, llamar un evento en el padre.
			dicHijo.CollectionChanged += (sender, e) =>
			{
				// Any change in the child is reported upward as a Reset, because the child's own
				// indices mean nothing in the parent.
				OnCollectionChanged(EventArgsCache.ResetCollectionChanged);
			};
		}
	}

	/// <summary>
	/// Metodo para reemplazar el diccionario interno por el indicado y notificar el cambio.
	/// </summary>
	/// <param name="ndict"></param>
	public void Set(Dictionary<TKey, TValue> ndict)
	{
		dict = null!;
		dict = ndict;
		OnCollectionChanged(EventArgsCache.ResetCollectionChanged);	//Se activa el evento de cambio colectivo.
	}

	/// <summary>
	/// Metodo para reemplazar el diccionario interno por el del diccionario indicado y notificar el cambio.
	/// </summary>
	/// <param name="ndict"></param>
	public void Set(DiccionarioObservable<TKey, TValue> ndict)
	{
		dict = null!;
		// Both wrappers then share one inner dictionary, so later edits through either are seen by
		// both but only notify the one edited.
		dict = ndict.dict;
		OnCollectionChanged(EventArgsCache.ResetCollectionChanged);	//Se activa el evento de cambio colectivo.
	}

	/// <summary>
	/// Metodo para comprobar si existe un id en el diccionario.
	/// </summary>
	/// <param name="key"></param>
	public bool ExisteId(TKey key)
	{
		return dict.ContainsKey(key);
	}

	/// <summary>
	/// Añade un valor al diccionario y notifica el cambio.
	/// </summary>
	/// <param name="key"></param>
	/// <param name="value"></param>
	public void Añadir(TKey key, TValue value)
	{
		// Checked before Add so a refused reentrant change leaves the dictionary untouched.
		CheckReentrancy();

		// Throws on a duplicate key before any event is raised.
		dict.Add(key, value);

		//se mira cual es el índice del elemento añadido
		int idx = -1;
		// The index is the position in the dictionary's enumeration order; Break stops later
		// iterations, and idx stays -1 if no match is seen.
		Parallel.ForEach(dict!, (k, estado, i) =>
		{
			if (k.Key.Equals(key))
			{
				idx = (int)i;
				estado.Break();
			}
		});

		// Count and the indexer are reported before the collection event, matching the order used
		// by observable collections.
		PropertyChanged?.Invoke(this, EventArgsCache.CountPropertyChanged);
		PropertyChanged?.Invoke(this, EventArgsCache.IndexerPropertyChanged);
		OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value), idx));
	}

	/// <summary>
	/// Borrar dato de la colección
	/// </summary>
	/// <param name="key"></param>
	public bool Borrar(TKey key)
	{
		if (dict.TryGetValue(key, out var value))
		{
			CheckReentrancy();

			//se mira cual es el índice del elemento borrado
			int idx = -1;
			// Index is found before Remove, because the key is no longer enumerable afterwards.
			Parallel.ForEach(dict.Keys, (k, estado, i) =>
			{
				if (k.Equals(key))
				{
					idx = (int)i;
					estado.Break();
				}
			});

			dict.Remove(key);

			PropertyChanged?.Invoke(this, EventArgsCache.CountPropertyChanged);
			PropertyChanged?.Invoke(this, EventArgsCache.IndexerPropertyChanged);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, value), idx));
			return true;
		}

		return false;
	}
		
	/// <summary>
	/// Intenta obtener el valor asociado a la clave.
	/// </summary>
	/// <param name="key"></param>
	/// <param name="valor"></param>
	public bool TryCogerValor(TKey key, out TValue valor)
	{
		return dict.TryGetValue(key, out valor);
	}

	/// <summary>
	/// Obtiene o pone un valor en el diccionario.
	/// </summary>
	/// <param name="key"></param>
	public TValue this[TKey key]
	{
		get => dict[key];
		// Setting a missing key adds it and is reported as Add; an existing key is reported as Replace.
		set
		{
			if (!dict.ContainsKey(key))
			{
				Añadir(key, value);
				return;
			}

			CheckReentrancy();

			//se mira cual es el índice del elemento cambiado
			int idx = -1;
			KeyValuePair<TKey, TValue> antiguo = new();
			Parallel.ForEach(dict!, (k, estado, i) =>
			{
				if (k.Key.Equals(key))
				{
					idx = (int)i;
					antiguo = k;
					estado.Break();
				}
			});

			dict[key] = value;

			PropertyChanged?.Invoke(this, EventArgsCache.IndexerPropertyChanged);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new KeyValuePair<TKey, TValue>(key, value), antiguo, idx));
		}
	}

	/// <summary>
	/// Elimina todos los elementos de la colección
	/// </summary>
	public void Limpiar()
	{
		// Listeners are told the collection was emptied through a Reset.
		CheckReentrancy();
		dict.Clear();
		PropertyChanged?.Invoke(this, EventArgsCache.CountPropertyChanged);
		PropertyChanged?.Invoke(this, EventArgsCache.IndexerPropertyChanged);
		OnCollectionChanged(EventArgsCache.ResetCollectionChanged);
	}

	/// <summary>
	/// ICollection<KeyValuePair<TKey, TValue>>.Count
	/// </summary>
	int ICollection<KeyValuePair<TKey, TValue>>.Count => dict.Count;

	/// <summary>
	/// Devuelve el enumerador que recorre todos los elementos del diccionario
	/// </summary>
	public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
	{
		return dict.GetEnumerator();
	}

	/// <summary>
	/// IEnumerable.GetEnumerator()
	/// </summary>
	IEnumerator IEnumerable.GetEnumerator()
	{
		return dict.GetEnumerator();
	}

	/// <summary>
	/// Indica que la colección no es de solo lectura.
	/// </summary>
	bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => false;

	/// <summary>
	/// The error flag blocks compile-time calls through the interface; the body only runs via
	/// reflection or existing compiled callers.
	/// </summary>
	[Obsolete("No usar", true)]
	void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
	{
		Añadir(item.Key, item.Value);
	}
		
	[Obsolete("No usar", true)]
	void ICollection<KeyValuePair<TKey, TValue>>.Clear()
	{
		Limpiar();
	}

	[Obsolete("No usar", true)]
	bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
	{
		return ExisteId(item.Key);
	}

	[Obsolete("No usar", true)]
	void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
	{
		int i = 0;
		foreach (KeyValuePair<TKey, TValue> d in dict)
		{
			// No bounds check: an array shorter than arrayIndex plus Count throws
			// IndexOutOfRangeException partway through the copy.
			array[arrayIndex + i] = new KeyValuePair<TKey, TValue>(d.Key, d.Value);
			i++;
		}
	}

	[Obsolete("No usar", true)]
	bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
	{
		return Borrar(item.Key);
	}

	/// <summary>
	/// Shared immutable event args avoid allocating the same arguments on every change.
	/// </summary>
	private static class EventArgsCache
	{
		internal static readonly PropertyChangedEventArgs CountPropertyChanged = new PropertyChangedEventArgs("Count");
		internal static readonly PropertyChangedEventArgs IndexerPropertyChanged = new PropertyChangedEventArgs("Item[]");
		internal static readonly NotifyCollectionChangedEventArgs ResetCollectionChanged = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);

	}
}
