/*
 * A text box with tag completion, where tags are written as #word (ending at a space) or #{several
 * words} (ending at a closing brace). Each caret move looks for a tag under the caret and opens a
 * popup listing DataContext strings that start with, and then contain, the tag text. Tab, Enter or
 * a click replaces the tag with the chosen entry. mutexEventos marks edits and focus moves made by
 * this code, so the selection and focus handlers ignore them. GetTexto and GetCategorias split the
 * text into plain text and tag names.
 */
using Globales;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace ComplementosInterfaz
{
    public partial class TextBoxFiltroHashtag : UserControl
    {
        /// <summary>
        /// Raised on Enter in the text box, whether or not the popup is open.
        /// </summary>
        public event EventHandler EvKeyReturn;

        private bool mutexEventos;
        /// <summary>
        /// Set by a mouse press on the list, so a selection change replaces text only after a click
        /// and not during keyboard navigation.
        /// </summary>
        private bool clickLista;

        public TextBoxFiltroHashtag()
        {
            InitializeComponent();
        }

        private void Txt_TextInput(object sender, TextCompositionEventArgs e)
        {
            // This checks that the character before the caret is '#'. Typing { there inserts "{}"
            // with the caret between the braces: "a #" with the caret at 3 becomes "a #{}" with
            // the caret at 4.
            if (e.Text == "{" && txt.CaretIndex > 0 && txt.Text.Remove(0, txt.CaretIndex - 1).StartsWith('#'))
            {
                int pos = txt.CaretIndex;
                // Replacing Text moves the selection, and the flag keeps that move from starting a
                // tag search.
                mutexEventos = true;
                txt.Text = txt.Text.Insert(txt.CaretIndex, "{}");
                mutexEventos = false;
                txt.CaretIndex = pos + 1;
                e.Handled = true;
            }
        }
        private void Txt_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (!mutexEventos)
            {
                BuscarHashtag();
            }
        }
        private void Txt_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is kept 10 px narrower than the text box; SacarPopup caps entry widths at
            // this value.
            listaCats.MaxWidth = txt.ActualWidth - 10;
        }
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Skipped while focus moves into the popup on Down, so the popup stays open.
            if (!mutexEventos)
            {
                popup1.IsOpen = false;
            }
        }
        private void Txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                if (popup1.IsOpen && !popup1.IsFocused)
                {
                    mutexEventos = true;
                    popup1.Focus();
                    listaCats.Focus();
                    mutexEventos = false;
                }
                return;
            }

            // Tab is always handled, so it never moves focus out of the box; with the popup open
            // and an entry selected, it completes the tag.
            if (e.Key == Key.Tab)
            {
                if (popup1.IsOpen && listaCats.SelectedIndex != -1)
                {
                    Reemplazar();
                }
                e.Handled = true;
                return;
            }

            if (e.Key == Key.Enter)
            {
                this.EvKeyReturn?.Invoke(this, new EventArgs());
                return;
            }
        }

        private void ListaCats_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Tab)
            {
                Reemplazar();
                txt.Focus();
            }
        }
        private void ListaItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Sends item clicks through the same handler as selection changes, which replaces text
            // only when clickLista is set.
            ListaCats_SelectionChanged(null, null);
        }
        private void ListaCats_MouseDown(object sender, MouseButtonEventArgs e)
        {
            clickLista = true;
        }

        private void ListaCats_MouseUp(object sender, MouseButtonEventArgs e)
        {
            this.clickLista = false;
        }

        private void ListaCats_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listaCats.SelectedIndex != -1 && clickLista)
            {
                Reemplazar();
                txt.Focus();
            }
            clickLista = false;
        }

        public void SetDataContext(ObservableCollection<string> ctx)
        {
            this.DataContext = ctx;
        }
        /// <summary>
        /// Scans a shrinking copy of the text, dropping one leading character at a time; i = -1
        /// restarts the loop after each cut. #{...} counts as a tag only when its } comes before
        /// the next #. #word runs to the next space or to the end, and a lone trailing # is not a
        /// tag. Each tag is then located in the real text, and the one containing the caret is
        /// returned. For "ab #x y" with the caret at 5, the tag "#x" starts at 3, and 3 &lt; 5 ≤ 5
        /// gives (3, "#x").
        /// </summary>
        private (int, string) BuscarPosicionHashtag()
        {
            if (this.DataContext == null)
            {
                return (-1, null);
            }
            string texto = txt.Text;
            List<string> cats = new List<string>();
            for (int i = 0; i < texto.Length; i++)
            {
                if (texto.StartsWith("#{"))
                {
                    int p = texto.IndexOf('}');
                    int p2 = texto.Remove(0, 1).IndexOf('#'); //ignorar el primero
                    if (p != -1 && (p2 == -1 || p2 > p))
                    {
                        cats.Add(texto.Substring(0, p + 1));
                        texto = texto.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                }
                else if (texto.StartsWith('#'))
                {
                    int p = texto.IndexOf(' ');
                    if (p == -1)
                    {
                        if (texto.Length <= 1)
                        {
                            break;
                        }
                        cats.Add(texto);
                        break;
                    }
                    else
                    {
                        cats.Add(texto.Substring(0, p));
                        texto = texto.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                }
                texto = texto.Remove(0, 1);
                i = -1;
            }
            int desde = 0;
            foreach (string cat in cats)
            {
                // Each search starts after the previous tag, so a repeated tag resolves to its own
                // position.
                int inicioCat = txt.Text.IndexOf(cat, desde, StringComparison.Ordinal);
                desde = inicioCat + cat.Length;
                // The caret must be after the tag's first character and no further than its end; a
                // caret just before the # does not select the tag.
                if (txt.CaretIndex > inicioCat && txt.CaretIndex <= inicioCat + cat.Length)
                {
                    return (inicioCat, cat);
                }
            }
            return (-1, null);
        }

        private void BuscarHashtag()
        {
            (int inicioCat, string cat) = BuscarPosicionHashtag();
            if (inicioCat != -1)
            {
                SacarPopup(inicioCat, cat);
            }
            else
            {
                popup1.IsOpen = false;
            }
        }
        private void SacarPopup(int inicio, string cat)
        {
            var items = (DataContext as ObservableCollection<string>);
            listaCats.Items.Clear();
            // Middle of the tag, used below to centre the popup under it.
            int pos = inicio + cat.Length / 2;
            double maxWidth = 0;
            byte indice = 0;
            // Strips the delimiters, so "#{ab c}" becomes "ab c" and "#ab" becomes "ab".
            if (cat.StartsWith("#{"))
            {
                cat = cat.Remove(0, 2);
                cat = cat.Substring(0, cat.Length - 1);
            }
            else
            {
                cat = cat.Remove(0, 1);
            }
            // The first pass adds sorted entries that start with the tag text, and the second adds
            // entries that only contain it, continuing the same count. Items are added before the
            // count is checked, so at most eleven entries appear, followed by a disabled marker
            // once the limit is reached.
            foreach (string x in items.Where(x => x.EmpiezaCon(cat)).Order())
            {
                var item = new ListBoxItem() { Content = x };
                item.PreviewMouseLeftButtonDown += ListaItem_MouseDown;
                listaCats.Items.Add(item);
                double ancho = new FormattedText(x,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(listaCats.FontFamily, listaCats.FontStyle, listaCats.FontWeight, listaCats.FontStretch), listaCats.FontSize,
                Brushes.Black, null, TextFormattingMode.Ideal, VisualTreeHelper.GetDpi(txt).PixelsPerDip).Width;
                // maxWidth is the widest entry plus 14 px of padding, capped at the list's
                // MaxWidth.
                if (ancho > maxWidth)
                {
                    maxWidth = ancho + 14;
                }
                if (ancho >= listaCats.MaxWidth)
                {
                    maxWidth = listaCats.MaxWidth;
                }
                if (indice == 10)
                {
                    listaCats.Items.Add(new ListBoxItem() { Content = "........", IsEnabled = false, IsHitTestVisible = false });
                    break;
                }
                indice++;
            }
            if (indice < 10)
            {
                foreach (string x in items.Where(x => !x.EmpiezaCon(cat) && x.Contiene(cat)).Order())
                {
                    var item = new ListBoxItem() { Content = x };
                    item.PreviewMouseLeftButtonDown += ListaItem_MouseDown;
                    listaCats.Items.Add(item);
                    double ancho = new FormattedText(x,
                    System.Globalization.CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface(listaCats.FontFamily, listaCats.FontStyle, listaCats.FontWeight, listaCats.FontStretch), listaCats.FontSize,
                    Brushes.Black, null, TextFormattingMode.Ideal, VisualTreeHelper.GetDpi(txt).PixelsPerDip).Width;
                    if (ancho > maxWidth)
                    {
                        maxWidth = ancho + 14;
                    }
                    if (ancho >= listaCats.MaxWidth)
                    {
                        maxWidth = listaCats.MaxWidth;
                    }
                    if (indice == 10)
                    {
                        listaCats.Items.Add(new ListBoxItem() { Content = "...", IsEnabled = false, IsHitTestVisible = false });
                        break;
                    }
                    indice++;
                }
            }
            if (listaCats.Items.Count > 0)
            {
                listaCats.SelectedIndex = 0;
                // Measures the text up to the middle of the tag. The offset is that width + 2 −
                // maxWidth/2. A negative result is clamped to 5. Otherwise, if width + 2 +
                // maxWidth exceeds the box, the popup is right-aligned 5 px from the edge. For a
                // width of 100, maxWidth 80 and a box of 150, the first offset is 62, then 182 >
                // 150 gives 65.
                FormattedText wtext = new FormattedText(txt.Text.Substring(0, pos),
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(txt.FontFamily, txt.FontStyle, txt.FontWeight, txt.FontStretch), txt.FontSize,
                Brushes.Black, null,
                 TextFormattingMode.Ideal, VisualTreeHelper.GetDpi(txt).PixelsPerDip);
                popup1.HorizontalOffset = wtext.Width + 2 - (maxWidth / 2);
                if (popup1.HorizontalOffset < 0)
                {
                    popup1.HorizontalOffset = 5;
                }
                else if (wtext.Width + 2 + maxWidth > txt.ActualWidth)
                {
                    popup1.HorizontalOffset = txt.ActualWidth - 5 - maxWidth;
                }
                popup1.IsOpen = true;
            }
        }

        /// <summary>
        /// Finds the tag at the caret again and replaces it with the selected entry, which is
        /// wrapped as #{...} when it contains a space. The caret ends just after the inserted tag.
        /// </summary>
        private void Reemplazar()
        {
            popup1.IsOpen = false;
            (int inicioCat, string cat) = BuscarPosicionHashtag();
            if (inicioCat != -1)
            {
                string item = (string)((ListBoxItem)listaCats.SelectedItem).Content;
                item = item.Contains(' ') ? "#{" + item + "}" : "#" + item;
                mutexEventos = true;
                txt.Text = txt.Text.Remove(inicioCat, cat.Length).Insert(inicioCat, item);
                txt.CaretIndex = inicioCat + item.Length;
                mutexEventos = false;
            }
        }

        /// <summary>
        /// Uses the same scan as the tag search on the trimmed text, but copies characters that are
        /// not part of a tag. A #word tag is removed together with the space after it, and a final
        /// #word with no trailing space ends the scan. For example, "hola #a mundo" gives "hola
        /// mundo". An unmatched #{ is copied as text.
        /// </summary>
        public string GetTexto()
        {
            string texto = "";
            string comparar = txt.Text.Trim();
            for (int i = 0; i < comparar.Length; i++)
            {
                if (comparar.StartsWith("#{"))
                {
                    int p = comparar.IndexOf('}');
                    int p2 = comparar.Remove(0, 1).IndexOf('#'); //ignorar el primero
                    if (p != -1 && (p2 == -1 || p2 > p))
                    {
                        comparar = comparar.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                }
                else if (comparar.StartsWith('#'))
                {
                    int p = comparar.IndexOf(' ');
                    if (p != -1)
                    {
                        comparar = comparar.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                texto += comparar[0];
                comparar = comparar.Remove(0, 1);
                i = -1;
            }
            return texto;
        }
        /// <summary>
        /// Returns the tag names without delimiters, in order of appearance and with duplicates
        /// kept. For example, "x #{a b} #c" gives ["a b", "c"].
        /// </summary>
        public List<string> GetCategorias()
        {
            string texto = txt.Text;
            List<string> cats = new List<string>();
            for (int i = 0; i < texto.Length; i++)
            {
                if (texto.StartsWith("#{"))
                {
                    int p = texto.IndexOf('}');
                    int p2 = texto.Remove(0, 1).IndexOf('#'); //ignorar el primero
                    if (p != -1 && (p2 == -1 || p2 > p))
                    {
                        cats.Add(texto.Substring(2, p - 2));
                        texto = texto.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                }
                else if (texto.StartsWith('#'))
                {
                    int p = texto.IndexOf(' ');
                    if (p == -1)
                    {
                        if (texto.Length <= 1)
                        {
                            break;
                        }
                        cats.Add(texto.Remove(0, 1));
                        break;
                    }
                    else
                    {
                        cats.Add(texto.Substring(1, p - 1));
                        texto = texto.Remove(0, p + 1);
                        i = -1;
                        continue;
                    }
                }
                texto = texto.Remove(0, 1);
                i = -1;
            }
            return cats;
        }
    }
}
