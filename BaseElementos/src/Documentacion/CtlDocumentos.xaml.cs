/*
 * Keeps the notes and the list of attached documents (local files, network paths and web
 * addresses) for either an element or an environment, filling the list on construction and writing
 * it back on save. Both constructors and the menu handlers send every address through
 * AñadirALista, which may rewrite a mapped-drive path to its network form, picks an icon and adds
 * a ModeloDataView row to ListView1. The GuardarDataset overloads rebuild the stored attachment
 * collection from those rows. Which overload works depends on the constructor used: the element
 * overload needs padre and the environment overload needs dsa when given null.
 */
using Traductor;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Management;
using GMsj;
using PasarelaBD;
using Microsoft.VisualBasic;

namespace BaseElementos.Documentacion
{
    public partial class CtlDocumentos : UserControl, IDisposable, IBGuardable, IEtnGuardable
    {
        /// <summary>
        /// Set only by the element constructor; null when the control was built for an environment.
        /// </summary>
        private readonly Elementos.CElemento padre;
        /// <summary>
        /// Set only by the environment constructor; the element constructor leaves it null.
        /// </summary>
        private readonly DataSetsBase.DatasetACV dsa;
        #region Dispose

        private bool disposed;

        /// <summary>
        /// Nothing is released here; the flag only turns repeated calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Crea un control documentacion de un elemento y lo llena con los datos necesarios
        /// </summary>
        /// <param name="el">El elemento que tiene el control de documentacion</param>
        public CtlDocumentos(Elementos.CElemento el)
        {
            InitializeComponent();
            padre = el;
            txtNotas.Text = el.GetDatosBase().Notas;
            // The list is emptied before loading so it holds only this element's attachments.
            ListView1.Items.Clear();

            // A null attachment collection means the element has no documents; the list stays
            // empty.
            if (padre.GetDatosBase().DocumentoAdjuntoFK != null)
            {
                foreach (DocumentoAdjunto item in padre.GetDatosBase().DocumentoAdjuntoFK)
                {
                    // Stored addresses go through the same path as new ones, so a local path that
                    // fails network translation is not shown.
                    AñadirALista(item.Direccion);
                }
            }
        }

        /// <summary>
        /// Crea un control documentacion de un entorno y lo llena con los datos necesarios
        /// </summary>
        /// <param name="dsa">El datasetacv donde se encuentra el entorno</param>
        public CtlDocumentos(DataSetsBase.DatasetACV dsa)
        {
            InitializeComponent();
            padre = null;
            this.dsa = dsa;
            // The environment's notes and attachments are used here instead of an element's.
            txtNotas.Text = dsa.Entorno.Notas;
            ListView1.Items.Clear();

            if (dsa.Entorno.EntornoDocumentoAdjuntoFK != null)
            {
                foreach (EntornoDocumentoAdjunto item in dsa.Entorno.EntornoDocumentoAdjuntoFK)
                {
                    AñadirALista(item.Direccion);
                }
            }
        }

        /// <summary>
        /// Guarda todos los datos necesarios de el elemento
        /// </summary>
        public bool GuardarDataset(Elemento elemento)
        {
            // With a null argument the control writes into its own element, which needs the
            // element constructor.
            Elemento el = elemento ?? padre.GetDatosBase();

            el.Notas = txtNotas.Text.Trim();
            // The old list is cleared before being replaced, so any other holder of that list also
            // sees it empty.
            el.DocumentoAdjuntoFK?.Clear();
            // Ids restart at 1 on every save and follow the current row order, for example three
            // rows get ids 1, 2 and 3.
            ushort i = 1;
            el.DocumentoAdjuntoFK = new List<DocumentoAdjunto>();
            foreach (ModeloDataView item in ListView1.Items)
            {
                el.DocumentoAdjuntoFK.Add(new DocumentoAdjunto()
                {
                    Id = i++,
                    IdElemento = el.Id,
                    IdEntorno = el.IdEntorno,
                    Direccion = item.Direccion
                });
            }

            return true;
        }

        /// <summary>
        /// Guarda todos los datos necesarios del entorno actual
        /// </summary>
        public bool GuardarDataset(Entorno entorno)
        {
            // With a null argument the control writes into the environment of dsa, which needs the
            // environment constructor.
            Entorno ent = entorno ?? dsa.Entorno;

            ent.Notas = txtNotas.Text.Trim();
            ent.EntornoDocumentoAdjuntoFK?.Clear();
            ushort i = 1;
            // Same rebuild as the element overload: the collection is replaced and ids run from 1
            // in row order.
            ent.EntornoDocumentoAdjuntoFK = new List<EntornoDocumentoAdjunto>();
            foreach (ModeloDataView item in ListView1.Items)
            {
                ent.EntornoDocumentoAdjuntoFK.Add(new EntornoDocumentoAdjunto()
                {
                    Id = i++,
                    IdEntorno = ent.Id,
                    Direccion = item.Direccion
                });
            }

            return true;
        }

        /// <summary>
        /// Añade una nueva direccion de archivo a la lista, cogiendo el icono adecuado
        /// </summary>
        /// <param name="direccion">La direccion del archivo a añadir</param>
        private void AñadirALista(string direccion)
        {
            // Only addresses that are neither network paths nor web addresses are translated; if
            // translation fails the address is dropped without adding a row.
            if (!direccion.StartsWith(@"\\") &&
                    !direccion.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) &&
                    !direccion.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
            {
                if (!TraducirARutaDeRed(ref direccion))
                {
                    return;
                }
            }

            // Web addresses get the generic icon; file paths ask the shell for their associated
            // icon.
            System.Drawing.Icon icon = null;
            if (!direccion.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) &&
                    !direccion.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    StringBuilder sb = new StringBuilder(direccion);
                    int indice = 0;
                    // Any failure while extracting the icon is swallowed and the generic icon is
                    // used below.
                    icon = System.Drawing.Icon.FromHandle(NativeMethods.ExtractAssociatedIcon(new HandleRef(null, IntPtr.Zero), sb, ref indice));
                }
                catch { }
            }
            else
            {
                icon = System.Drawing.SystemIcons.WinLogo;
            }

            if (icon == null)
            {
                icon = System.Drawing.SystemIcons.WinLogo;
            }

            FileInfo fiArchivo = null;

            // If no FileInfo can be built from the address, the row is added below only for web
            // addresses.
            try
            {
                fiArchivo = new FileInfo(direccion);
            }
            catch { }

            ImageSource imSource = Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                new Int32Rect(0, 0, icon.Height, icon.Width),
                BitmapSizeOptions.FromEmptyOptions());

            // The icon is disposed only after the image source has been created from its handle.
            icon.Dispose();
            // Duplicate checking happens only on this branch, comparing full addresses without
            // regard to case under the current culture.
            if (fiArchivo != null)
            {
                bool existe = false;
                foreach (ModeloDataView item in ListView1.Items)
                {
                    if (item.Direccion.Equals(direccion, StringComparison.CurrentCultureIgnoreCase))
                    {
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    ListView1.Items.Add(new ModeloDataView(fiArchivo.Name, imSource, direccion));
                }
            }
            else
            {
                if (direccion.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) ||
                    direccion.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Rows in this branch show the full address as their name.
                    ListView1.Items.Add(new ModeloDataView(direccion, imSource, direccion));
                }
            }
        }

        /// <summary>
        /// Returns false only when an exception occurs; a local path on a non-network drive still
        /// returns true and stays unchanged.
        /// </summary>
        private static bool TraducirARutaDeRed(ref string ruta)
        {
            if (ruta.StartsWith(@"\\"))
            {
                return true;
            }
            bool esRed = false;
            try
            {
                // The root is lowercased and matched against each network drive's root, e.g.
                // Z:\docs\a.pdf gives z:\.
                string letra = Directory.GetDirectoryRoot(ruta).ToLower();
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.DriveType == DriveType.Network && drive.RootDirectory.FullName.Equals(letra, StringComparison.CurrentCultureIgnoreCase))
                    {
                        ManagementObject mo = new ManagementObject();
                        // Removing the backslash from the root gives the drive name the query
                        // uses, e.g. z:.
                        mo.Path = new ManagementPath("Win32_LogicalDisk='" + letra.Replace(@"\", "") + "'");
                        // The drive's provider name replaces the root, e.g. z:\docs\a.pdf becomes
                        // \\server\share\docs\a.pdf.
                        ruta = Convert.ToString(mo["ProviderName"]) + @"\" + ruta.Remove(0, letra.Length);
                        esRed = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Ver(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // A local path is only warned about in SQL Server mode; it is still accepted.
            if (!esRed)
            {
                if (CEstado.EsSQLServer())
                {
                    MsgBox.Ver(ResC.Cadena("Only files from network drives are allowed with Aire.e online licenses."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            return true;
        }

        /// <summary> 
        /// NativeMethods
        /// </summary>
        [System.Security.SuppressUnmanagedCodeSecurity]
        private class NativeMethods
        {
            /// <summary>
            /// ExtractAssociatedIcon
            /// </summary>
            [System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = CharSet.Unicode)]
            internal static extern IntPtr ExtractAssociatedIcon(HandleRef hInst, StringBuilder iconPath, ref int index);
            /// <summary>
            /// The private constructor keeps the class from being instantiated; it only holds the
            /// external declaration.
            /// </summary>
            private NativeMethods() { }
        }

        #region Clases

        /// <summary>
        /// Modelo del listview con direccion, icono y nombre
        /// </summary>
        private class ModeloDataView
        {
            /// <summary>
            /// Crea el modelo con direccion, icono y nombre
            /// </summary>
            public ModeloDataView(string nombre, ImageSource imagen, string direccion)
            {
                Nombre = nombre;
                Imagen = imagen;
                Direccion = direccion;
            }

            /// <summary>
            /// El nombre del archivo
            /// </summary>
            public string Nombre { get; set; }
            /// <summary>
            /// El icono del archivo
            /// </summary>
            public ImageSource Imagen { get; set; }
            /// <summary>
            /// La direccion del archivo
            /// </summary>
            public string Direccion { get; set; }
        }
        #endregion

        #region Eventos

        private void ListView1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opening needs a double click with exactly one row selected; any launch error is
            // ignored.
            if (e.ClickCount == 2 && ListView1.SelectedItems.Count == 1)
            {
                try
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(((ModeloDataView)ListView1.SelectedItems[0]).Direccion) { UseShellExecute = true });
                }
                catch
                {

                }
            }
        }

        private void FmnAbrir_Click(object sender, RoutedEventArgs e)
        {
            // Every selected row is opened through the shell, and a failure on one does not stop
            // the rest.
            foreach (ModeloDataView item in ListView1.SelectedItems)
            {
                try
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(item.Direccion) { UseShellExecute = true });
                }
                catch
                {

                }
            }
        }

        private void FmnNuevaUrl_Click(object sender, RoutedEventArgs e)
        {
            string url = Interaction.InputBox(ResC.Cadena("URL address of the website"), ResC.CadenaV("sf184"), "http://");
            // An empty result, as when the input box is cancelled, adds nothing; only http or
            // https addresses are accepted.
            if (url.Length != 0)
            {
                if (url.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) ||
                    url.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
                {
                    AñadirALista(url);
                }
            }
        }

        private void FmnNuevo_Click(Object sender, RoutedEventArgs e)
        {
            // Several files can be picked at once; each goes through AñadirALista separately.
            Microsoft.Win32.OpenFileDialog dialogoArchivo = new Microsoft.Win32.OpenFileDialog
            {
                Filter = ResC.Cadena("s063"),
                RestoreDirectory = true,
                Multiselect = true
            };

            if (!dialogoArchivo.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            foreach (string item in dialogoArchivo.FileNames)
            {
                AñadirALista(item);
            }
        }

        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            // The first selected row is removed repeatedly because each removal shrinks
            // SelectedItems, so a foreach over it would change the collection while enumerating
            // it.
            while (ListView1.SelectedItems.Count > 0)
            {
                ListView1.Items.Remove(ListView1.SelectedItems[0]);
            }
        }
        #endregion
    }
}
