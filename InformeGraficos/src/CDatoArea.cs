/*
 * Immutable pair of an integer id and a name, set once by the primary constructor.
 */
using BaseElementos.Elementos;

using DataSetsBase.ACV;

namespace InformeGraficos;

class CDatoArea (int id, string nombre) {

    public int Id { get; } = id;

    public string Nombre { get; } = nombre;
}
