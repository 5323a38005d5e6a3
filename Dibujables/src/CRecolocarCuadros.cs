/*
 * Keeps a working copy of element positions keyed by id. It snaps a dropped element to a 100 by 50
 * grid and shifts elements that land in adjacent grid cells. It then either returns the changed
 * positions or sends them to CACV.MoverElementos and, on success, writes them back into the
 * original elements. Every move goes through SetX and SetY, which record the touched id in
 * movidos. GetResultados and GuardarMovidosEnDataset both read that record, so it carries over
 * between calls on one instance.
 */
using System.Collections.Generic;
using System.Windows;
using BaseElementos.Elementos;
using PasarelaBD;

namespace Dibujables
{
    public class CRecolocarCuadros
    {
        #region Propiedades
        /// <summary>
        /// Working positions by element id. Point is a struct, so every change reads a copy, edits
        /// it and stores it back.
        /// </summary>
        private Dictionary<ushort, Point> elementos = new Dictionary<ushort, Point>();
        /// <summary>
        /// The caller's list, kept only so that saved moves can be copied back into these elements.
        /// </summary>
        private List<CElemento> elementosOriginal;
        /// <summary>
        /// Ids whose working position has been set and not yet saved, each listed once; entries are
        /// removed only in GuardarMovidosEnDataset.
        /// </summary>
        private List<ushort> movidos = new();
        #endregion

        /// <summary>
        /// Copies each element's X and Y into the working map; two elements with the same Id make
        /// Dictionary.Add throw.
        /// </summary>
        public CRecolocarCuadros(List<CElemento> elementos)
        {
            elementosOriginal = elementos;
            foreach (var v in elementos)
            {
                this.elementos.Add(v.GetDatosBase().Id, new Point(v.GetDatosBase().X, v.GetDatosBase().Y));
            }
        }

        /// <summary>
        /// Places el at p, snaps it and resolves collisions through Iniciar, then persists every
        /// moved position for el's IdEntorno. Setting X and Y first marks el as moved even if
        /// snapping leaves it where it was.
        /// </summary>
        public void MoverYGuardar(CElemento el, Point p)
        {
            SetX(el.GetDatosBase().Id, p.X);
            SetY(el.GetDatosBase().Id, p.Y);
            Iniciar(el);

            // Positions are copied into the elements only when the database call reports success;
            // otherwise movidos keeps its entries.
            if (PasarelaBD.CACV.MoverElementos(el.GetDatosBase().IdEntorno, GetResultados()))
            {
                GuardarMovidosEnDataset();
            }
        }

        /// <summary>
        /// Snaps and resolves each pasted element from its current working position. It returns
        /// every id in movidos with its position, and touches neither the database nor the original
        /// elements.
        /// </summary>
        public Dictionary<ushort, Point> MoverSinGuardar(List<CElemento> elPegados)
        {
            foreach (CElemento elemento in elPegados)
            {
                Iniciar(elemento);
            }
            return GetResultados();
        }

        /// <summary>
        /// Builds a new map holding only the moved ids and their current working positions.
        /// </summary>
        private Dictionary<ushort, Point> GetResultados()
        {
            Dictionary<ushort, Point> resultados = new();
            foreach (ushort key in movidos)
            {
                resultados.Add(key, elementos[key]);
            }
            return resultados;
        }

        /// <summary>
        /// For each original element whose id is in movidos, copies the working X and Y into it and
        /// removes that id.
        /// </summary>
        public void GuardarMovidosEnDataset()
        {
            //Actualiza en memoria los elementos movidos para no tener que volver a cargarlos
            foreach (CElemento el in elementosOriginal)
            {
                // si el id coincide cambiar el valor en CElemento
                foreach (ushort m in movidos)
                {
                    if (el.GetDatosBase().Id == m)
                    {
                        el.GetDatosBase().X = elementos[m].X;
                        el.GetDatosBase().Y = elementos[m].Y;
                        // Removing inside the inner foreach works only because the break leaves
                        // that loop at once.
                        movidos.Remove(m);
                        break;
                    }
                }
                // Stops as soon as every moved id has been written back.
                if (movidos.Count == 0)
                {
                    return;
                }
            }
        }

        #region MovedorAuxiliar
        /// <summary>
        /// Changes only X of the working point and records the id once; SetY does the same for Y.
        /// </summary>
        private void SetX(ushort id, double x)
        {
            Point v = elementos[id];
            v.X = x;
            elementos[id] = v;

            if (movidos.IndexOf(id) == -1)
            {
                movidos.Add(id);
            }
        }

        private void SetY(ushort id, double y)
        {
            Point v = elementos[id];
            v.Y = y;
            elementos[id] = v;

            if (movidos.IndexOf(id) == -1)
            {
                movidos.Add(id);
            }
        }
        #endregion

        private void Iniciar(CElemento el)
        {
            // Clamps negatives to zero, truncates to int, then rounds X to a multiple of 100 and Y
            // to a multiple of 50, with halves going up. For example, X 149 becomes 100 and 150
            // becomes 200; Y 74 becomes 50 and 75 becomes 100.
            Point v = elementos[el.GetDatosBase().Id];

            //Vamos a ponerle un límite a los movimientos por el interfaz
            if (v.X < 0)
            {
                v.X = 0;
            }
            if (v.Y < 0)
            {
                v.Y = 0;
            }

            //Si el X es >= 50 se suma 50 a su posición con el fin de Redondear
            if ((int)v.X % 100 >= 50)
            {
                v.X = (100 + (((int)v.X / 100) * 100));
            }
            else
            {
                v.X = ((((int)v.X / 100) * 100));
            }
            //Si el Y es >= 25 se suma 25 a su posición con el fin de Redondear
            if ((int)v.Y % 50 >= 25)
            {
                v.Y = (50 + (((int)v.Y / 50) * 50));
            }
            else
            {
                v.Y = ((((int)v.Y / 50) * 50));
            }

            // Stores the snapped point, then resolves collisions starting from this element.
            SetX(el.GetDatosBase().Id, v.X);
            SetY(el.GetDatosBase().Id, v.Y);

            Recolocar(el.GetDatosBase().Id);
        }

        /// <summary>
        /// Uses the list as a stack and always checks its last id against every other element. When
        /// a neighbour is found, one element is shifted and its id is pushed, so it is checked next
        /// while idK stays below it to be checked again.
        /// </summary>
        private void Recolocar(ushort idBase)
        {
            LinkedList<ushort> lErrores = new LinkedList<ushort>();
            lErrores.AddFirst(idBase);

            while (lErrores.Count > 0)
            {
                // Index [x, y] is the column offset of -100, 0 or +100 and the row offset of -50,
                // 0 or +50 from idK. If two elements share a cell, the later one in the
                // enumeration is kept.
                ushort?[,] celdas = new ushort?[3, 3];
                ushort idK = lErrores.Last.Value;
                bool ampliar = false;

                foreach (var v in elementos)//compruebo posiciones
                {
                    if (v.Key != idK)
                    {
                        int x = -1;
                        int y = -1;

                        // Matching uses exact equality, so only elements lying exactly on these
                        // offsets count as neighbours.
                        if (v.Value.X == (elementos[idK].X - 100))
                        {
                            x = 0;
                        }

                        if (v.Value.X == elementos[idK].X)
                        {
                            x = 1;
                        }

                        if (v.Value.X == elementos[idK].X + 100)
                        {
                            x = 2;
                        }

                        if (v.Value.Y == (elementos[idK].Y - 50))
                        {
                            y = 0;
                        }

                        if (v.Value.Y == elementos[idK].Y)
                        {
                            y = 1;
                        }

                        if (v.Value.Y == elementos[idK].Y + 50)
                        {
                            y = 2;
                        }


                        if (x != -1 && y != -1)
                        {
                            celdas[x, y] = v.Key;
                            ampliar = true;
                        }
                    }
                }
                // Nothing in the 3 by 3 neighbourhood, so idK is settled and popped.
                if (!ampliar)
                {
                    lErrores.RemoveLast();

                    continue;
                }

                // Only the first occupied cell in this order is handled per pass. A neighbour
                // up-left or directly above moves idK itself, right 100 or down 50; every later
                // case moves the neighbour instead.
                if (celdas[0, 0] != null)//1_0
                {
                    SetX(idK, elementos[idK].X + 100);
                    lErrores.AddLast(idK);
                    continue;
                }

                if (celdas[1, 0] != null)//2_0
                {
                    SetY(idK, elementos[idK].Y + 50);
                    lErrores.AddLast(idK);
                    continue;
                }
                // A neighbour on the left in the same row is pushed down 100; one below-left is
                // pushed down 50.
                if (celdas[0, 1] != null)//1_m-1
                {
                    SetY(celdas[0, 1].Value, elementos[celdas[0, 1].Value].Y + 100);
                    lErrores.AddLast(celdas[0, 1].Value);
                    continue;
                }
                if (celdas[0, 2] != null)//1_m
                {
                    SetY(celdas[0, 2].Value, elementos[celdas[0, 2].Value].Y + 50);
                    lErrores.AddLast(celdas[0, 2].Value);
                    continue;
                }
                // Neighbours to the right, whether up-right or in the same row, are pushed right
                // 100.
                if (celdas[2, 0] != null)//3_0
                {
                    SetX(celdas[2, 0].Value, elementos[celdas[2, 0].Value].X + 100);
                    lErrores.AddLast(celdas[2, 0].Value);
                    continue;
                }

                if (celdas[2, 1] != null)//4_0
                {
                    SetX(celdas[2, 1].Value, elementos[celdas[2, 1].Value].X + 100);
                    lErrores.AddLast(celdas[2, 1].Value);
                    continue;
                }

                // An element in the same cell as idK is pushed right 200, past the column on the
                // right.
                if (celdas[1, 1] != null)//3_m-1
                {
                    SetX(celdas[1, 1].Value, elementos[celdas[1, 1].Value].X + 200);
                    lErrores.AddLast(celdas[1, 1].Value);
                    continue;
                }

                // Neighbours directly below or below-right are pushed down 50.
                if (celdas[1, 2] != null)//4_m-1
                {
                    SetY(celdas[1, 2].Value, elementos[celdas[1, 2].Value].Y + 50);
                    lErrores.AddLast(celdas[1, 2].Value);
                    continue;
                }

                if (celdas[2, 2] != null)// 4_m
                {
                    SetY(celdas[2, 2].Value, elementos[celdas[2, 2].Value].Y + 50);
                    lErrores.AddLast(celdas[2, 2].Value);
                    continue;
                }
            }
        }
    }
}
