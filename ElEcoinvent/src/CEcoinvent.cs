/*
 * Models a life-cycle element backed by Ecoinvent data. CrearNuevo adds a data row typed as
 * Ecoinvent with empty flow lists and wraps it. MostrarVentana and CerrarVentana open and dispose
 * the editing window and raise lifecycle events through eventosCicloVida. GetImpactos recomputes
 * totalImpactos from the element's elemental, Ecoinvent and aggregated flows, averages their DQR,
 * and adds the result to the caller's totals.
 */
using BaseElementos.Elementos;
using DataSetsBase;
using DataSetsBase.ACV;
using System.Collections.Generic;
using System.Windows;

namespace ElEcoinvent
{
    public partial class CEcoinvent : CElemento
    {
        private VEcoinvent ventana;
        private readonly List<CElemento> listaElementos;

        public static CEcoinvent CrearNuevo(DatasetACV dsa, bool soloLectura, System.EventHandler<CicloVida.CEvCicloVidaArgs> evClip, List<CElemento> elementos)
        {
            // CElemento.CrearNuevo returns only an id, so the new row is then looked up in
            // dsa.Elementos by that id before its fields are set.
            ushort idN = CElemento.CrearNuevo(dsa);
            Elemento e = dsa.Elementos.Find(x => x.Id == idN);
            e.Tipo = GEnums.TipoElemento.Ecoinvent;
            e.Color = 0xFFFF5050;
            // The three flow lists start empty so that ActualizarCalculo can enumerate them on a
            // new element.
            e.FlujoElementalFK = new List<FlujoElemental>();
            e.FlujoEcoinventAgregadoFK = new List<FlujoEcoinventAgregado>();
            e.FlujoEcoinventFK = new List<FlujoEcoinvent>();

            return new CEcoinvent(dsa, soloLectura, evClip, idN, elementos);
        }

        public override void MostrarVentana()
        {
            // An open window is left as it is; a hidden but still-built window skips creation and
            // is just shown again.
            if (ventanaAbierta) { return; }

            if (ventana is null)
            {
                // The open event is raised before the window is built, so handlers run first.
                eventosCicloVida.Invoke(this, new CicloVida.CEvCicloVidaArgs(CicloVida.EvCicloVida.AbrirVventana));
                ventana = new(this)
                {
                    Owner = Window.GetWindow(boton)
                };
                ventanaAbierta = true;
            }

            ventana.Show();
        }

        public override void CerrarVentana()
        {
            if (ventana is not null)
            {
                ventanaAbierta = false;
                // Tag must hold a bool by the time the window is closed, because this unboxing
                // cast throws otherwise.
                bool modificado = (bool)ventana.Tag;
                ventana.Dispose();
                ventana = null;

                // Actualizar is raised only when the window reports changes, and always before
                // CerrarVentana.
                if (modificado) { eventosCicloVida(this, new CicloVida.CEvCicloVidaArgs(CicloVida.EvCicloVida.Actualizar)); }
                eventosCicloVida(this, new CicloVida.CEvCicloVidaArgs(CicloVida.EvCicloVida.CerrarVentana));
            }
        }

        public override void ActualizarCalculos()
        {
            return;
        }

        protected override void ActualizarCalculo(GEnums.Metodos metodo)
        {
            // Multiplying by zero clears the running totals for this method only, so results from
            // earlier calls are not added twice.
            totalImpactos.MultiplicarPor(0, metodo);
            totalDQR = 0;
            // Each flow of all three kinds adds one to this count, so the DQR is a plain average
            // over every flow.
            double contFlujos = 0; //Para hacer la media final del DQR

            //Calcular elementales
            foreach (FlujoElemental feRow in elementoRow.FlujoElementalFK)
            {
                BaseElementos.Flujos_elementales.CFlujoElemental cFE = new(dsa, feRow, this);
                cFE.CalcularImpactos(ref totalImpactos, metodo);
                totalDQR += cFE.CalcularDQR();
                contFlujos++;
            }

            //Calcular ecoinvent
            foreach (FlujoEcoinvent eeRow in elementoRow.FlujoEcoinventFK)
            {
                CElEcoinvent ele_e = new(dsa, eeRow, this);
                ele_e.CalcularImpactos(ref totalImpactos, metodo);
                totalDQR += ele_e.CalcularDQR();
                contFlujos++;
            }

            //Calcular subsistemas
            foreach (FlujoEcoinventAgregado aeRow in elementoRow.FlujoEcoinventAgregadoFK)
            {
                CElAgregado ele_s = new(dsa, aeRow, listaElementos);
                ele_s.CalcularImpactos(ref totalImpactos, metodo);
                totalDQR += ele_s.CalcularDQR();
                contFlujos++;
            }

            // With no flows the DQR stays 0; for example, three flows with DQR 2, 3 and 4 give 9 /
            // 3 = 3.
            if (contFlujos != 0) { totalDQR /= contFlujos; }

            //Cuando es agregado devuelve el total que habrá sido multiplicado por todas las cantidades por encima en la estructura
            if (!EstaAgregado())
            {
                //Multiplicar por asignacion y repeticiones
                double factorRep = dsa.GetValor(elementoRow.Asignacion, elementoRow.IdtAsignacion) / 100 * dsa.GetValor(elementoRow.Repeticiones, elementoRow.IdtRepeticiones);
                // For example, an allocation of 50 and 4 repetitions give 50 / 100 * 4 = 2, which
                // doubles every impact.
                totalImpactos.MultiplicarPor(factorRep, metodo);
            }
        }

        public override void GetImpactos(ref BaseElementos.Totales.CResultado totales, GEnums.Metodos metodo)
        {
            // totalImpactos is created on first use because ActualizarCalculo writes into it.
            totalImpactos ??= new();

            // The element is recalculated on every call, so the totals follow the latest flow
            // data.
            ActualizarCalculo(metodo);

            totales.Sumar(totalImpactos);
        }

        public List<CElemento> GetElementosCV() { return listaElementos; }
        public System.EventHandler<CicloVida.CEvCicloVidaArgs> GetEventosCV() { return eventosCicloVida; }
    }
}
