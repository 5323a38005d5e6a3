/*
 * A combo box offering five quality levels, "1" to "5", each drawn on its own colour from green to
 * red, whose closed face takes the colour of the selected level. BeginInit fills the items and
 * picks the default. OnApplyTemplate and OnSelectionChanged both paint the templateRoot border
 * inside the template's toggleButton with the selected item's background.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Controles1 = System.Windows.Controls;

namespace ComplementosInterfaz;

public class ComboCalidad : ComboBox
{
	static ComboCalidad()
	{
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboCalidad), new FrameworkPropertyMetadata(typeof(ComboCalidad)));
	}

	public override void BeginInit()
  {
		Items.Add(new ComboBoxItem { Content = "1" });
		Items.Add(new ComboBoxItem { Content = "2" });
		Items.Add(new ComboBoxItem { Content = "3" });
		Items.Add(new ComboBoxItem { Content = "4" });
		Items.Add(new ComboBoxItem { Content = "5" });

		((ComboBoxItem)Items[0]).Background = new SolidColorBrush(Color.FromRgb(21, 155, 21));		//Verde oscuro
		((ComboBoxItem)Items[1]).Background = new SolidColorBrush(Color.FromRgb(152, 197, 0));		//Verde claro
		((ComboBoxItem)Items[2]).Background = new SolidColorBrush(Color.FromRgb(255, 232, 0));		//Amarillo
		((ComboBoxItem)Items[3]).Background = new SolidColorBrush(Color.FromRgb(255, 174, 0));		//Naranja
		((ComboBoxItem)Items[4]).Background = new SolidColorBrush(Color.FromRgb(251, 80, 80));		//Rojo

		// Selects "2". This raises OnSelectionChanged before any template exists, so the template
		// null check there skips the painting, and OnApplyTemplate does it later.
		SelectedIndex = 1;

		base.BeginInit();
  }

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();

		if (Environment.OSVersion.Version >= new Version(6, 2))
		{
			ToggleButton toggleButton = (ToggleButton)Template.FindName("toggleButton", this);
			// Applies the toggle button's own template now so that its templateRoot part can be
			// found on the next line.
			toggleButton.ApplyTemplate();
			var border = ((Border)toggleButton.Template.FindName("templateRoot", toggleButton));
			border.Background = ((ComboBoxItem)SelectedItem).Background;
		}
	}

	protected override void OnSelectionChanged(SelectionChangedEventArgs e)
	{
		if (SelectedItem != null &&
			Template?.FindName("toggleButton", this) != null)
		{
			ToggleButton toggleButton = (ToggleButton)Template.FindName("toggleButton", this);
			var border = ((Border)toggleButton.Template.FindName("templateRoot", toggleButton));
			border.Background = ((ComboBoxItem)SelectedItem).Background;
		}

		base.OnSelectionChanged(e);
	}
}
