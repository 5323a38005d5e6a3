/*
 * A byte-backed enum whose values follow declaration order, from APOS as 0 to EN15804 as 3.
 */
namespace DataSetsBase.Ecoinvent;

public enum TipoModelo : byte {
#pragma warning disable 1591 //Comentario XML que falta
    APOS,
    Consequential,
    CutOff,
    EN15804
#pragma warning restore 1591 //Comentario XML que falta
}
