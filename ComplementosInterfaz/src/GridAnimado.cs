/*
 * Grid exposing Animar, a direct routed event registered as AnimarEvent. Only handlers on this
 * grid receive it. Nothing here raises it, so other code must call RaiseEvent with AnimarEvent.
 */
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz
    {
    public class GridAnimado : Grid
        {
        public static readonly RoutedEvent AnimarEvent =
            EventManager.RegisterRoutedEvent("AnimarEvent", RoutingStrategy.Direct,
                                             typeof(RoutedEventHandler), typeof(GridAnimado));

        public event RoutedEventHandler Animar
            {
            add
                {
                AddHandler(AnimarEvent, value);
                }
            remove
                {
                RemoveHandler(AnimarEvent, value);
                }
            }
        }
    }
