/*
 * A searchable combo over KeyValuePair<uint, Compuesto> items whose DataContext is a
 * ComboFlujosElementalesDatosVista, which also serves as the item source. Typed text becomes a
 * name-or-synonym filter expression that is handed to that view-model. While the dropdown is open,
 * focusing an item fills PART_Tooltip with a TTComboFactores for that compound. When the closed
 * combo's tooltip opens, one is built for the current value. Whether Metodo is bound decides which
 * method is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using Controles1 = System.Windows.Controls;

namespace ComplementosInterfaz;

public class ComboFlujosElementales : Combos.ComboBusqueda<uint, FlujosElementalesDS.Compuesto>
{
	private bool disposed;

	static ComboFlujosElementales()
	{
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboFlujosElementales), new FrameworkPropertyMetadata(typeof(ComboFlujosElementales)));
	}

	protected override void Dispose(bool disposing)
	{
		if (!disposed)
		{
			if (disposing)
			{
				if (GetTemplateChild("ItemsPresenter") is ItemsPresenter des)
				{
					des.GotFocus -= ComboBusqueda_GotFocus;
				}
			}

			disposed = true;
			base.Dispose(disposing);
		}
	}

	public override void EndInit()
	{
		DataContext = new Combos.ComboFlujosElementalesDatosVista(this);
		// An empty path binds ItemsSource to the DataContext itself, which is the view-model set
		// just above.
		SetBinding(ItemsSourceProperty, "");

		base.EndInit();
	}

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();

		// A non-null placeholder, so that WPF raises ToolTipOpening, where the real content is
		// built.
		ToolTip = "";

		DataTemplate ltemplate = new();
		FrameworkElementFactory tb = new(typeof(TextBlock));
		tb.SetValue(MinWidthProperty, 505.0);
		tb.SetBinding(TextBlock.TextProperty, new Binding("Value.Nombre"));

		ltemplate.VisualTree = tb;
		ItemTemplate = ltemplate;

		((ItemsPresenter)GetTemplateChild("ItemsPresenter")).GotFocus += ComboBusqueda_GotFocus;
	}

	void ComboBusqueda_GotFocus(object sender, RoutedEventArgs e)
	{
		TTComboFactores tt;
		if (GetBindingExpression(MetodoProperty) != null)
		{
			// The focused item's DataContext is its KeyValuePair, so .Value is the compound shown.
			// With Metodo bound, that method's factors are shown and panel 5 is revealed.
			// Otherwise MAXV gives only units, and panel 6 is revealed.
			tt = new TTComboFactores(Metodo, Impacto, ((KeyValuePair<uint, FlujosElementalesDS.Compuesto>)((ComboBoxItem)e.OriginalSource).DataContext).Value);
			((StackPanel)tt.Children[5]).Visibility = System.Windows.Visibility.Visible;
		}
		else
		{
			tt = new TTComboFactores(GEnums.Metodos.MAXV, Impacto, ((KeyValuePair<uint, FlujosElementalesDS.Compuesto>)((ComboBoxItem)e.OriginalSource).DataContext).Value);
			((StackPanel)tt.Children[6]).Visibility = System.Windows.Visibility.Visible;
		}

		((ContentControl)GetTemplateChild("PART_Tooltip")).Content = tt;
	}

	protected override void OnToolTipOpening(ToolTipEventArgs e) // obtiene el valor en la lista con el «id actual»
	{
		if (GetIdActual() == null)
		{
			ToolTip = null;
		}
		else
		{
			TTComboFactores tt;
			if (GetBindingExpression(MetodoProperty) != null)
			{
				tt = new TTComboFactores(Metodo, Impacto, GetValorActual());
				((StackPanel)tt.Children[5]).Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				tt = new TTComboFactores(GEnums.Metodos.MAXV, Impacto, GetValorActual());
				((StackPanel)tt.Children[6]).Visibility = System.Windows.Visibility.Visible;
			}

			ToolTip = tt;
		}

		base.OnToolTipOpening(e);
	}

	protected override string GetNombre(FlujosElementalesDS.Compuesto item)
	{
		return item.Nombre;
	}

	protected override System.Linq.Expressions.Expression<Func<FlujosElementalesDS.Compuesto, bool>> FiltroNombre()
	{
		string txt = txtBox.Text;

		// txt is captured once, so the expression keeps the text that was typed when it was built.
		return x => x.Nombre.Contains(txt, StringComparison.CurrentCultureIgnoreCase) ||
			(x.Sinonimos != null && x.Sinonimos.Contains(txt, StringComparison.CurrentCultureIgnoreCase));
	}

	protected override void AplicarFiltrosInterno(Expression<Func<FlujosElementalesDS.Compuesto, bool>> filtro, string sfiltro)
	{
		((Combos.ComboFlujosElementalesDatosVista)DataContext).Filtrar(null, filtro, sfiltro);
	}

	protected override short GetParaInterno(bool unidad2)
	{
		// Returns -10 when the second unit is asked for but the compound has none; otherwise it
		// returns IdUnidad2 or IdUnidad.
		if (unidad2)
			if (GetValorActual().IdUnidad2 == null)
				return -10;

		return unidad2 ? (short)GetValorActual().IdUnidad2 : GetValorActual().IdUnidad;
	}
}
