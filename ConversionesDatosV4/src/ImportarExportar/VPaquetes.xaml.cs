using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.ACV;
using GMsj;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Traductor;

namespace ImportarExportar
{
	public partial class VPaquetes : VentanaBase
	{
		private readonly Package zip;
		/// <summary>
		/// Cancel flag shared with the worker thread, always read and written through Interlocked;
		/// 1 means cancel requested.
		/// </summary>
		private int cancelar;
		/// <summary>
		/// Only the packing constructor sets this, so the unpacking constructor leaves it false.
		/// </summary>
		private readonly bool comprimir;
		private readonly List<FileInfo> archivos = new();
		private readonly List<Uri> uris = new();
		private readonly List<long> tams = new();
		private readonly List<DatasetACV>? entornos;
		private readonly string? rutaAdjuntos;
		private readonly IProgress<object[]> stIni;
		private readonly IProgress<long> stBarra;
		private readonly List<string>? archivosOK;

		/// <summary>
		/// Comprimir
		/// </summary>
		public VPaquetes(List<FileInfo> archivos, List<Uri> uris, List<long> tams, ref Package zip)
		{
			// Set before InitializeComponent so the flag is ready before Loaded can fire.
			comprimir = true;
			InitializeComponent();
			this.archivos = archivos;
			this.uris = uris;
			this.tams = tams;
			this.zip = zip;
			stIni = new Progress<object[]>(EstadoIni);
			stBarra = new Progress<long>(EstadoBarra);
		}

		/// <summary>
		/// Descomprimir
		/// </summary>
		public VPaquetes(List<DatasetACV> entornos, List<string> archivos, Package zip, string rutaAdjuntos)
		{
			InitializeComponent();
			this.zip = zip;
			this.entornos = entornos;
			this.rutaAdjuntos = rutaAdjuntos;
			stIni = new Progress<object[]>(EstadoIni);
			stBarra = new Progress<long>(EstadoBarra);
			// The caller's list is used directly, not copied, so files extracted from source parts
			// are added to it and are visible to the caller.
			archivosOK = archivos;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (comprimir)
			{
				Task.Run(() =>
				{
					Comprimir();

				}).ContinueWith(p =>
				{
					// Packing has no return value, so the continuation reads the cancel flag,
					// which is raised both by the button and by an exception in Comprimir.
					if (cancelar == 1)
						Cancelar();
					else
						Terminar();

				}, TaskScheduler.FromCurrentSynchronizationContext());
			}
			else
			{
				Task.Run(() =>
				{
					return Descomprimir();

				}).ContinueWith(p =>
				{
					// If Descomprimir throws, the faulted task closes the window as cancelled.
					if (p.Status == TaskStatus.RanToCompletion && p.Result)
						Terminar();
					else
						Cancelar();

				}, TaskScheduler.FromCurrentSynchronizationContext());
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			Interlocked.Exchange(ref cancelar, 1);
		}

		private void Cancelar()
		{
			DialogResult = false;
			Close();
		}

		private void Terminar()
		{
			DialogResult = true;
			Close();
		}

		private void EstadoIni(object[] datos)
		{
			// The boxed value must be a long, because the unboxing cast fails for any other
			// numeric type.
			pb1.Maximum = (long)datos[0];
			pb1.Value = 0;
			txt1.Text = (string)datos[1];
			txt2.Text = (string)datos[2];
		}

		private void EstadoBarra(long v)
		{
			// Adds the reported byte count to the bar, so it reaches Maximum once the whole part
			// has been reported.
			pb1.Value += v;
		}

		private void Comprimir()
		{
			try
			{
				for (int i = 0; i < archivos.Count; i++)
				{
					// uris, tams and archivos are matched by index and must have the same length.
					Uri ruta = PackUriHelper.CreatePartUri(uris[i]);
					PackagePart part = zip.CreatePart(ruta, "application/octet-stream", CompressionOption.NotCompressed);
					// A false result means cancel; stop and leave the parts already written in the
					// package.
					if (!Empaquetar(archivos[i], tams[i], ref part))
						break;
				}
			}
			catch (Exception ex)
			{
				MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
				Interlocked.Exchange(ref cancelar, 1);
			}
		}

		private bool Empaquetar(FileInfo archivo, long tam, ref PackagePart part)
		{
			stIni.Report(new object[] { tam, ResC.CadenaV("sf388"), archivo.Name });

			byte[] buffer = new byte[8192];
			int bytesRead;
			using FileStream tStream = new(archivo.FullName, FileMode.Open, FileAccess.Read);
			using (var outStream = part.GetStream())
			{
				while ((bytesRead = tStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					stBarra.Report(bytesRead);
					outStream.Write(buffer, 0, bytesRead);
					// Only reads the flag, because exchanging 1 for 1 never changes it.
					if (Interlocked.CompareExchange(ref cancelar, 1, 1) == 1)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Comprueba los archivos de las fuentes, se intenta conservar la referencia de los archivos si se repiten
		/// </summary>
		private bool DescomprimirAntiguo()
		{
			foreach (var part in zip.GetParts().Cast<ZipPackagePart>())
			{
				if (part.Uri.OriginalString.StartsWith("/interno/") || part.Uri.OriginalString.StartsWith("/externo/"))
				{
					// Both prefixes are 9 characters long, so Substring(9) leaves the file name
					// for either one.
					string name = part.Uri.OriginalString.Substring(9);
					_ = Path.GetExtension(name);
					string nameWithoutExtension = Path.GetFileNameWithoutExtension(name);
					// The file name is expected to be "dataset,table" and anything else throws;
					// narrowing to ushort keeps only the low 16 bits.
					ushort idDataset = (ushort)int.Parse(nameWithoutExtension.Split(',')[0]);
					int idTabla = int.Parse(nameWithoutExtension.Split(',')[1]);
					if (part.Uri.OriginalString.StartsWith("/interno/"))
						idTabla = -idTabla - 1;
					ushort idItem = (ushort)idTabla;
					if (part.Uri.OriginalString.StartsWith("/externo/") || part.Uri.OriginalString.StartsWith("/interno/"))
					{
						foreach (var acv in entornos!)
						{
							if (acv.Entorno.Id == idDataset)
							{
								bool fin = false;
								if (acv.Entorno.EntornoDocumentoAdjuntoFK is not null)
								{
									foreach (var doc in acv.Entorno.EntornoDocumentoAdjuntoFK)
									{
										if (doc.Id == idItem)
										{
											// One failed extraction undoes every file written so
											// far in this pass.
											if (!GetArchivo(archivosOK!, doc, part))
												goto fin; // para salir por completo de todos los for, si no hay que borrar
											fin = true;
											break;
										}
									}
									// The first match inside the dataset wins, and the element
									// lists are not searched after it.
									if (fin)
										break;//si ya encontrado, salir
								}
								foreach (var elemento in acv.Elementos)
								{
									if (elemento.DocumentoAdjuntoFK is not null)
									{
										foreach (var doc in elemento.DocumentoAdjuntoFK)
										{
											if (doc.Id == idItem)
											{
												if (!GetArchivo(archivosOK!, doc, part))
													goto fin; // para salir por completo de todos los for, si no hay que borrar
												fin = true;
												break;
											}
										}
										if (fin)
											break;//si ya encontrado, salir
									}
								}
								if (fin)
									break;//si ya encontrado, salir
							}
						}
					}
					continue;
				}
				continue;
			}
			return true;
		fin: // un error al añadir archivo, borrar archivos creados y salir
			foreach (var archivo in archivosOK!)
			{
				try
				{
					File.Delete(archivo);
				}
				catch
				{ }
			}
			// The list is emptied after the files are deleted, so it no longer names deleted
			// paths.
			archivosOK!.Clear();
			return false;
		}

		private bool Descomprimir()
		{
			// Source parts go first, and their failure stops the run before any /adjuntos/ part is
			// touched.
			if (!DescomprimirAntiguo()) // descomprime los archivos de las fuentes
				return false;
			// Collision names for attachments start from the source files in archivosOK, so an
			// attachment never takes the name of a file this import has just extracted.
			List<string> archivosOK2 = new(archivosOK!);
			foreach (var part in zip.GetParts().Cast<ZipPackagePart>())
			{
				if (part.Uri.OriginalString.StartsWith("/adjuntos/"))
				{
					string name = part.Uri.OriginalString.Substring(10);
					_ = Path.GetExtension(name);
					string nameWithoutExtension = Path.GetFileNameWithoutExtension(name);
					ushort idEntorno = (ushort)int.Parse(nameWithoutExtension.Split(',')[0]);
					ushort idAdjunto = ushort.Parse(nameWithoutExtension.Split(',')[1]);
					// The file name is "entorno,adjunto,elemento"; an elemento of ushort.MaxValue
					// marks an attachment that belongs to the dataset itself and not to one of its
					// elements.
					ushort idElemento = ushort.Parse(nameWithoutExtension.Split(',')[2]);
					if (part.Uri.OriginalString.StartsWith("/adjuntos/"))
					{
						foreach (var acv in entornos!)
						{
							if (acv.Entorno.Id == idEntorno)
							{
								bool fin = false;
								if (acv.Entorno.EntornoDocumentoAdjuntoFK is not null)
								{
									foreach (var doc in acv.Entorno.EntornoDocumentoAdjuntoFK)
									{
										if (doc.Id == idAdjunto && idElemento == ushort.MaxValue)
										{
											if (!GetArchivo(archivosOK2, doc, part))
												goto fin; // para salir por completo de todos los for, si no hay que borrar
											fin = true;
											break;
										}
									}
									if (fin)
										break;//si ya encontrado, salir
								}
								foreach (var elemento in acv.Elementos)
								{
									if (elemento.DocumentoAdjuntoFK is not null)
									{
										foreach (var doc in elemento.DocumentoAdjuntoFK)
										{
											if (doc.Id == idAdjunto && doc.IdElemento == idElemento)
											{
												if (!GetArchivo(archivosOK2, doc, part))
													goto fin; // para salir por completo de todos los for, si no hay que borrar
												fin = true;
												break;
											}
										}
										if (fin)
											break;//si ya encontrado, salir
									}
								}
								if (fin)
									break;//si ya encontrado, salir
							}
						}
					}
					continue;
				}
				continue;
			}
			return true;
		// Only the attachments from this pass are deleted; source files already extracted stay on
		// disk.
		fin: // un error al añadir archivo, borrar archivos creados y salir
			foreach (var archivo in archivosOK2.Except(archivosOK!))
			{
				try
				{
					File.Delete(archivo);
				}
				catch
				{ }
			}
			archivosOK2.Clear();
			return false;
		}

		/// <summary>
		/// Comprueba si existe el archivo, sino intenta extraerlo del .zin. Devuelve false si no se puede extraer
		/// </summary>
		private bool GetArchivo(List<string> archivosOK, IDocumentoAdjunto doc, PackagePart part)
		{
			// El archivo hay que intentar extraerlo del .zin
			string dir = rutaAdjuntos + "\\" + Path.GetFileName(doc.Direccion);
			int i = 1;
			// Matching is case-insensitive because names are stored lower-cased. For example,
			// a.pdf, then a{1}.pdf, then a{2}.pdf.
			while (archivosOK.IndexOf(dir.ToLower()) != -1)
			{
				dir = rutaAdjuntos + "\\" + Path.GetFileNameWithoutExtension(doc.Direccion) + "{" + i.ToString() + "}" + Path.GetExtension(doc.Direccion);
				i++;
			}
			// An existing file at the chosen path is reused without extraction, and the document
			// is relinked to it.
			if (!File.Exists(dir))
			{
				if (!Extraer(dir, part))
					return false;
			}
			// The document is relinked only after the file exists on disk.
			doc.Direccion = dir;
			archivosOK.Add(dir.ToLower());
			return true;
		}

		/// <summary>
		/// Extraer el archivo comprimido. Devuelve false si se cancela o se produce un error. En caso de error o cancelación borra el archivo creado
		/// </summary>
		private bool Extraer(string archivo, PackagePart part)
		{
			long total;
			try
			{
				using Stream inStream = part.GetStream(FileMode.Open, FileAccess.Read);
				// Opens the part once just to size the progress bar before copying.
				total = inStream.Length;
			}
			catch (Exception ex)
			{
				MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			stIni.Report(new object[] { total, ResC.CadenaV("sf389"), Path.GetFileName(archivo) });

			int bytesRead;
			byte[] buffer = new byte[8192];
			try
			{
				// CreateNew throws if the file already exists, so existing files are never
				// overwritten.
				using (FileStream tStream = new(archivo, FileMode.CreateNew, FileAccess.Write))
				{
					try
					{
						using (Stream inStream = part.GetStream(FileMode.Open, FileAccess.Read))
						{
							while ((bytesRead = inStream.Read(buffer, 0, buffer.Length)) > 0)
							{
								stBarra.Report(bytesRead);

								tStream.Write(buffer, 0, bytesRead);

								// This read also resets the flag to 0, so after a cancel the run
								// returns false and the continuation closes the window as
								// cancelled.
								if (Interlocked.CompareExchange(ref cancelar, 0, 1) == 1)
								{
									// The stream is released before the delete because an open
									// handle would block it.
									tStream.Dispose();
									try
									{
										File.Delete(archivo);
									}
									catch
									{ }
									return false; // se ha cancelado
								}
							}
							tStream.Flush();
						}
					}
					catch (Exception ex)
					{
						tStream.Dispose();
						try
						{
							File.Delete(archivo);
						}
						catch
						{ }
						MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
			return true;
		}
	}
}
