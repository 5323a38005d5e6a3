/*
 * Runs the flow calculation for a base dataset as soon as its window opens. It builds an in-memory
 * DatasetsUsuario containing only fBase and copies of the given UPR rows. It hands these to
 * CBucles together with the user's datasets, and runs Calcular on a thread-pool task. On success,
 * the newly produced elemental flows are appended to the caller's collection. The window closes
 * itself, with DialogResult carrying the outcome.
 */
using BDFuentes.Bucles;
using ComplementosInterfaz;
using GEnums;
using static Globales.Fuentes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace BaseFuentes.Caracterización
{
    /// <summary>
    /// Lógica de interacción para VCalcularLCI.xaml
    /// </summary>
    partial class VCalcularLCI : VentanaBase
    {
        /// <summary>
        /// UPR rows copied from the caller's collection at construction. Later changes to that
        /// collection are not seen.
        /// </summary>
        readonly List<DataSetsBase.Fuentes_Comunes.UPR> listaCo = [];
        readonly ObservableCollection<BDFuentes.ModelosFlujos.Elemental> listaEl;
        readonly DataSetsBase.Fuentes.Dataset fBase;


        public VCalcularLCI(ObservableCollection<BDFuentes.ModelosFlujos.UPR> listaCo, ObservableCollection<BDFuentes.ModelosFlujos.Elemental> listaEl, DataSetsBase.Fuentes.Dataset fBase)
        {
            InitializeComponent();
            foreach (var i in listaCo)
                this.listaCo.Add((DataSetsBase.Fuentes_Comunes.UPR)i);

            this.listaEl = listaEl;
            this.fBase = fBase;
        }
       
        async void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The window closes whether the calculation succeeds or fails; the caller reads the
            // result from DialogResult.
            DialogResult = await ProcesadoAsync();
            Close();
        }

        async Task<bool> ProcesadoAsync()
        {
            // If the user datasets cannot be loaded, nothing is calculated and listaEl is left
            // unchanged.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out var datasetsUsuario) == ResultadoBDOnline.Error)
                return false;

            List<BDFuentes.ModelosFlujos.Elemental> listaElNueva = [];

            DataSetsBase.DatasetsUsuario uInterno = new();
            uInterno.Datasets.Añadir(fBase.Id, fBase);
            foreach (var x in listaCo)
            {
                // Each copy gets Id 0 and IdPadre set to the base dataset, tying every UPR to
                // fBase in the temporary store.
                uInterno.Flujos.UPRs.Add(new DataSetsBase.Fuentes.DatasetUPR
                {
                    Id = 0,
                    IdPadre = fBase.Id,
                    Tipo = x.Tipo,
                    IdCompuesto = x.IdCompuesto,
                    IdEcoinvent = x.IdEcoinvent,
                    IdFantasma = x.IdFantasma,
                    IdSytaLia = x.IdSytaLia,
                    IdDataset = x.IdDataset,
                    Cantidad = x.Cantidad,
                    IduCantidad = x.IduCantidad,
                    IduCantidad2 = x.IduCantidad2,
                    Calidad = x.Calidad,
                });
            }
            CBucles bucles = new(datasetsUsuario, uInterno, listaCo, listaElNueva, fBase);


            // Calcular runs off the UI thread. The await resumes on the window's context, so
            // listaEl, an ObservableCollection, is filled on the dispatcher thread.
            var calculo = Task.Run(() => bucles.Calcular());

            await calculo;
            // New flows are added only when Calcular returns true; on failure listaElNueva is
            // discarded.
            if (calculo.Result)
            {
                foreach (BDFuentes.ModelosFlujos.Elemental e in listaElNueva)
                    listaEl.Add(e);
            }
            return calculo.Result;
        }
    }
}
