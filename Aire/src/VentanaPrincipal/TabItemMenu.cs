using System.Windows;
using System.Windows.Controls;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    /// Representa un elemento de la lista de Aire para generar una lista de pestañas
    /// </summary>
    internal class TabItemMenu : TabItem
    {
        /// <summary>
        /// Establece si debe realizar animacion en la cabecera seleccionada
        /// </summary>
        public bool Animable
        {
            // Read through the dependency property so that template triggers bound to
            // AnimableProperty see every change.
            get => (bool)GetValue(AnimableProperty);
            set => SetValue(AnimableProperty, value);
        }

        /// <summary>
        /// Establece si el raton ha entrado en la cabecera de accion seleccionada
        /// </summary>
        public bool HeaderMouseOver
        {
            get => (bool)GetValue(HeaderMouseOverProperty);
            set => SetValue(HeaderMouseOverProperty, value);
        }

        /// <summary>
        /// Propiedad AnimableProperty
        /// </summary>
        public static readonly DependencyProperty AnimableProperty = DependencyProperty.Register(nameof(Animable), typeof(bool), typeof(TabItemMenu), new PropertyMetadata(false));

        /// <summary>
        /// Propiedad HeaderMouseOverProperty
        /// </summary>
        public static readonly DependencyProperty HeaderMouseOverProperty = DependencyProperty.Register(nameof(HeaderMouseOver), typeof(bool), typeof(TabItemMenu), new PropertyMetadata(false));

        /// <summary>
        /// Metodo estático con el que registrar las variables del control
        /// </summary>
        static TabItemMenu()
        {
            // Without this override the control would keep the plain TabItem style and the
            // template holding PART_Encabezado would never be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabItemMenu),
                new FrameworkPropertyMetadata(typeof(TabItemMenu)));
        }

        /// <summary>
        /// forza la aplicacion del control
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template part may be missing in a restyled template; the cast then yields null
            // and no hover handlers are attached.
            Grid encabezado = (Grid)GetTemplateChild("PART_Encabezado");
            if (encabezado != null)
            {
                encabezado.MouseEnter += (s, e) =>
                {
                    HeaderMouseOver = true;
                    // Recomputed on every enter and leave so that only the selected tab reflects
                    // the pointer state.
                    UpdateAnimable();
                };

                encabezado.MouseLeave += (s, e) =>
                {
                    HeaderMouseOver = false;
                    UpdateAnimable();
                };
            }
        }

        /// <summary>
        /// Evento
        /// </summary>
        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            // Selecting a tab while the pointer is already over its header starts the animation
            // without waiting for a new MouseEnter.
            UpdateAnimable();
        }

        private void UpdateAnimable()
        {
            // Unselected tabs keep their last Animable value; it is refreshed only once the tab
            // becomes selected again.
            if (IsSelected)
            {
                Animable = HeaderMouseOver;
            }
        }
    }
}
