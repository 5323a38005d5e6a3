/*
 * A WPF window that lists user accounts and lets the operator add, edit and delete them through
 * PasarelaBD.CUsuario. The combo box holds CModeloCombo items, each with a user's id, login and
 * type. Selecting an item fills the edit fields, and Guardar_Click writes them back, inserting a
 * new record when the id is null. Users of type Lectura or Normal see only their own account and
 * cannot add, delete, change the type or rename. Each successful save or delete reloads the list
 * through LeerUsuarios, and the add button follows GCSesion.ComprobarLimiteUsuarios.
 */
using ComplementosInterfaz;
using GEnums;
using Globales;
using static Globales.Sesion;
using GMsj;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Traductor;

namespace Aire.Login {
	/// <summary>
	///   Lógica de interacción para VUsuarios.xaml
	/// </summary>
	public partial class VUsuarios : Ventana {
		public VUsuarios() {
			this.InitializeComponent();

			// Lectura and Normal users may edit only their own account, so the controls that
			// create or remove accounts, or change the type or login, are disabled.
			if(GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Lectura || GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Normal) {
				this.btAñadir.IsEnabled = false;
				this.btBorrar.IsEnabled = false;
				this.cbTipo.IsEnabled = false;
				this.txtUsuario.IsEnabled = false;
			}

			// When ComprobarLimiteUsuarios returns true, adding is blocked. Borrar_Click and
			// Guardar_Click check it again after the user count changes.
			if(GCSesion.ComprobarLimiteUsuarios())
				this.btAñadir.IsEnabled = false;
		}

        private void Ventana_Loaded(object sender, RoutedEventArgs e) {
			this.LeerUsuarios();

			// An empty list, for example when GetLista fails, closes the window right after
			// loading.
			if(this.cbUsuarios.Items.Count == 0)
				this.Close();
		}

		/// <summary>
		/// Resets the edit fields and refills the combo. Any pending "New user" entry is dropped
		/// too, because it exists only among the combo items.
		/// </summary>
		private void LeerUsuarios() {
			this.cbUsuarios.Items.Clear();
			this.txtUsuario.Text = null;
			this.txtPass.Password = null;
			this.txtPassVisto.Text = null;
			this.gbModificar.IsEnabled = false;

			if(PasarelaBD.CUsuario.GetLista(out List<DataSetsBase.Base.Usuario> usuarios)) {
				if(GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Lectura || GCSesion.Usuarios_GetTipoConectado() == TipoUsuario.Normal) {
					// First throws if the connected id is missing from the list.
					DataSetsBase.Base.Usuario usuario = usuarios.First(x => x.Id == GCSesion.Usuarios_GetIdConectado());

					this.cbUsuarios.Items.Add(new CModeloCombo(usuario.Id, usuario.Login, usuario.Tipo));
					// Selecting index 0 fires ComboBox_SelectionChanged, which fills the fields
					// for the user's own account. For other user types nothing is selected, so the
					// edit group stays disabled until a choice is made.
					this.cbUsuarios.SelectedIndex = 0;
				}
				else
					foreach(DataSetsBase.Base.Usuario usuario in usuarios)
						this.cbUsuarios.Items.Add(new CModeloCombo(usuario.Id, usuario.Login, usuario.Tipo));
			}
		}

		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			txtPass.Password = "";

			if(this.cbUsuarios.SelectedIndex == -1) {
				this.txtUsuario.Text = "";
				this.btBorrar.IsEnabled = false;
				this.gbModificar.IsEnabled = false;
			}
			else {
				this.gbModificar.IsEnabled = true;
				this.txtUsuario.Text = ((CModeloCombo)this.cbUsuarios.SelectedItem).login;
				// The cbTipo index is the TipoUsuario byte value minus one, so a type with value 1
				// maps to index 0. Guardar_Click adds the one back.
				this.cbTipo.SelectedIndex = ((byte)((CModeloCombo)this.cbUsuarios.SelectedItem).tipo) - 1;
				// The connected user cannot delete their own account.
				this.btBorrar.IsEnabled = ((CModeloCombo)this.cbUsuarios.SelectedItem).id != GCSesion.Usuarios_GetIdConectado();

				// A null id marks the unsaved new entry, which needs a password, so the password
				// checkbox is forced on and locked.
				if(((CModeloCombo)this.cbUsuarios.SelectedItem).id == null) {
					this.chkPass.IsChecked = true;
					this.chkPass.IsEnabled = false;
				}
				else {
					this.chkPass.IsEnabled = true;
					this.chkPass.IsChecked = false;
				}
			}
		}

		private void Borrar_Click(object sender, RoutedEventArgs e) {
			// The order of the conditions matters: Borrar runs only after the selection is
			// confirmed to be a stored user other than the connected one.
			if(this.cbUsuarios.SelectedIndex != -1 && ((CModeloCombo)this.cbUsuarios.SelectedItem).id != null && ((CModeloCombo)this.cbUsuarios.SelectedItem).id != GCSesion.Usuarios_GetIdConectado() && PasarelaBD.CUsuario.Borrar(((CModeloCombo)this.cbUsuarios.SelectedItem).id.Value)) {
				MsgBox.Ver(UILocal.Cadena<App>("User deleted."), "Aire.e", MessageBoxButton.OK, MessageBoxImage.Information);
				this.LeerUsuarios();

				if(!GCSesion.ComprobarLimiteUsuarios())
					this.btAñadir.IsEnabled = true;
			}
		}

		private void Guardar_Click(object sender, RoutedEventArgs e) {
			// Rejects an empty login, a missing selection, the literal "sfadmin@" and the
			// new-entry placeholder text, all compared case-insensitively.
			if(this.txtUsuario.Text.Trim().Length == 0 || this.cbUsuarios.SelectedIndex == -1 || this.txtUsuario.Text.Trim().Equals("sfadmin@", System.StringComparison.CurrentCultureIgnoreCase) || this.txtUsuario.Text.Trim().Equals("(" + UILocal.Cadena<App>("New user") + ")", System.StringComparison.CurrentCultureIgnoreCase))
				MsgBox.Ver(UILocal.Cadena<App>("Wrong user or password."), "Aire.e", MessageBoxButton.OK, MessageBoxImage.Information);
			else {
				// A login that matches any other combo item is refused.
				foreach(CModeloCombo combo in this.cbUsuarios.Items)
					if(combo.login.Equals(this.txtUsuario.Text.Trim(), System.StringComparison.CurrentCultureIgnoreCase) && combo != this.cbUsuarios.SelectedItem) {
						MsgBox.Ver(UILocal.Cadena<App>("Wrong user or password."), "Aire.e", MessageBoxButton.OK, MessageBoxImage.Information);
						return;
					}

				// The password is sent as the lower-case hex MD5 of the entered text, or as null
				// when chkPass is unchecked.
				string password = this.chkPass.IsChecked == true ? System.Convert.ToHexStringLower(MD5.HashData(Encoding.Default.GetBytes(this.txtPass.Password))) : null;
				TipoUsuario tipo;

				// The connected user keeps their current type, so no one can change their own type
				// through cbTipo.
				if(((CModeloCombo)this.cbUsuarios.SelectedItem).id != GCSesion.Usuarios_GetIdConectado())
					tipo = (TipoUsuario)(byte)(this.cbTipo.SelectedIndex + 1);
				else
					tipo = ((CModeloCombo)this.cbUsuarios.SelectedItem).tipo;

				if(((CModeloCombo)this.cbUsuarios.SelectedItem).id == null) {
					// A new record is passed with ushort.MaxValue as its Id.
					if(PasarelaBD.CUsuario.Guardar(new DataSetsBase.Base.Usuario() {
						Id = ushort.MaxValue,
						Login = this.txtUsuario.Text.Trim(),
						Password = password,
						Tipo = (TipoUsuario)(byte)(this.cbTipo.SelectedIndex + 1)
					})) {
						MsgBox.Ver(UILocal.Cadena<App>("New user added."), "Aire.e", MessageBoxButton.OK, MessageBoxImage.Information);
						this.LeerUsuarios();

						// An addition may reach the limit, so adding is disabled again when it
						// does.
						if(GCSesion.ComprobarLimiteUsuarios())
							this.btAñadir.IsEnabled = false;
					}
				}
				else {
					if(this.chkPass.IsChecked != true)
						password = null;

					if(PasarelaBD.CUsuario.Guardar(new DataSetsBase.Base.Usuario() {
						Id = ((CModeloCombo)this.cbUsuarios.SelectedItem).id!.Value,
						Login = this.txtUsuario.Text.Trim(),
						Password = password,
						Tipo = tipo
					})) {
						MsgBox.Ver(UILocal.Cadena<App>("User modified."), "Aire.e", MessageBoxButton.OK, MessageBoxImage.Information);
						this.LeerUsuarios();
					}
				}
			}
		}
		
		private void Añadir_Click(object sender, RoutedEventArgs e) {
			// Only one unsaved new entry is allowed at a time.
			foreach(CModeloCombo combo in this.cbUsuarios.Items)
				if(combo.id == null)
					return;

			this.txtPass.Password = "";
			// Inserting at index 0 and selecting it fires ComboBox_SelectionChanged, which locks
			// chkPass on because the id is null.
			this.cbUsuarios.Items.Insert(0, new CModeloCombo(null, "(" + UILocal.Cadena<App>("New user") + ")", TipoUsuario.Normal));
			this.cbUsuarios.SelectedIndex = 0;
		}

		/// <summary>
		/// While the label is held down, the password shows in plain text in txtPassVisto.
		/// Label_MouseUp copies any edit back into the PasswordBox.
		/// </summary>
		private void Label_MouseDown(object sender, MouseButtonEventArgs e) {
			if(this.chkPass.IsChecked == true) {
				this.txtPass.Visibility = Visibility.Hidden;
				this.txtPassVisto.Visibility = Visibility.Visible;
				this.txtPassVisto.Text = this.txtPass.Password;
			}
		}

		private void Label_MouseUp(object sender, MouseButtonEventArgs e) {
			if(this.chkPass.IsChecked == true) {
				this.txtPassVisto.Visibility = Visibility.Hidden;
				this.txtPass.Visibility = Visibility.Visible;
				this.txtPass.Password = this.txtPassVisto.Text;
			}
		}

		/// <summary>
		/// A combo item that holds a user's id (null for an unsaved entry), login and type, and
		/// displays the login as its content.
		/// </summary>
		private class CModeloCombo : ComboBoxItem {
            public CModeloCombo(ushort? id_usuario, string login, TipoUsuario tipo) {
				this.id = id_usuario;
				this.login = login;
				this.tipo = tipo;
				base.Content = login;
            }

			public ushort? id;
			public string login;
			public TipoUsuario tipo;
        }
    }
}
