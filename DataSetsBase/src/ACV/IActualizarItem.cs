/*
 * Contract for items that re-raise property change notifications on demand.
 */
namespace DataSetsBase.ACV;

public interface IActualizarItem : INotifyPropertyChanged {
    void ActualizarItem();
}
