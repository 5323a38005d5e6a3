/*
 * Searches Ecoinvent datasets in a combo box, matching the typed text against each dataset's name
 * or synonyms. EndInit puts a ComboFuenteEcoinventVista in DataContext, and AplicarFiltrosInterno
 * casts DataContext to that type, so filtering only works after EndInit. The public
 * SetFiltroAdicional stores a version and model pair that is handed to the view with every later
 * filter. The base overload without a version is hidden here, and any call to it is a compile
 * error.
 */
using DataSetsBase.Ecoinvent;
using Globales;
using System;
using System.Linq.Expressions;
using System.Windows;

namespace ComplementosInterfaz
{
    public abstract class ComboFuenteEcoinvent : Combos.ComboFuente<ulong, Ecoinvent>
    {
        /// <summary>
        /// Null until SetFiltroAdicional sets it, and passed unchanged to the view's Filtrar on
        /// every filter.
        /// </summary>
        private (uint, DataSetsBase.Ecoinvent.TipoModelo)? filtroVersion;

        public override void EndInit()
        {
            base.EndInit();

            DataContext = new Combos.ComboFuenteEcoinventVista();
        }

        static ComboFuenteEcoinvent()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboFuenteEcoinvent), new FrameworkPropertyMetadata(typeof(ComboFuenteEcoinvent)));
        }

        [Obsolete("No se puede usar en Ecoinvent", true)]
        public new void SetFiltroAdicional(Expression<Func<Ecoinvent, bool>> filtro, string sfiltro, bool dropdown) { }

        public void SetFiltroAdicional(uint version, DataSetsBase.Ecoinvent.TipoModelo modelo, Expression<Func<Ecoinvent, bool>> filtro, string sfiltro, bool dropdown)
        {
            filtroVersion = (version, modelo);
            // Appending the pair makes the filter text differ for each version and model: sfiltro
            // "a" with version 3 gives "a$fvm-3", then the model's text, then "$".
            base.SetFiltroAdicional(filtro, $"{sfiltro}$fvm-{version}{modelo}$", dropdown);
        }

        protected override string GetNombre(Ecoinvent item)
        {
            return item.Nombre;
        }

        protected override Expression<Func<Ecoinvent, bool>> FiltroNombre()
        {
            string txt = txtBox.Text;
            // The text is read when the expression is built, so later typing only takes effect
            // through a new call.
            return x => x.Nombre.Contiene(txt) || x.Synonyms.Contiene(txt);
        }

        protected override void AplicarFiltrosInterno(Expression<Func<Ecoinvent, bool>> filtro, string sfiltro)
        {
            ((Combos.ComboFuenteEcoinventVista)DataContext).Filtrar(filtroVersion, filtro, sfiltro);
        }

        protected override short GetParaInterno(bool unidad2)
        {
            // Asking for the second unit when the current dataset has none returns -10. Every path
            // casts GetValorActual to Ecoinvent, so a current value is required.
            if (unidad2)
            {
                if (((Ecoinvent)GetValorActual()).IdUnidadPara2 == null)
                {
                    return -10;
                }
            }
            if (!unidad2)
            {
                return ((Ecoinvent)GetValorActual()).IdUnidadPara;
            }
            return ((Ecoinvent)GetValorActual()).IdUnidadPara2.Value;
        }
    }
}
