/*
 * An abstract searchable combo of FuenteBase sources whose DataContext is a
 * ComboFuenteDatasetVista built for Seccion and subscribed to through its EvRefrescar event.
 * Filters combine a name expression, an optional category and an optional exclusion of
 * HuellaCarbono sources. They are encoded into a filter string that is passed along with the
 * expression. Refresh events save the selection before the data changes, then restore it and
 * reapply the filters afterwards. CambiarSeccion swaps the view-model for one built for another
 * section.
 */
using DataSetsBase.Fuentes_Comunes;
using Globales;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz;

public abstract class ComboFuenteDataset : Combos.ComboFuente<uint, FuenteBase>
{
	private string filtroCategoria;

	private bool disposed;

	public GEnums.TipoSeccion Seccion { get; set; }

	public bool SinHuellaCarbono { get; set; } = false;

	protected override void Dispose(bool disposing)
	{
		if (!disposed)
		{
			if (disposing)
			{
				if (DataContext != null)
					((Combos.ComboFuenteDatasetVista)DataContext).EvRefrescar -= Refrescar;
			}

			disposed = true;
			base.Dispose(disposing);
		}
	}

  public override void EndInit()
  {
		base.EndInit();
		// Seccion must already be set at this point, since the view-model is built for it once;
		// later changes go through CambiarSeccion.
		DataContext = new Combos.ComboFuenteDatasetVista(Seccion, this);
		((Combos.ComboFuenteDatasetVista)DataContext).EvRefrescar += Refrescar;
  }

    static ComboFuenteDataset()
	{
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboFuenteDataset), new FrameworkPropertyMetadata(typeof(ComboFuenteDataset)));
	}

	public void CambiarSeccion(GEnums.TipoSeccion seccion)
	{
		Seccion = seccion;

		if (DataContext is IDisposable ds)
		{
			((Combos.ComboFuenteDatasetVista)DataContext).EvRefrescar -= Refrescar;
			ds?.Dispose();
		}
		
		DataContext = null;
		// The old view-model is unhooked and disposed before this replacement. The template is
		// then reapplied and the filters reset, so the new view-model starts unfiltered.
		DataContext = new Combos.ComboFuenteDatasetVista(Seccion, this);
		((Combos.ComboFuenteDatasetVista)DataContext).EvRefrescar += Refrescar;
		OnApplyTemplate();

		ResetFiltros();
	}

	void Refrescar(object sender, byte tipoRefresco)
	{
		if (tipoRefresco == 0)
		{
			// Type 0 arrives before the data changes: the current id and value are stored on the
			// control's dispatcher thread so they can be restored later.
			Dispatcher.Invoke(() => estadoAntiguo.Seleccionado = (GetIdActual(), GetValorActual()));
			return;
		}

		// Any other type restores the saved selection by its index in the refreshed view-model,
		// then reapplies the current filter and category. Type 1 appends "$\0$", so the filter
		// string differs from the current one.
		if (estadoAntiguo.Seleccionado.Item1 != null)
			SetIdxSeleccionado(((Combos.ComboFuenteDatasetVista)DataContext).IndexOf(new KeyValuePair<uint, FuenteBase>(estadoAntiguo.Seleccionado.Item1.Value, estadoAntiguo.Seleccionado.Item2)));

		SetFiltroAdicional(GetFiltroAdicional().Item1, GetFiltroAdicional().Item2 + (tipoRefresco == 1 ? "$\0$" : null), filtroCategoria, false);
	}

	public override void ResetFiltros()
	{
		filtroCategoria = null;
		base.ResetFiltros();
	}

	/// <summary>
	/// Hides the base three-argument overload with a compile error, so callers using this type must
	/// pass a category.
	/// </summary>
	[Obsolete("No se puede usar en Dataset", true)]
	public new void SetFiltroAdicional(Expression<Func<FuenteBase, bool>> filtro, string sfiltro, bool dropdown)
	{
	}

	public void SetFiltroAdicional(Expression<Func<FuenteBase, bool>> filtro, string sfiltro, string filtroCategoria, bool dropdown)
	{
		this.filtroCategoria = filtroCategoria;

		// For example, sfiltro "abc" and category "7" give "abc$fc-7$". With both null, the
		// concatenation is empty and becomes null.
		string sf = sfiltro + (filtroCategoria != null ? ("$fc-" + filtroCategoria + "$") : null);
		if (sf.Length == 0)
			sf = null;

		base.SetFiltroAdicional(filtro, sf, dropdown);
	}

	protected override void AplicarFiltrosInterno(Expression<Func<FuenteBase, bool>> filtro, string sfiltro)
	{
		var nf = filtro;
		// ANDs in a rule excluding HuellaCarbono sources. PrepararExpression rebinds that
		// rule's parameter to the filter's, so both bodies share one lambda parameter. "$hc-$"
		// records the extra rule in the string.
		if (SinHuellaCarbono)
		{
			Expression<Func<FuenteBase, bool>> nnf = x => x.Tipo != GEnums.TipoFuente.HuellaCarbono;
			System.Linq.Expressions.Expression nnb = new Globales.PrepararExpression(nnf.Parameters[0], nf.Parameters[0]).Visit(nnf.Body);

			nf = System.Linq.Expressions.Expression.Lambda<Func<FuenteBase, bool>>(System.Linq.Expressions.Expression.AndAlso(nf.Body, nnb), nf.Parameters);
      sfiltro += "$hc-$";
    }

  	((Combos.ComboFuenteDatasetVista)DataContext).Filtrar(filtroCategoria, nf, sfiltro);
  }

  protected override string GetNombre(FuenteBase item)
	{
		return item.Nombre;
	}

	protected override System.Linq.Expressions.Expression<Func<FuenteBase, bool>> FiltroNombre()
	{
		string txt = txtBox.Text;

		return x => x.Nombre.Contiene(txt);
	}

	protected override short GetParaInterno(bool unidad2)
	{
		if (unidad2)
			if (GetValorActual().IdUnidadPara2 == null)
				return -10;

		return unidad2 ? (short)GetValorActual().IdUnidadPara2 : GetValorActual().IdUnidadPara;
	}
}
