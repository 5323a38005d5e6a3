/*
 * Adds sorting to the Ecoinvent grid view. Ordenar turns a binding path into a property-access
 * lambda and calls the generic CargarIdsEcoinvent through reflection, because the property type is
 * only known at run time. The load runs on a worker thread with the last filter, and FinFiltro
 * then runs on the UI context.
 */
namespace Ecoinvent;

using ComplementosInterfaz.Combos;
using Globales;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;


internal class DatagridEcoinventVista : ComboFuenteEcoinventVista
{
	protected const int FILASVISIBLES = 20;

	/// <summary>
	/// Runs on a worker thread and releases the idsLock taken by Ordenar even when the load throws,
	/// so later loads are not blocked.
	/// </summary>
	private void CargarIdsEcoinvent<TOrden>(uint version, Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> filtros, Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, TOrden>> orden, bool descendente)
	{
		try
		{
			this.idsEcoinvent = Globales.Fuentes.GCFuentes.Ecoinvent.FiltrarYOrdenarPor(version, filtros, orden, descendente);
		}
		finally
		{
			this.idsLock.Release();
		}
	}

	public void Ordenar(string path, ListSortDirection? direccion)
	{
		direccion ??= ListSortDirection.Ascending;

		// The first path segment is skipped because rows are key/value pairs: "Value.Nombre" sorts
		// by x => x.Nombre, and a third segment reaches one nested property.
		string[] props = path.Split(".");
		Type t = typeof(DataSetsBase.Ecoinvent.Ecoinvent).GetProperty(props[1])!.PropertyType;
		ParameterExpression pSet = Expression.Parameter(typeof(DataSetsBase.Ecoinvent.Ecoinvent));
		MemberExpression pSortBy = Expression.Property(pSet, props[1]);
		if (props.Length == 3)
		{
			t = t.GetProperty(props[2])!.PropertyType;
			pSortBy = Expression.Property(pSortBy, props[2]);
		}

		MethodInfo CargarIds = GetType().GetMethod("CargarIdsEcoinvent", BindingFlags.Instance | BindingFlags.NonPublic)
		.MakeGenericMethod([t]);

		// timerLock is held only while the load starts; idsLock stays taken until
		// CargarIdsEcoinvent finishes.
		this.timerLock.Wait();
		this.idsLock.Wait();
		Task.Run(() => CargarIds.Invoke(this, [
			filtroAntiguo.Item1,
			filtroAntiguo.Item2,
			Expression.Lambda(pSortBy, pSet),
			direccion != ListSortDirection.Ascending])).ContinueWith((r) =>
		{
			FinFiltro();
		}, TaskScheduler.FromCurrentSynchronizationContext());

		this.timerLock.Release();
	}
}
