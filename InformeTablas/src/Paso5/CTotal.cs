/*
 * Totals the impacts of all selected, non-aggregated elements into one CResultado, adding them
 * method by method. It then writes one grid row per enabled impact, sorts the rows by Metodologia
 * and binds them to dgSeleccion. Unlike the section breakdown, rows start selected and carry no
 * Nombre.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using GEnums;
using Globales;
using static Globales.FlujosElementales;
using Traductor;
using static BaseElementos.Totales.CResultado;

namespace InformeTablas.Paso5
{
    class CTotal : CCalculoTabla
    {
        public CTotal(VInforme wnd) : base(wnd)
        {
        }

        public void Iniciar()
        {
            LimpiarColumnas();

            // A single accumulator is shared by all elements, so each row holds the sum over the
            // whole selection.
            CResultado res = new CResultado();
            foreach (CElemento el in wnd.ACV.GetElementos())
                if (GetElementoSeleccionado(el))
                    if (!el.EstaAgregado())
                        for(byte metodo=0; metodo < (int)Metodos.MAXV; metodo++)
                        {
                            BaseElementos.Totales.CResultado resM = new BaseElementos.Totales.CResultado();
                            // Each method is fetched into a fresh resM and added with the
                            // per-method Sumar.
                            el.GetImpactos(ref resM, (Metodos)metodo);
                            res.Sumar(resM, (Metodos)metodo);
                        }

            foreach (DSListaImpactos.LISTARow listaRow in wnd.Paso4.GetListaImpactos().Rows)
                if (listaRow.sino)
                {
                    string unidadIndicador = GCFactores.GetNombreUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto) + GCFactores.GetNombreUnidadIndicador((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto);

                    // Seleccionado is true here. CantidadBase is assigned before Unidad, so Unidad
                    // keeps any unit text GetValorFinal rewrote.
                    dts.Add(new Modelo_DSSeleccion() 
                    {
                        Seleccionado = true, Enabled = true,
                        Metodologia = listaRow.nmetodo + ", " + listaRow.nimpacto,
                        CantidadBase = wnd.Paso4.GetValorFinal((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto, res.Get()[listaRow.metodo, listaRow.impacto], ref unidadIndicador),
                        IduCantidadBase = GCFactores.GetIdUnidad((Metodos)listaRow.metodo, (TipoImpacto)listaRow.impacto),
                        Unidad = unidadIndicador
                    });
                }

            dts.Sort((a, b) => string.Compare(a?.Metodologia, b?.Metodologia));

            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
        }
    }
}
