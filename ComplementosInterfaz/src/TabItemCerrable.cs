/*
 * A radio button styled as a tab whose template carries a close button named PART_Close. Clicking
 * that button raises the bubbling CerrarTab routed event, exposed as ClickCerrar, so an ancestor
 * can handle the close. HuellaCarbono and SoloLectura are bool dependency properties, false by
 * default, for the style to use.
 */
using ComplementosInterfaz;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace ComplementosInterfaz
{
    public class TabItemCerrable : RadioButton
    {
        public static readonly RoutedEvent CerrarTabEvent = EventManager.RegisterRoutedEvent(
            "CerrarTab", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TabItemCerrable));
        public event RoutedEventHandler ClickCerrar
        {
            add { AddHandler(CerrarTabEvent, value); }
            remove { RemoveHandler(CerrarTabEvent, value); }
        }
        private static readonly DependencyProperty HuellaCarbonoProperty = DependencyProperty.Register(
          "HuellaCarbono",
          typeof(bool),
          typeof(TabItemCerrable),
          new PropertyMetadata()
        );
        private static readonly DependencyProperty SoloLecturaProperty = DependencyProperty.Register(
          "SoloLectura",
          typeof(bool),
          typeof(TabItemCerrable),
          new PropertyMetadata()
        );
        public bool HuellaCarbono { get => (bool)GetValue(HuellaCarbonoProperty); set => SetValue(HuellaCarbonoProperty, value); }
        public bool SoloLectura { get => (bool)GetValue(SoloLecturaProperty); set => SetValue(SoloLecturaProperty, value); }

        static TabItemCerrable()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabItemCerrable), new FrameworkPropertyMetadata(typeof(TabItemCerrable)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a Button named PART_Close. A handler is attached each time
            // a template is applied.
            var button = (Button)GetTemplateChild("PART_Close");
            button.Click += new RoutedEventHandler(CerrarTab);
        }
        private void CerrarTab(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CerrarTabEvent, this));
        }
    }
}
