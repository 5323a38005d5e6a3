using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using static Globales.Sesion;
using PasarelaBD;
using System.Collections.Generic;
using System.Windows;

namespace ImportarExportar {

    /// <summary>
    /// Clase para realizar la importación de entornos de forma parcial
    /// </summary>
    static class CImportarEntornos {

        #region Métodos privados

        /// <summary>
        /// Realiza la atribución de nuevos Ids a los entornos importados y recopila su mapa de tuplas.
        /// </summary>
        /// <param name="wnd">Ventana de importación de datos</param>
        /// <param name="entornos">Datos de los entornos a importar por el método actual</param>
        /// <param name="mapa">Lista que contiene el mapa de ids que se generó durante la importación</param>
        /// <param name="limEtn">Referencia al número de entornos que se estaban importando antes del procesado</param>
        /// <param name="limCuadros">Referencia al número de cuadros que se estaban importando antes del procesado</param>
        /// <returns>true si ha tenido éxito, false en caso contrario</returns>
        private static bool CrearMapaYEntornos(Window wnd, List<DatasetACV> entornos, List<(ushort, ushort)> mapa, ref ushort limEtn, ref int limCuadros) {

            // Obtiene todos los entornos de la base de datos
            List<Entorno> entornosActuales = [];
            if (!CEntornos.LeerLista(entornosActuales, false)) {
                return false;
            }

            // Añade los entornos a la base de datos, preguntando qué hacer si hay un nombre repetido.
            bool primerAvisoRepetidos = true;
            List<ushort> ignorados = [];
            List<(ushort, ushort)> mezclados = [];
            foreach (DatasetACV r in entornos) {
                bool mezclar = false;
                bool demandaEnCurso = false;
                // This loop runs until the name no longer matches any existing environment. Each
                // pass adds another '@' at the front, so "A" becomes "@A" and then "@@A". The user
                // is asked at most once per environment, and is never asked for the first
                // environment in the list.
                while (true) {
                    ushort? idEntActual = entornosActuales.Find(x => x.Nombre.EsIgual(r.Entorno.Nombre))?.Id;
                    if (idEntActual == null) {
                        break;
                    }

                    // Formula la pregunta al usuario
                    if (!demandaEnCurso && !primerAvisoRepetidos) {
                        demandaEnCurso = true;
                        // The import window is hidden while the question dialog is open and shown
                        // again once the user answers.
                        wnd.Dispatcher.Invoke(wnd.Hide);
                        VMsgImportarEtn v = new(r.Entorno.Nombre) {
                            Owner = Application.Current.MainWindow
                        };
                        v.ShowDialog();
                        wnd.Dispatcher.Invoke(wnd.Show);
                        mezclar = v.GetRespuesta();
                        if (mezclar) {
                            ignorados.Add(r.Entorno.Id);
                            // When merging, the imported id maps to the existing environment's id.
                            // The dataset is dropped before saving, but this entry still lets
                            // Reemplazar redirect subenvironments that point at it.
                            mezclados.Add((r.Entorno.Id, idEntActual.Value));
                            break;
                        }
                    }

                    // Cambia el nombre del entorno a copia
                    string nomCopia = '@' + r.Entorno.Nombre;
                    // The name is cut to 255 characters, so a long name keeps its '@' prefix and
                    // loses characters from the end.
                    if (nomCopia.Length > 255) {
                        nomCopia = nomCopia[..255];
                    }
                    r.Entorno.Nombre = nomCopia;
                }
                primerAvisoRepetidos = false;

                // Para ese entorno sin nombre repetido, se crea normalmente
                if (!mezclar) {
                    ushort? idAnt = null;
                    ushort numCuadros = (ushort)r.Elementos.Count;
                    DatasetACV bd = r;

                    // Antes de continuar hay que comprobar que se pueden importar los datos sin violar los límites
                    if (!GCSesion.ReducirLimiteEntornos(1)) {
                        return false;
                    }
                    // Each counter is increased right after its reduction succeeds. This way
                    // Limpiar gives back exactly what was taken from the quota. If the box
                    // reduction fails, the environment already counted is still returned.
                    ++limEtn;
                    if (!GCSesion.ReducirLimiteCuadros(numCuadros)) {
                        return false;
                    }
                    limCuadros += numCuadros;

                    // En caso de que el límite de entornos y cuadros permitan la importación se continúa
                    if (!CEntornos.Nuevo(ref idAnt, bd.Entorno.HuellaDeCarbono)) {
                        return false;
                    }
                    // This new id is recorded both for remapping and for Limpiar, which cancels
                    // every id on the right of the map if a later step fails.
                    mapa.Add((r.Entorno.Id, idAnt.Value));
                    r.Entorno.Version = 0;
                }
            }

            // Elimina los entornos que se decidieron mezclar
            while (ignorados.Count > 0) {
                entornos.Remove(entornos.Find(x => x.Entorno.Id == ignorados[0]));
                ignorados.RemoveAt(0);
            }
            mapa.AddRange(mezclados);
            return true;
        }

        /// <summary>
        /// Reemplaza los identificadores de los datos de los entornos a otros diferentes.
        /// </summary>
        /// <param name="entornos">Datos de los entornos a procesar</param>
        /// <param name="mapaEntornos">Lista que contiene la relación entre los ids de los entornos que se han importado con los datos que se han perdido porque un entorno se ha cambiado de nombre</param>
        /// <returns>true si ha tenido éxito, false en caso contrario</returns>
        private static bool Reemplazar(List<DatasetACV> entornos, List<(ushort, ushort)> mapaEntornos) {

            // Realiza los reemplazos de identificadores en los datos de los entornos
            foreach (DatasetACV da in entornos) {
                // An environment missing from the map ends up with id 0 here.
                ushort idEntn = 0;
                foreach ((ushort, ushort) m in mapaEntornos) {
                    if (da.Entorno.Id == m.Item1) {
                        idEntn = m.Item2;
                        break;
                    }
                }
                da.Entorno.Id = idEntn;
                da.Entorno.FechaModificacion = System.DateTime.Now;
                if (da.Entorno.EtapaFK != null) {
                    foreach (Etapa et in da.Entorno.EtapaFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.EntornoDocumentoAdjuntoFK != null) {
                    foreach (EntornoDocumentoAdjunto et in da.Entorno.EntornoDocumentoAdjuntoFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.UnidadUsuarioFK != null) {
                    foreach (UnidadUsuario et in da.Entorno.UnidadUsuarioFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.EquivalenciaUnidadFK != null) {
                    foreach (EquivalenciaUnidad et in da.Entorno.EquivalenciaUnidadFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.NormalizacionFK != null) {
                    foreach (Normalizacion et in da.Entorno.NormalizacionFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.PonderacionFK != null) {
                    foreach (Ponderacion et in da.Entorno.PonderacionFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                if (da.Entorno.EntornoACVEtiquetaFK != null) {
                    foreach (Entorno2Etiqueta et in da.Entorno.EntornoACVEtiquetaFK) {
                        et.IdEntorno = idEntn;
                    }
                }
                // Every child record carries IdEntorno and must follow the new id, or it would
                // stay attached to the id it had in the exported file.
                foreach (var par in da.Calculos) {
                    par.Value.IdEntorno = idEntn;
                }
                foreach (Dibujo ca in da.Dibujos) {
                    ca.IdEntorno = idEntn;
                }
                foreach (Relacion ca in da.Relaciones) {
                    ca.IdEntorno = idEntn;
                }
                foreach (Elemento ca in da.Elementos) {
                    ca.IdEntorno = idEntn;
                    // The navigation is cleared so only IdEntorno links the element to its stage.
                    ca.EtapaNav = null;
                    if(ca.SubentornoFK != null) {
                        ca.SubentornoFK.IdEntorno = idEntn;
                        // A subenvironment may point at another environment in the same import.
                        // Its id is translated through the same map, and a target not in the map
                        // keeps its original id.
                        if (ca.SubentornoFK.IdEntornoApuntado != null) {
                            foreach ((ushort, ushort) m in mapaEntornos) {
                                if (ca.SubentornoFK.IdEntornoApuntado == m.Item1) {
                                    ca.SubentornoFK.IdEntornoApuntado = m.Item2;
                                    break;
                                }
                            }
                        }
                    }
                    if(ca.CoproductoFK != null) {
                        ca.CoproductoFK.IdEntorno = idEntn;
                    }
                    if (ca.FlujoDatasetFK != null) {
                        foreach (FlujoDataset et in ca.FlujoDatasetFK) {
                            et.IdEntorno = idEntn;
                            if (et.EnergiaFK != null) {
                                et.EnergiaFK.IdEntorno = idEntn;
                            }
                            if (et.AlmacenFK != null) {
                                et.AlmacenFK.IdEntorno = idEntn;
                            }
                            if (et.CombustibleFK != null) {
                                et.CombustibleFK.IdEntorno = idEntn;
                            }
                            if (et.VehiculoFK != null) {
                                et.VehiculoFK.IdEntorno = idEntn;
                            }
                        }
                    }
                    if (ca.FlujoElementalFK != null) {
                        foreach (FlujoElemental et in ca.FlujoElementalFK) {
                            et.IdEntorno = idEntn;
                        }
                    }
                    if (ca.FlujoEcoinventFK != null) {
                        foreach (FlujoEcoinvent et in ca.FlujoEcoinventFK) {
                            et.IdEntorno = idEntn;
                        }
                    }
                    if (ca.FlujoEcoinventAgregadoFK != null) {
                        foreach (FlujoEcoinventAgregado et in ca.FlujoEcoinventAgregadoFK) {
                            et.IdEntorno = idEntn;
                        }
                    }
                    if (ca.DocumentoAdjuntoFK != null) {
                        foreach (DocumentoAdjunto et in ca.DocumentoAdjuntoFK) {
                            et.IdEntorno = idEntn;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Guarda en la base de datos los entornos recién importados
        /// </summary>
        /// <param name="entornos">Lista con los entornos importados</param>
        /// <returns>true si ha tenido éxito, false en caso contrario</returns>
        private static bool GuardarEnBD(List<DatasetACV> entornos) {
            foreach (DatasetACV ds in entornos) {
                // These are reset before saving, so the stored copy starts at version 0 and has no
                // base environment.
                ds.Entorno.Version = 0;
                ds.Entorno.IdEntornoBase = null;
                // A failure stops here, and environments saved earlier in the loop are cancelled
                // by the caller through Limpiar.
                if (!CEntornos.Importar(ds)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Limpia los datos y decrementa los valores límites en caso de que el usuario o el programa inicie la cancelación de la operación después de haber hecho algún tipo de cambio
        /// </summary>
        /// <param name="limEtn">Número de entornos que se deben devolver al límite de usuario</param>
        /// <param name="limCuadros">Número de cuadros que se deben devolver al límite de usuario</param>
        /// <param name="mapaEntornos">Mapa de ids cuyos entornos de destino se deben cancelar</param>
        private static void Limpiar(ushort limEtn, int limCuadros, List<(ushort, ushort)> mapaEntornos) {
            List<ushort> entnsNuevos = [];
            foreach ((ushort, ushort) md in mapaEntornos) {
                entnsNuevos.Add(md.Item2);
            }

            // Restaura en la base de datos el hecho de que un entorno se ha cancelado
            CEntornos.CancelarEntornosImportadosConError(entnsNuevos);
            // A negative amount gives the reserved quota back. Zero is skipped so nothing is
            // touched when no reservation was made.
            if (limEtn != 0) {
                GCSesion.ReducirLimiteEntornos(-limEtn);
            }
            if (limCuadros != 0) {
                GCSesion.ReducirLimiteCuadros(-limCuadros);
            }
        }

        #endregion
        #region Métodos públicos

        /// <summary>
        /// Realiza todo lo necesario para la importación de datos de entorno en aquellos entornos que no coinciden por nombre con los preexistentes
        /// </summary>
        /// <param name="wnd">Ventana de importación de datos</param>
        /// <param name="entornos">Datos de los entornos que se van a importar</param>
        /// <returns>true si ha tenido éxito, false en caso contrario</returns>
        public static bool PrepararEntornos(Window wnd, List<DatasetACV> entornos) {

            // Comprueba que todos los entornos quepan sin exceder los límites de usuario
            if (!GCSesion.ComprobarLimites(entornos)) {
                return false;
            }

            // Cada entorno tiene que tener cambiado su Id por el que pueda tener libre en el destino. Además es necesario hacer un mapa de los Ids de cada tupla cuyo entorno se ha eliminado por coincidencia de nombres de entornos a la hora de mezclar/cancelar/conservar parcialmente la importación de entornos ya existentes. Limpia los entornos, en caso de error, el límite de usuario, y el mapa de entornos
            List<(ushort, ushort)> mapa = [];
            ushort limEtn = 0;
            int limCuadros = 0;
            if (!CrearMapaYEntornos(wnd, entornos, mapa, ref limEtn, ref limCuadros)) {
                // On failure, only what was reserved and created so far is undone, because limEtn,
                // limCuadros and mapa are updated step by step.
                Limpiar(limEtn, limCuadros, mapa);
                return false;
            }

            // Recalcula todos los ids que podría haber en los entornos para que se atribuyan los id de los entornos atribuidos en el destino de los datos importados
            Reemplazar(entornos, mapa);

            // Guarda en la base de datos los entornos importados
            if (!GuardarEnBD(entornos)) {
                // The counters and the created entries of the map are reused, so a failed save undoes
                // both the records and the quota.
                Limpiar(limEtn, limCuadros, mapa.FindAll(m => entornos.Exists(e => e.Entorno.Id == m.Item2)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Limpia los valores de los entornos y decrementa los valores límites en caso de que el usuario o el programa inicie la cancelación de la operación después de haber hecho algún tipo de cambio
        /// </summary>
        /// <param name="entornos">Entornos importados que se deben cancelar</param>
        public static void Limpiar(List<DatasetACV> entornos) {
            int limCuadros = 0;
            List<(ushort, ushort)> mapa = [];
            foreach (DatasetACV decCv in entornos) {
                limCuadros += decCv.Elementos.Count;
                // The left value is not used by Limpiar, so it is 0.
                mapa.Add((0, decCv.Entorno.Id));
            }

            // The count is cast to ushort, so more than 65535 datasets would wrap.
            Limpiar((ushort)entornos.Count, limCuadros, mapa);
        }

        /// <summary>
        /// Realiza la transformación de los datos de los entornos si se considera necesario
        /// </summary>
        /// <param name="datos">Datos de los Entornos que se desean precargar</param>
        /// <param name="versionDatos">Versión de los datos importados</param>
        /// <param name="versionActual">Versión actual de los datos del programa</param>
        /// <param name="entornos">Lista a la que se añaden los datos de los entornos precargados</param>
        public static void PrecargarEntornos(ModeloExportar datos, string versionDatos, string versionActual, List<DatasetACV> entornos) {
            try {
                foreach (object o in datos.ACVs) {
                    // Each object is converted from versionDatos to versionActual before it is
                    // added.
                    ConversionesDatosV4.CDeteccion.ConvertirEntorno(out DatasetACV dataset, o, versionDatos, versionActual);
                    entornos.Add(dataset);
                }
            } catch {
                // The list is emptied so the caller never keeps a partial preload, and the
                // exception is then passed on unchanged.
                entornos.Clear();
                throw;
            }
        }

        #endregion
    }
}
