/*
 * Converts a V2 DataSetAire into a V3 DataSetAire in one pass driven by Procesar. It loads an
 * embedded country table, prunes incomplete V2 rows, then copies drawings, life-cycle stages,
 * spreadsheet rows, the environment, each element kind and finally the links between elements.
 * Each element method adds an ELEMENTO row plus child rows and rewrites the V2 ENTORNODIBUJO
 * endpoints to the new element id, so Relaciones must run after all of them. ParValor resolves
 * values as literals or spreadsheet references, which works only because HojaCalculos keeps V2
 * spreadsheet ids; the V2 dataset itself is modified in place along the way. CrearDocsNormativa
 * separately turns stored standard texts into RTF files.
 */
namespace V2aV3;
using V3 = ConversionesDatosV3.AireV3222;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

internal class CDataset
{
    #region Constantes
    /// <summary>
    /// Passed as the flow id of the CO2 FLUJOELEMENTAL rows, both for the environment's life-cycle
    /// adjustment and for the additional CO2 of elements.
    /// </summary>
    const int IDCO2 = 7700;
    /// <summary>
    /// Flow ids of the three water FLUJOELEMENTAL rows written by ConversionEmisionAdicional, one
    /// constant per water kind.
    /// </summary>
    const int IDAGUAA = 1048577;
    const int IDAGUAG = 1048578;
    const int IDAGUAV = 1048579;
    /// <summary>
    /// Flow id of the FLUJOELEMENTAL row that carries only an element's additional cost, with an
    /// amount of zero.
    /// </summary>
    const int IDAIRE = 26185;
    /// <summary>
    /// Added into the low four bits of every remapped id at the end of Procesar: the id is shifted
    /// left by four, this value is added and the sum is negated.
    /// </summary>
    const byte IDBDFIJA = 15;

    #endregion
    #region Constructor
    public CDataset()
    {
    }
    #endregion
    #region Interfaz
    /// <summary>
    /// Runs the whole conversion into ds3 and returns false if the country resource cannot be read
    /// or any step throws; on failure the message is shown and ds3 keeps every row added before the
    /// exception. In mapaSumideros and mapaReducciones each array's first entry is compared with a
    /// V2 id and its second is written as the V3 id; mapaTipoEliminacion is read as an int id in
    /// column 0 and a string in column 1; id_reciclado becomes the material of recycling rows.
    /// </summary>
    public static bool Procesar(V2.DataSetAire dsa2, ref V3.DataSetAire ds3,
        List<int[]> mapaSumideros,
        List<int[]> mapaReducciones,
        DataTable mapaTipoEliminacion,
        int id_reciclado)
    {
		// The version row is written before anything can fail, so it is present in ds3 even when
		// Procesar returns false.
		ds3.VERSION.AddVERSIONRow("3.2.2.2", true);
		DataSetPaises dsPaises = new();
        // On failure LeerPaises has already disposed dsPaises, so this return sits before the try
        // whose finally disposes it.
        if (!LeerPaises(ref dsPaises))
            return false;

		try
        {
            // Pruning must run before Procesos, Emisiones and Transportes scan these V2 tables, so
            // that incomplete rows never become V3 rows.
            EliminarIndefinidos(dsa2);
            Dibujos(dsa2, ref ds3);
            // Stages are added before any element because elements pick their stage by indexing
            // ENTORNO_ETAPAS with the V2 id_etapa; an id_etapa outside 0 to 4 throws.
            SetEtapas(ref ds3);
            // Spreadsheet rows are copied with their V2 ids before any ParValor is built, because
            // ParValor finds the V3 row by the same id it uses on the V2 table.
            HojaCalculos(dsa2, ref ds3);
            // Entorno reads only the first ENTORNO row and also copies user units and
            // equivalences.
            Entorno(dsa2, ref ds3, dsPaises);
            Componentes(dsa2, ref ds3, dsPaises, mapaReducciones);
            Coproductos(dsa2, ref ds3);
            Procesos(dsa2, ref ds3, dsPaises);
            Residuos(dsa2, ref ds3, dsPaises, mapaReducciones, mapaTipoEliminacion, id_reciclado);
            Subentornos(dsa2, ref ds3);
            Sumideros(dsa2, ref ds3, dsPaises, mapaSumideros);
            Transportes(dsa2, ref ds3, dsPaises);
            // Relaciones must come last: each element method above has rewritten ENTORNODIBUJO
            // endpoints from V2 ids to the new ELEMENTO ids it looks up.
            Relaciones(dsa2, ref ds3);

            // Final pass over every V3 table turning nonzero ids into negative values: id 5
            // becomes -((5 << 4) + 15) = -95, while 0 is left as 0.
            foreach (DataTable t in ds3.Tables)
            {
                // VEHICULO holds two ids that Transportes may have set to null, so it is handled
                // on its own with null checks and then skipped.
                if(t.TableName.Equals("vehiculo", StringComparison.CurrentCultureIgnoreCase))
                {
                    foreach (DataRow r in t.Rows)
                    {
                        if (!r.IsNull("id_combustible") && (int)r["id_combustible"] != 0)
                            r["id_combustible"] = -(((int)r["id_combustible"] << 4) + IDBDFIJA);

						if (!r.IsNull("id_vehiculo") && (int)r["id_vehiculo"] != 0)
							r["id_vehiculo"] = -(((int)r["id_vehiculo"] << 4) + IDBDFIJA);
					}

					continue;
				}

				// Any other table with a column named id_ plus its lowercased table name gets that
				// column remapped the same way; the value is cast to int, so the column has to
				// hold ints.
				if (t.Columns.IndexOf("id_" + t.TableName.ToLower()) != -1)
                {
                    foreach (DataRow r in t.Rows)
                    {
                        if ((int)r["id_" + t.TableName.ToLower()] != 0)
                            r["id_" + t.TableName.ToLower()] = -(((int)r["id_" + t.TableName.ToLower()] << 4) + IDBDFIJA);
                    }
				}
			}
        }
        catch (Exception ex)
        {
    		// Any exception from the steps above ends here; the message is shown and the rows
    		// already added to ds3 are not removed.
    		VerError(ex.Message);
            return false;
        }
        finally
        {
            dsPaises.Dispose();
        }

		return true;
	}
    /// <summary>
    /// Shows a conversion error to the user.
    /// </summary>
    private static void VerError(string mensaje) => GMsj.MsgBox.Ver(mensaje, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
    public static bool CrearDocsNormativa(int id_entorno, V3.DataSetAire.ENTORNO_NORMATIVADataTable dt)
    {
        // The file name is chosen by indexing this array with the row's id; index 0 is PAS 2050
        // and 2 is ISO 14067, matching the Normas values. An id of 12 or more throws inside the
        // row's try, which makes the method return false.
        string[] ss = ["PAS 2050",
            CTraductor.st200,
            "ISO 14067",
            CTraductor.st201,
            CTraductor.st202,
            CTraductor.st203,
            CTraductor.st204,
            CTraductor.st205,
            CTraductor.st206,
            "UNE-EN 15804",
            "ISO 14046",
            CTraductor.st207];
        string folder = @".\userdata";

        try
        {
            if (!Directory.Exists(folder + @"\cvdocs"))
                Directory.CreateDirectory(folder + @"\cvdocs");
        }
        catch (Exception ex)
        {
            GMsj.MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        // The loop runs backwards so that a row deleted here, whether removed from the collection
        // or only marked, is never visited again and does not shift the rows still to come.
        for (int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            V3.DataSetAire.ENTORNO_NORMATIVARow r = dt[i];
            // A row whose text is empty or only whitespace gets no file and is deleted from the
            // table.
            if (string.IsNullOrEmpty(r.archivo.Trim()))
            {
                r.Delete();
                continue;
            }
			FileStream? file = null;
            string folder2 = folder + @"\cvdocs";
			try
            {
				// Each environment gets its own subfolder; CreateDirectory does nothing when the
				// folder already exists.
				folder2 += @"\" + id_entorno.ToString();
				Directory.CreateDirectory(folder2);
				folder2 += @"\" + ss[r.id] + ".rtf";

				// The stored text is parsed as XAML into a FlowDocument, the form TextosNormas
				// produces, and is written back out as RTF further down.
				FlowDocument flowDoc = new();
                TextRange range = new(flowDoc.ContentStart, flowDoc.ContentEnd);
                MemoryStream stream = new();
                StreamWriter writer = new(stream);

                try
                {
                    stream = new MemoryStream();
                    writer = new StreamWriter(stream);

                    // The StreamWriter encodes as UTF-8 by default; flushing and rewinding the
                    // stream lets TextRange.Load read the whole text from its start.
                    writer.Write(r.archivo);
                    writer.Flush();
                    stream.Seek(0, SeekOrigin.Begin);

                    // Load throws when archivo is not valid XAML; that exception reaches the outer
                    // catch and the method returns false.
                    range.Load(stream, DataFormats.Xaml);
                }
                finally
				{
					if (writer != null)
						try { writer.Close(); } catch { }

					if (stream != null)
						try { stream.Close(); } catch { }
				}

				// FileMode.Create overwrites an existing file of the same name, so converting the
				// same environment again replaces its RTF files.
				file = new(folder2, FileMode.Create, FileAccess.Write);
                range.Save(file, DataFormats.Rtf);
                // From here on the row holds a file path instead of XAML text.
                r.archivo = folder2;

			}
			catch
            {
                // A failure on any row ends the whole method; rows at higher indices have already
                // been converted or deleted.
                return false;
			}
			finally
			{
                // The file is closed on success and on failure alike, so a partly written RTF is
                // not left open.
                if (file != null)
                {
					file.Close();
					file.Dispose();
				}
			}
		}
        return true;
    }
    #endregion
    #region Funciones auxiliares
    /// <summary>
    /// Fills dspais from the paises.xml resource embedded in the executing assembly. Any exception
    /// while reading disposes dspais and returns false, and the resource stream is disposed in
    /// every case.
    /// </summary>
    private static bool LeerPaises(ref DataSetPaises dspais)
    {
        Stream? stream = null;
        try
        {
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ImportarExportar.V2aV3.Resources.paises.xml");
            dspais.ReadXml(stream);
        }
        catch
        {
            dspais.Dispose();
            return false;
		}
        finally
        {
            stream?.Dispose();
        }
        return true;
    }
    /// <summary>
    /// Elimina las posibles filas con datos indefinidos de la base de datos.
    /// </summary>
    /// <param name="dsa2"></param>
    private static void EliminarIndefinidos(V2.DataSetAire dsa2)
    {
        // The index advances only when a row is kept, because RemoveAt moves the next row into
        // position i.
        int i = 0;
        while (i < dsa2.EMISION.Rows.Count)
        {
            if (dsa2.EMISION[i].id_materia_prima == 0)
                dsa2.EMISION.Rows.RemoveAt(i);
            else
                i++;
        }

        // Energy consumption rows with no energy type are dropped the same way.
        i = 0;
        while (i < dsa2.CONSUMOENERGIA.Rows.Count)
        {
            if (dsa2.CONSUMOENERGIA[i].id_tipo_energia == 0)
                dsa2.CONSUMOENERGIA.Rows.RemoveAt(i);
            else
                i++;
        }

        // A carrier row is dropped only when it has neither a vehicle type nor a material;
        // Transportes later treats rows with vehicle type 0 as material-based.
        i = 0;
        while (i < dsa2.TRANSPORTADOR.Rows.Count)
        {
            V2.DataSetAire.TRANSPORTADORRow r = dsa2.TRANSPORTADOR[i];
            if (r.id_tipo_transporte == 0 && r.id_materia_prima == 0)
                dsa2.TRANSPORTADOR.Rows.RemoveAt(i);
            else
                i++;
        }
    }
    #region Dibujos
    /// <summary>
    /// Importa los datos de la tabla DIBUJOS de Air.e v.2
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Dibujos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
        // Each drawing keeps its position and size; only its color and font are changed.
        foreach (V2.DataSetAire.DIBUJOSRow r in dsa2.DIBUJOS.Rows)
        {
            int icolor = r.color;
            // A drawing without text gets 0x70000000 added to its color and no font, so 0x00336699
            // becomes 0x70336699; the empty string passed for texto is then replaced by null.
            if (r.IstextoNull())
            {
                icolor += 0x70000000;
                V3.DataSetAire.DIBUJOSRow r2 = ds3.DIBUJOS.AddDIBUJOSRow(r.x, r.y, r.ancho, r.alto, icolor, "", null);
                r2.SettextoNull();
            }
            else
            {
                // Drawings with text get 0xFF000000 added instead; the constant needs unchecked to
                // fit in an int, and 0x00336699 becomes 0xFF336699, a negative int.
                icolor += unchecked((int)0xff000000);
                ds3.DIBUJOS.AddDIBUJOSRow(r.x, r.y, r.ancho, r.alto, icolor, r.texto, FuenteV3(r));
            }
        }
    }
    /// <summary>
    /// The LOGFONT of a V2 text drawing, resized for V3.
    /// </summary>
    private static byte[] FuenteV3(V2.DataSetAire.DIBUJOSRow r)
    {
                // Verdana 16 is the font kept when the stored LOGFONT cannot be turned into a
                // font.
                System.Drawing.Font font = new("Verdana", 16f);
                // Whether or not FromLogFont succeeds, the next font is pixel-sized at the
                // truncated size minus 6, so a size of 16.7 gives 10 pixels; a size of 6 or less
                // is rejected by the Font constructor and that exception reaches Procesar.
                try
                {
                    font = System.Drawing.Font.FromLogFont(r.fuente);
                }
                catch
                {
                }
                //El tamaño de los textos ha cambiado en V3, se reduce para compensar.
                System.Drawing.Font font18 = new(font.FontFamily, (int)(font.Size) - 6f, font.Style, System.Drawing.GraphicsUnit.Pixel);
                font.Dispose();
                // 92 bytes gives room for the whole LOGFONT structure that ToLogFont writes, face
                // name included.
                byte[] fuente = new byte[92];
                font18.ToLogFont(fuente);
                font18.Dispose();
                return fuente;
    }
	#endregion
	#region Etapas
	/// <summary>
	/// Etapas del ciclo de vida existentes en el fichero.
	/// </summary>
	/// <param name="dsa3"></param>
	private static void SetEtapas(ref V3.DataSetAire dsa3)
	{
        // Five stages with ids 0 to 4; elements index this table with the V2 id_etapa, so these
        // rows must stay in this order.
        dsa3.ENTORNO_ETAPAS.AddENTORNO_ETAPASRow(0, CTraductor.st123);
        dsa3.ENTORNO_ETAPAS.AddENTORNO_ETAPASRow(1, CTraductor.st124);
        dsa3.ENTORNO_ETAPAS.AddENTORNO_ETAPASRow(2, CTraductor.st125);
        dsa3.ENTORNO_ETAPAS.AddENTORNO_ETAPASRow(3, CTraductor.st126);
        dsa3.ENTORNO_ETAPAS.AddENTORNO_ETAPASRow(4, CTraductor.st127);
    }
	#endregion
	#region HojaCalculos
	/// <summary>
	/// Importar los datos de la tabla HOJACALCULOS de Air.e v.2
	/// </summary>
	/// <param name="dsa2"></param>
	/// <param name="ds3"></param>
	private static void HojaCalculos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
        // Twelve quantities and eleven operators are copied unchanged; the twelfth quantity has no
        // operator after it.
        foreach (V2.DataSetAire.HOJACALCULOSRow row in dsa2.HOJACALCULOS.Rows)
        {
            V3.DataSetAire.HOJACALCULOSRow r = ds3.HOJACALCULOS.AddHOJACALCULOSRow(row.descripcion, row.total,
            row.cantidad1, row.concepto1, row.operador1,
            row.cantidad2, row.concepto2, row.operador2,
            row.cantidad3, row.concepto3, row.operador3,
            row.cantidad4, row.concepto4, row.operador4,
            row.cantidad5, row.concepto5, row.operador5,
            row.cantidad6, row.concepto6, row.operador6,
            row.cantidad7, row.concepto7, row.operador7,
            row.cantidad8, row.concepto8, row.operador8,
            row.cantidad9, row.concepto9, row.operador9,
			row.cantidad10, row.concepto10, row.operador10,
			row.cantidad11, row.concepto11, row.operador11,
			row.cantidad12, row.concepto12);
            // The V2 id overwrites the generated one so that a reference stored in any V2 row,
            // which ParValor resolves with FindByid on both datasets, finds the same row here.
            r.id = row.id;
        }
    }
    #endregion
    #region Entorno
    /// <summary>
    /// Importar datos de la tabla ENTORNO de Air.e v.2
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Entorno(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais)
    {
        // Only the first ENTORNO row is used; an empty table throws and Procesar returns false.
        V2.DataSetAire.ENTORNORow r2 = dsa2.ENTORNO[0];
		string info = CTraductor.st100;
		// FindByid returns null for a country id missing from the resource, and reading nombre
		// from it then throws.
		string checkPais = dspais.PAIS.FindByid(dsa2.ENTORNO[0].id_pais).nombre;
		info += checkPais + "\n" + CTraductor.st101 + dsa2.ENTORNO[0].contacto;

		// The environment element sits at 0,0 with color 0 in stage 0, and gets 100 and 1 in the
		// positions where other elements pass their factor and repetitions.
		V3.DataSetAire.ELEMENTORow re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Entorno, 0, 0, 0, r2.nombre, r2.descripcion, ds3.ENTORNO_ETAPAS[0], info, 100, null, 1, null);

        //Si hay un ajuste del ciclo de vida se guarda como un componente adicional del entorno
        if(r2.adicional_masa_co2e != 0 || r2.idt_adicional_masa_co2e != 0)
        {
			// A nonzero additional CO2 value or spreadsheet flag becomes a separate process
			// element in stage 1 carrying one CO2 flow, built with the same arguments
			// ConversionEmisionAdicional uses for element CO2.
			V3.DataSetAire.ELEMENTORow re2 = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Proceso, 0, 0, 0xFFDEC98A, "Ajuste ciclo de vida", "", ds3.ENTORNO_ETAPAS[1], "", 100, null, 1, null);
			ParValor co2 = new ParValor(dsa2, ds3, r2.adicional_masa_co2e, r2.idt_adicional_masa_co2e);
			ParValor uf = new ParValor(dsa2, ds3, r2.adicional_cantidad_ua, r2.idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(re2, "CO2", "", IDCO2, r2.adicional_directa, co2.valor, co2.idt, r2.idu_adicional_masa_co2e, uf.valor, uf.idt, (short)r2.idu_adicional_cantidad_ua, 100, null, 0, (short)9, null, 14043);
		}

		// periodo is stored as text and parsed with double.Parse under the current culture; text
		// that does not parse throws.
		ds3.ENTORNO.AddENTORNORow(dsa2.ENTORNO[0].id, dsa2.ENTORNO[0].version, dsa2.ENTORNO[0].fecha,
			dsa2.ENTORNO[0].autor, "", double.Parse(dsa2.ENTORNO[0].periodo), dsa2.ENTORNO[0].idu_periodo,
			"", dsa2.ENTORNO[0].unidad_funcional,
			dsa2.ENTORNO[0].id_normativa
			, 7, 10);
        // TextosNormas also changes the element through re, prepending the version notes to its
        // notes unless the standard is ISO 14067.
        ds3.ENTORNO_NORMATIVA.AddENTORNO_NORMATIVARow(dsa2.ENTORNO[0].id_normativa, TextosNormas(dsa2, ref re));
		Unidades(dsa2, ref ds3);
		Adjuntos(dsa2, ref ds3, re, r2.id, TipoDocumento.Entorno);
	}
    #endregion
    #region Componentes
    /// <summary>
    /// Transforma los componentes de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Componentes(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais, List<int[]> mapaReducciones)
    {
		foreach (V2.DataSetAire.COMPONENTERow r in dsa2.COMPONENTE.Rows)
        {
            // Repetitions, additional CO2, the three waters and cost are resolved to plain numbers
            // and their idt flags cleared, so every later read of these fields, including the
            // divisions below, uses literal values.
            r.repeticiones = CUnidades.GetValor(r, dsa2.COMPONENTE.repeticionesColumn);
            r.idt_repeticiones = 0;
            r.adicional_masa_co2e = CUnidades.GetValor(r, dsa2.COMPONENTE.adicional_masa_co2eColumn);
            r.idt_adicional_masa_co2e = 0;
			r.agua_azul = CUnidades.GetValor(r, dsa2.COMPONENTE.agua_azulColumn);
            r.idt_agua_azul = 0;
			r.agua_gris = CUnidades.GetValor(r, dsa2.COMPONENTE.agua_grisColumn);
            r.idt_agua_gris = 0;
			r.agua_verde = CUnidades.GetValor(r, dsa2.COMPONENTE.agua_verdeColumn);
            r.idt_agua_verde = 0;
            r.coste = CUnidades.GetValor(r, dsa2.COMPONENTE.costeColumn);
            r.idt_coste = 0;

			ParValor factor_proporcion = new ParValor(dsa2, ds3, r, "factor_proporcion");
			ParValor repeticiones = new ParValor(dsa2, ds3, r, "repeticiones");
			string info = CTraductor.st100;
			// Rows.Find returns null for an unknown country id, so indexing the result throws.
			string checkPais = dspais.PAIS.Rows.Find(r.id_pais)["nombre"].ToString();
			info += checkPais + "\n" + CTraductor.st101 + r.contacto;

			V3.DataSetAire.ELEMENTORow re;
			re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Componente, r.x, r.y, 0xFFDEF4B4, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa],
               info,
                factor_proporcion.valor, factor_proporcion.idt, repeticiones.valor, repeticiones.idt);

            // Additional values are divided by the repetitions, so 50 of CO2 over 5 repetitions
            // gives a flow of 10; with zero repetitions the double division yields infinity or NaN
            // instead of throwing.
            ConversionEmisionAdicional(dsa2, ref ds3, re, r.adicional_directa, r.adicional_cantidad_ua, r.idt_adicional_cantidad_ua, r.idu_adicional_cantidad_ua,
				r.adicional_masa_co2e / r.repeticiones, r.idt_adicional_masa_co2e, r.idu_adicional_masa_co2e, r.agua_azul / r.repeticiones, r.idt_agua_azul, r.agua_gris / r.repeticiones, r.idt_agua_gris, r.agua_verde / r.repeticiones, r.idt_agua_verde, r.coste / r.repeticiones, r.idt_coste);

			// Every V2 material row is scanned, and only those whose id_componente equals this
			// component's V2 id are converted.
			foreach (V2.DataSetAire.COMPONENTEMATERIARow r2 in dsa2.COMPONENTEMATERIA.Rows)
            {
                if(r2.id_componente == r.id)
                {
                    // When the component's idu_coste is 1, each of its materials has its cost
                    // zeroed before conversion.
                    if(r.idu_coste == 1)
					{
                        r2["coste"] = 0;
                        r2["idt_coste"] = 0;
					}

					// Only the first matching entry of mapaReducciones adds a storage row; the
					// MATERIAPRIMA row below is added whether or not there was a match.
					foreach (int[] rred in mapaReducciones)
                    {
                        if(rred[0] == r2.id_materia_prima)
                        {
                            int año_reduccion = r2.años_reduccion;
                            double dctreduccion = 0;
                            // A spreadsheet reference replaces the year count with the referenced
                            // row's total, truncated to int.
                            if(r2.idt_años_reduccion != 0)
                                año_reduccion = (int)((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find(r2.años_reduccion)).total;

                            // Zero or negative years leave the reduction at 0; without percentages
                            // the year count itself is used.
                            if(año_reduccion > 0)
                            {
                                // The first año_reduccion space-separated entries are clamped to
                                // 0..100, summed and divided by 100: three years over "50 120 -5
                                // 30" give (50 + 100 + 0) / 100 = 1.5. An entry that does not
                                // parse, including the empty one a doubled space produces, counts
                                // as 0 but still uses up a year.
                                if(r2.porcentajes != "")
                                {
                                    double sum = 0;
                                    int cont = 0;
                                    foreach(string spor in r2.porcentajes.Split(' '))
                                    {
                                        if(cont == año_reduccion)
                                            break;
                                        double d = 0;
                                        try { d = double.Parse(spor); }
                                        catch { }
                                        if (d > 100)
                                            d = 100;
                                        if (d < 0)
                                            d = 0;
                                        sum += d;
                                        cont++;
                                    }
                                    dctreduccion = sum / 100.0;
                                }
                                else
                                    dctreduccion = año_reduccion;
                            }

							ParValor cantidad = new ParValor(dsa2, ds3, r2.cantidad, r2.idt_cantidad);
							ParValor factGenAlmacen = new ParValor(dsa2, ds3, r2.factor_proporcion, r2.idt_factor_proporcion);
							ParValor ufAlmacen = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
							// The storage row takes its V3 id from the map and the reduction
							// computed above; its climate row is flagged true, unlike the residue
							// and sink storage rows.
							V3.DataSetAire.ALMACENRow r4 = ds3.ALMACEN.AddALMACENRow(re, "", r2.descripcion, rred[1], r2.interno,
								cantidad.valor, cantidad.idt, r2.idu_cantidad, dctreduccion, null, 11, ufAlmacen.valor, ufAlmacen.idt, (short)r.idu_cantidad_ua, factGenAlmacen.valor, factGenAlmacen.idt, 0, (short)9, null, 14043);
							ds3.ALMACEN_CLIMA.AddALMACEN_CLIMARow(r4, true);
							break;
                        }
                    }

					// Each material of the component becomes a MATERIAPRIMA row that uses the
					// component's functional unit quantity and unit.
					ParValor cantidad2 = new ParValor(dsa2, ds3, r2.cantidad, r2.idt_cantidad);
					ParValor factGen = new ParValor(dsa2, ds3, r2.factor_proporcion, r2.idt_factor_proporcion);
					ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
					ParValor coste = new ParValor(dsa2, ds3, r2.coste, r2.idt_coste);
					ds3.MATERIAPRIMA.AddMATERIAPRIMARow(re, "", r2.descripcion, r2.id_materia_prima, r2.interno,
						cantidad2.valor, cantidad2.idt, r2.idu_cantidad,
						uf.valor, uf.idt, (short)r.idu_cantidad_ua,
						factGen.valor, factGen.idt,
						coste.valor, (short)9, coste.idt, 14043);
				}
            }

            foreach (V2.DataSetAire.COMPONENTEUSOTERRENORow ru in dsa2.COMPONENTEUSOTERRENO.Rows)
            {
                if (ru.id_componente == r.id)
                {
                    // años_uso holds a year and is raised to 1990 when earlier. With project year
                    // Y, a use starting 20 or more years before Y gives 20, one starting k years
                    // before gives k + 1 (Y - 3 gives 4), and a year after Y gives 0.
                    double dias = ru.años_uso;
                    // The project year comes from the first ENTORNO row's fecha, which is cast
                    // straight to DateTime.
                    int ano_actual = ((DateTime)dsa2.ENTORNO.Rows[0]["fecha"]).Year;
                    if (dias < 1990) 
                        dias = 1990;
                    if (ano_actual - dias >= 20)
                        dias = 20;
                    else if (ano_actual - dias >= 0)
                        dias = ano_actual + 1 - dias;
                    else
                        dias = 0; 

					ParValor s = new ParValor(dsa2, ds3, ru.superficie, ru.idt_superficie);
					ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
					// The year count computed above is passed in the duration position of the land
					// use row.
					ds3.USOTERRENO.AddUSOTERRENORow(re, "", "", ru.id_landusechange, ru.interno, s.valor, s.idt, ru.idu_superficie, dias, null, (short)11, uf.valor, uf.idt, (short)r.idu_cantidad_ua, 100, null,
						0, (short)9, null, 14043);
                }
			}

            // Emissions and land changes of the component get their repetition-dependent values
            // divided by the component's repetitions, which were resolved to a number above.
            Emisiones(dsa2, ref ds3, re, r.id, "componente", r.repeticiones, r.idu_coste == 1);
            CambiosSuelos(dsa2, ref ds3, re, r.id, "componente", r.repeticiones);
            Adjuntos(dsa2, ref ds3, re, r.id, TipoDocumento.Componente);

            //Recogemos los radios que referenciaban al ID guardado
            foreach(V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                // Clearing the type after rewriting stops a later element whose V2 id equals this
                // new ELEMENTO id from claiming the same endpoint again.
                if (dw.id_orig == r.id && dw.tipo_orig == "componente")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "componente")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Coproductos
    /// <summary>
    /// Transforma los coproductos de la base de datos de versiones anteriores a la versión 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Coproductos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
        // Coproducts take their proportion as the factor, always 1 repetition and no country info,
        // and no attachments are read for them.
        foreach (V2.DataSetAire.COPRODUCTORow r in dsa2.Tables["COPRODUCTO"].Rows)
        {
			ParValor proporcion = new ParValor(dsa2, ds3, r, "proporcion");
			V3.DataSetAire.ELEMENTORow re;
            re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Coproducto, r.x, r.y, 0xFFA6D6A6, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa], "",
                proporcion.valor, proporcion.idt, 1, null);
            ds3.COPRODUCTO.AddCOPRODUCTORow(re, 14043);

            // Same endpoint rewrite as in Componentes, keyed on the type string coproducto.
            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "coproducto")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "coproducto")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
		}
    }
    #endregion
    #region Procesos
    /// <summary>
    /// Transforma los procesos de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Procesos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais)
    {
        foreach (V2.DataSetAire.PROCESORow r in dsa2.PROCESO.Rows)
        {
			ParValor factor_proporcion = new ParValor(dsa2, ds3, r, "factor_proporcion");
			ParValor repeticiones = new ParValor(dsa2, ds3, r, "repeticiones");
			string informacion = CTraductor.st100;
			string checkPais = dspais.PAIS.Rows.Find(r.id_pais)["nombre"].ToString();
			informacion += checkPais + "\n" + CTraductor.st101 + r.contacto;

			V3.DataSetAire.ELEMENTORow re;
            re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Proceso, r.x, r.y, 0xFFDEC98A, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa], informacion,
            factor_proporcion.valor, factor_proporcion.idt, repeticiones.valor, repeticiones.idt);

            // Unlike components, process additions are passed without dividing by the repetitions.
            ConversionEmisionAdicional(dsa2, ref ds3, re, r.adicional_directa,
                r.adicional_cantidad_ua, r.idt_adicional_cantidad_ua, r.idu_adicional_cantidad_ua,
                r.adicional_masa_co2e, r.idt_adicional_masa_co2e, r.idu_adicional_masa_co2e,
                r.agua_azul, r.idt_agua_azul, r.agua_gris, r.idt_agua_gris, r.agua_verde, r.idt_agua_verde,
                r.coste, r.idt_coste);

			// A process cost unit of 1 means its own cost is the total, so every child cost below
			// is zeroed.
			bool costeTotal = r.idu_coste == 1;

            foreach (V2.DataSetAire.CONSUMOENERGIARow rce in dsa2.CONSUMOENERGIA.Rows)
            {
                if(rce.id_proceso == r.id)
                {
                    //Energía
                    if(rce.idu_coste == 1)
                    {
                        // A consumption row whose own cost unit is 1 keeps its flat cost and drops
                        // the per-consumption and per-period prices.
                        rce.coste_consumo = 0;
                        rce.idt_coste_consumo = 0;
                        rce.coste_periodo = 0;
                        rce.idt_coste_periodo = 0;
                    }
                    else
                    {
                        // Otherwise the prices are folded into one cost, each factor converted to
                        // SI: flat cost plus consumption times its price plus duration times its
                        // price, so with factors of 1, 10 + 100 × 0.2 + 5 × 2 = 40.
                        rce.coste = CUnidades.GetValor(rce, dsa2.CONSUMOENERGIA.costeColumn);
                        rce.idt_coste = 0;
                        rce.coste += CUnidades.ConvertirSI(rce.idu_consumo_dividendo, CUnidades.GetValor(rce, dsa2.CONSUMOENERGIA.consumoColumn)) * CUnidades.ConvertirSI(rce.idu_coste_consumo, CUnidades.GetValor(rce, dsa2.CONSUMOENERGIA.coste_consumoColumn));
						rce.coste += CUnidades.ConvertirSI(rce.idu_duracion, CUnidades.GetValor(rce, dsa2.CONSUMOENERGIA.duracionColumn)) * CUnidades.ConvertirSI(rce.idu_coste_periodo, CUnidades.GetValor(rce, dsa2.CONSUMOENERGIA.coste_periodoColumn));
					}
					// The process-level total overrides everything, including the cost just
					// folded.
					if(costeTotal)
					{
						rce.coste = 0;
						rce.idt_coste = 0;
						rce.coste_consumo = 0;
						rce.idt_coste_consumo = 0;
						rce.coste_periodo = 0;
						rce.idt_coste_periodo = 0;
					}

					// Every value of the consumption row goes through ParValor so its spreadsheet
					// link is kept when the flag is 2.
					ParValor consumo = new ParValor(dsa2, ds3, rce.consumo, rce.idt_consumo);
                    ParValor duracion = new ParValor(dsa2, ds3, rce.duracion, rce.idt_duracion);
                    ParValor factor = new ParValor(dsa2, ds3, rce.factor_proporcion, rce.idt_factor_proporcion);
                    ParValor tt = new ParValor(dsa2, ds3, rce.repeticiones, rce.idt_repeticiones);
                    ParValor uf = new ParValor(dsa2, ds3, rce.cantidad_ua, rce.idt_cantidad_ua);
                    ParValor coste = new ParValor(dsa2, ds3, rce.coste, rce.idt_coste);
					ds3.ENERGIA.AddENERGIARow(re, "", rce.descripcion, rce.id_tipo_energia, rce.generada_on_site, consumo.valor, consumo.idt, rce.idu_consumo_dividendo, rce.idu_consumo_divisor, duracion.valor, duracion.idt, rce.idu_duracion, uf.valor, uf.idt, (short)rce.idu_cantidad_ua, factor.valor, factor.idt, coste.valor, (short)9, coste.idt, 14043);
                }
            }

			// Services, emissions and land changes of a process are not divided by repetitions,
			// hence the null passed for them.
			Servicios(dsa2, ref ds3, re, r.id, "proceso", costeTotal);
            Emisiones(dsa2, ref ds3, re, r.id, "proceso", null, costeTotal);
			CambiosSuelos(dsa2, ref ds3, re, r.id, "proceso", null);
			Adjuntos(dsa2, ref ds3, re, r.id, TipoDocumento.Proceso);

            // Same endpoint rewrite as in Componentes, keyed on the type string proceso.
            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "proceso")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "proceso")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Residuos
    /// <summary>
    /// Transforma los residuos de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Residuos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais, List<int[]> mapaReducciones, DataTable mapaTipoEliminacion, int id_reciclado)
    {
        foreach (V2.DataSetAire.RESIDUORow r in dsa2.RESIDUO.Rows)
        {
            bool c02keep = false;
            // The first mapaTipoEliminacion row whose column 0 equals the disposal type sets the
            // flag by whether its column 1 is "C".
            foreach (DataRow rtipo in mapaTipoEliminacion.Rows)
            {
                if ((int)rtipo[0] == r.id_tipo_eliminacion)
                {
                    c02keep = (string)rtipo[1] == "C";
                    break;
                }
            }

            ParValor factor_proporcion = new ParValor(dsa2, ds3, r, "factor_proporcion");
            string info = CTraductor.st100;
			string checkPais = dspais.PAIS.Rows.Find(r.id_pais)["nombre"].ToString();
			// Residue info adds two fixed text lines after the country and contact lines.
			info += checkPais + "\n" + CTraductor.st101 + r.contacto + "\n" + CTraductor.st104 + "\n" + CTraductor.st105;

			V3.DataSetAire.ELEMENTORow re;
            re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Residuo, r.x, r.y, 0xFF92A2DE, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa], info,
                factor_proporcion.valor, factor_proporcion.idt, 1, null);

            // Only CO2 and cost additions apply to residues; the water arguments are zero, so
            // those flows are skipped.
            ConversionEmisionAdicional(dsa2, ref ds3, re, r.adicional_directa, r.adicional_cantidad_ua, r.idt_adicional_cantidad_ua, r.idu_adicional_cantidad_ua, r.adicional_masa_co2e, r.idt_adicional_masa_co2e, r.idu_adicional_masa_co2e, 0, 0, 0, 0, 0, 0, r.coste, r.idt_coste);

			double co2 = 0;
			// The recycling credit is the CO2 value times the repetitions, each replaced by its
			// spreadsheet total when its idt flag is nonzero.
			double t = r.repeticiones;
			if (r.idt_repeticiones != 0)
				t = ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.repeticiones)).total;
			if (r.idt_co2_reciclado != 0)
				co2 = ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.co2_reciclado)).total;
			else
				co2 = r.co2_reciclado;
			// Only a nonzero credit creates a fuel row: CO2 2 over 3 repetitions gives 6, and a
			// recycled share of 40 gives p = 60.
			if (co2 != 0)
			{
				co2 *= t;
				double p = 100 - r.porcentaje_reciclado;
				if (r.idt_porcentaje_reciclado != 0)
					p = 100 - ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.porcentaje_reciclado)).total;
				// The row is named Reciclado and uses the caller's id_reciclado as its material;
				// its climate row is flagged false.
				V3.DataSetAire.COMBUSTIBLERow r3 = ds3.COMBUSTIBLE.AddCOMBUSTIBLERow(re, "Reciclado",
					"Valor de reciclado importado de Air.e v.2",
					id_reciclado, r.reciclado_interno,
					co2, null, r.idu_co2reciclado,
					2, 1, null, 2, 1, null, -1, p, null, 0, (short)9, null, 14043);
				ds3.COMBUSTIBLE_CLIMA.AddCOMBUSTIBLE_CLIMARow(r3, false);
			}

			// A residue whose material appears in mapaReducciones also gets a retention storage
			// row, first match only, with functional unit 1 and its years taken from
			// años_retenido.
			foreach (int[] rred in mapaReducciones)
            {
                if (rred[0] == r.id_materia_prima)
                {
                    ParValor cantidad = new ParValor(dsa2, ds3, r.cantidad_retenido, r.idt_cantidad_retenido);
					V3.DataSetAire.ALMACENRow r4 = ds3.ALMACEN.AddALMACENRow(re, "Retención de CO2", "", rred[1], r.retenido_interno,
                        cantidad.valor, cantidad.idt, r.idu_cantidad_retenido, r.años_retenido, null, 11,
                        1, null, (short)-1, 100, null, 0, (short)9, null, 14043);
                    ds3.ALMACEN_CLIMA.AddALMACEN_CLIMARow(r4, false);
					break;
                }
            }

            // Services attached to a residue become V3 RESIDUO rows rather than SERVICIO rows,
            // with their duration fields set to null afterwards.
            bool costeTotal = r.idu_coste == 1;
			foreach (V2.DataSetAire.SERVICIORow rs in dsa2.SERVICIO.Rows)
			{
				if (rs.id_elemento == r.id && rs.tipo == "residuo")
				{
					// A residue cost unit of 1 clears each attached service's cost.
					if (costeTotal)
					{
						rs.coste = 0;
						rs.idt_coste = 0;
					}

					ParValor cantidad = new ParValor(dsa2, ds3, rs.cantidad, rs.idt_cantidad);
					ParValor factor_propor = new ParValor(dsa2, ds3, rs.factor_proporcion, rs.idt_factor_proporcion);
					ParValor uf = new ParValor(dsa2, ds3, rs.cantidad_ua, rs.idt_cantidad_ua);
					ParValor coste = new ParValor(dsa2, ds3, rs.coste, rs.idt_coste);
					V3.DataSetAire.RESIDUORow r3 = ds3.RESIDUO.AddRESIDUORow(re, "", rs.descripcion, rs.id_servicio, rs.interno,
						cantidad.valor, cantidad.idt, rs.idu_cantidad, 0, null, 2,
						uf.valor, uf.idt, (short)rs.idu_cantidad_ua, factor_propor.valor, factor_propor.idt, coste.valor, (short)9, coste.idt, 14043);
					r3.SetduracionNull();
					r3.Setidt_duracionNull();
					r3.Setidu_duracionNull();
				}

			}
			// Emissions and land changes of residues are not divided by repetitions.
			Emisiones(dsa2, ref ds3, re, r.id, "residuo", null, costeTotal);
			CambiosSuelos(dsa2, ref ds3, re, r.id, "residuo", null);
			Adjuntos(dsa2, ref ds3, re, r.id, TipoDocumento.Residuo);

            // Same endpoint rewrite as in Componentes, keyed on the type string residuo.
            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "residuo")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "residuo")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Subentornos
    /// <summary>
    /// Transforma los subentornos de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Subentornos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
        foreach (V2.DataSetAire.SUBENTORNORow r in dsa2.Tables["SUBENTORNO"].Rows)
        {
			// Each value, including both functional unit quantities, is read by column name
			// through ParValor, so each column needs its idt_ companion.
			ParValor factor_proporcion = new ParValor(dsa2, ds3, r, "factor_proporcion");
			ParValor repeticiones = new ParValor(dsa2, ds3, r, "repeticiones");
			ParValor uf_entorno = new ParValor(dsa2, ds3, r, "uf_entorno");
			ParValor uf_subentorno = new ParValor(dsa2, ds3, r, "uf_subentorno");
			// The description is left empty, and no country info or attachments are carried over
			// for subentornos.
			V3.DataSetAire.ELEMENTORow re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Subentorno, r.x, r.y,
                0xFF95C9D4, r.nombre, "", ds3.ENTORNO_ETAPAS[r.id_etapa], "", factor_proporcion.valor, factor_proporcion.idt, repeticiones.valor, repeticiones.idt);
            // The V2 target environment id is stored unchanged.
            ds3.SUBENTORNO.AddSUBENTORNORow(re, r.id_entorno_apuntado, r.interno, uf_entorno.valor, uf_entorno.idt, uf_subentorno.valor, uf_subentorno.idt);

            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "subentorno")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "subentorno")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Sumideros
    /// <summary>
    /// Transforma los sumideros de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Sumideros(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais, List<int[]> mapaSumideros)
    {
        foreach (V2.DataSetAire.SUMIDERORow r in dsa2.SUMIDERO.Rows)
        {
            // Sinks become process elements with the process color, factor 100 and 1 repetition;
            // their info carries only the country.
            string info = CTraductor.st100;
			string checkPais = dspais.PAIS.Rows.Find(r.id_pais)["nombre"].ToString();
			info += checkPais;

			V3.DataSetAire.ELEMENTORow re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Proceso, r.x, r.y,
                0xFFDEC98A, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa], info,
                100, null, 1, null);

            // Only the cost argument can be nonzero here, so at most one cost flow is added; CO2
            // and water are passed as zero with zero flags.
            ConversionEmisionAdicional(dsa2, ref ds3, re, true, 1, 0, -1, 0, 0, 1, 0, 0, 0, 0, 0, 0, r.coste, r.idt_coste);

			bool costeTotal = r.idu_coste == 1;
			// An unmapped sink type produces no storage row, and only the first match is used.
			foreach (int[] rsum in mapaSumideros)
            {
                if (rsum[0] == r.id_tipo_sumidero)
                {
                    ParValor co2 = new ParValor(dsa2, ds3, r.masa_co2e, r.idt_masa_co2e);
                    ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
                    ParValor coste = new ParValor(dsa2, ds3, r.coste_co2, r.idt_coste_co2);
                    // A sink cost unit of 1 drops the CO2 price from the storage row.
                    if (costeTotal)
                    {
						coste.valor = 0;
                        coste.idt = null;
					}
                    // The sink's CO2 mass becomes the storage quantity; its duration fields are
                    // set null afterwards and its climate row is flagged false.
                    V3.DataSetAire.ALMACENRow r2 = ds3.ALMACEN.AddALMACENRow(re, CTraductor.st103, "", rsum[1], r.interno,
						co2.valor, co2.idt, r.idu_masa_co2e, 0, null, 0,
						uf.valor, uf.idt, (short)r.idu_cantidad_ua, 100, null, coste.valor, (short)9, coste.idt, 14043);
                    r2.SetduracionNull();
                    r2.Setidt_duracionNull();
                    r2.Setidu_duracionNull();
                    ds3.ALMACEN_CLIMA.AddALMACEN_CLIMARow(r2, false);
					break;
                }
            }

            // Same endpoint rewrite as in Componentes, keyed on the type string sumidero.
            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "sumidero")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "sumidero")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Transportes
    /// <summary>
    /// Transforma los transportes de la base de datos de versiones anteriores a la versión desde la 3.1.0
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="ds3"></param>
    private static void Transportes(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, DataSetPaises dspais)
    {
        foreach (V2.DataSetAire.TRANSPORTERow r in dsa2.TRANSPORTE.Rows)
        {
			ParValor factor_proporcion = new ParValor(dsa2, ds3, r, "factor_proporcion");
			string info = CTraductor.st100;
			string checkPais = dspais.PAIS.Rows.Find(r.id_pais)["nombre"].ToString();
			info += checkPais + "\n" + CTraductor.st101 + r.contacto;

			V3.DataSetAire.ELEMENTORow re;
            re = ds3.ELEMENTO.AddELEMENTORow((byte)TipoElemento.Transporte, r.x, r.y,
                0xFFDB8FD9, r.nombre, r.descripcion, ds3.ENTORNO_ETAPAS[r.id_etapa], info,
                factor_proporcion.valor, factor_proporcion.idt, 1, null);

            // Only CO2 and cost additions apply to transports; the water arguments are zero.
            ConversionEmisionAdicional(dsa2, ref ds3, re, r.adicional_directa,
                r.adicional_cantidad_ua, r.idt_adicional_cantidad_ua, r.idu_adicional_cantidad_ua,
                r.adicional_masa_co2e, r.idt_adicional_masa_co2e, r.idu_adicional_masa_co2e,
                0, 0, 0, 0, 0, 0,
                r.coste, r.idt_coste);

            bool costeTotal = r.idu_coste == 1;

            // Carriers of this transport are scanned; rows with neither vehicle type nor material
            // were removed by EliminarIndefinidos.
            foreach (V2.DataSetAire.TRANSPORTADORRow rt in dsa2.TRANSPORTADOR.Rows)
            {
                if(rt.id_transporte == r.id)
                {
                    // A transport cost unit of 1 clears all carrier costs before the carrier's own
                    // rule runs.
                    if (costeTotal)
                    {
                        rt.coste = 0;
                        rt.idt_coste = 0;
                        rt.coste_consumo = 0;
                        rt.idt_coste_consumo = 0;
                        rt.coste_capacidad = 0;
                        rt.idt_coste_capacidad = 0;
                        rt.coste_distancia = 0;
                        rt.idt_coste_distancia = 0;
                    }

                    // A carrier cost unit of 1 keeps only the flat cost and drops the capacity and
                    // distance prices.
                    if(rt.idu_coste == 1)
                    {
                        rt.coste_consumo = 0;
                        rt.idt_coste_consumo = 0;
                        rt.coste_capacidad = 0;
                        rt.idt_coste_capacidad = 0;
                        rt.coste_distancia = 0;
                        rt.idt_coste_distancia = 0;
                    }
                    else
					{
						// Otherwise capacity and distance prices are folded into the flat cost. A
						// capacity unit of -2 multiplies capacity by its price without SI
						// conversion; any other unit converts both factors.
						rt.coste = CUnidades.GetValor(rt, dsa2.TRANSPORTADOR.costeColumn);
						rt.idt_coste = 0;
						rt.coste_capacidad = CUnidades.GetValor(rt, dsa2.TRANSPORTADOR.coste_capacidadColumn);
						rt.coste_distancia = CUnidades.GetValor(rt, dsa2.TRANSPORTADOR.coste_distanciaColumn);
						if (rt.idu_capacidad == -2)
							rt.coste += CUnidades.GetValor(rt, dsa2.TRANSPORTADOR.capacidadColumn) * rt.coste_capacidad;
						else
							rt.coste += CUnidades.ConvertirSI(rt.idu_capacidad, CUnidades.GetValor(rt, dsa2.TRANSPORTADOR.capacidadColumn)) * CUnidades.ConvertirSI(rt.idu_coste_capacidad, rt.coste_capacidad);
						// Distance cost is outward plus return distance, times trips, times price,
						// all in SI: (100 + 100) × 2 × 0.5 = 200 with factors of 1, which is then
						// added to the cost.
						rt.coste_distancia = (CUnidades.ConvertirSI(rt.idu_distancia, rt.distancia) + CUnidades.ConvertirSI(rt.idu_distancia_vuelta, rt.distancia_vuelta)) * rt.viajes * CUnidades.ConvertirSI(rt.idu_coste_distancia, rt.coste_distancia);
						rt.coste += rt.coste_distancia;
					}

					ParValor capacidad_util = new ParValor(dsa2, ds3, rt.capacidad_util, rt.idt_capacidad_util);
					ParValor distancia = new ParValor(dsa2, ds3, rt.distancia, rt.idt_distancia);
					ParValor distancia_vuelta = new ParValor(dsa2, ds3, rt.distancia_vuelta, rt.idt_distancia_vuelta);
					ParValor viajes = new ParValor(dsa2, ds3, rt.viajes, rt.idt_viajes);
					ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
					ParValor coste = new ParValor(dsa2, ds3, rt.coste, rt.idt_coste);
					// A nonzero vehicle type gives a type-based VEHICULO row; fuel, quantity and
					// per-passenger fields are set null right after, which is why Procesar
					// null-checks VEHICULO ids.
					if (rt.id_tipo_transporte != 0)
                    {
						V3.DataSetAire.VEHICULORow r3 = ds3.VEHICULO.AddVEHICULORow(re, "", rt.nombre, rt.id_tipo_transporte, 0, rt.interno,
							0, null, 0, 0, false,distancia.valor, distancia.idt, rt.idu_distancia,
							distancia_vuelta.valor, distancia_vuelta.idt, rt.idu_distancia_vuelta, viajes.valor, viajes.idt, uf.valor, uf.idt, (short)r.idu_cantidad_ua,
							capacidad_util.valor, capacidad_util.idt, coste.valor, (short)9, coste.idt, 14043);
                        r3.Setid_combustibleNull();
                        r3.SetcantidadNull();
						r3.Setidt_cantidadNull();
						r3.Setidu_cantidadNull();
						r3.Setidu_cantidad_divisorNull();
						r3.Setpor_pasajeroNull();
					}
                    else
                    {
                        //aquí se supone que la cantidad/hora debería estar haciendo referencia al tiempo en el que se consume
                        bool cargap = false;
                        // A material-based vehicle flags load-dependent consumption only when the
                        // consumption divisor unit has no time part and the capacity unit is -2.
                        if (CUnidades.GetTablaUnidades().FindByid(rt.idu_consumo_divisor).IstiempoNull())
                        {
                            if(rt.idu_capacidad == -2)
								cargap = true;
						}

						ParValor consumo = new ParValor(dsa2, ds3, rt.consumo, rt.idt_consumo);
						ParValor coste2 = new ParValor(dsa2, ds3, rt.coste_consumo, rt.idt_coste_consumo);
						// This row uses the carrier's material as fuel and keeps consumption with
						// both its units; id_vehiculo is set null on the returned row.
						ds3.VEHICULO.AddVEHICULORow(re, "", rt.nombre, 0, rt.id_materia_prima, rt.interno, consumo.valor, consumo.idt,
						    rt.idu_consumo_dividendo, rt.idu_consumo_divisor, cargap,
						    distancia.valor, distancia.idt, rt.idu_distancia, distancia_vuelta.valor, distancia_vuelta.idt, rt.idu_distancia_vuelta,
						    viajes.valor, viajes.idt, uf.valor, uf.idt, (short)r.idu_cantidad_ua, capacidad_util.valor, capacidad_util.idt, coste.valor, (short)9, coste.idt, 14043).Setid_vehiculoNull();
					}
				}
            }

			// Attachments are read for the transport's V2 id with TipoDocumento.Transporte.
			Adjuntos(dsa2, ref ds3, re, r.id, TipoDocumento.Transporte);

            // Same endpoint rewrite as in Componentes, keyed on the type string transporte.
            foreach (V2.DataSetAire.ENTORNODIBUJORow dw in dsa2.ENTORNODIBUJO.Rows)
            {
                if (dw.id_orig == r.id && dw.tipo_orig == "transporte")
                {
                    dw.id_orig = re.id;
                    dw.tipo_orig = "";
                }
                if (dw.id_dest == r.id && dw.tipo_dest == "transporte")
                {
                    dw.id_dest = re.id;
                    dw.tipo_dest = "";
                }
            }
        }
    }
    #endregion
    #region Relaciones
    /// <summary>
    /// Creates one RELACION per V2 drawing link, looking up both ends in ELEMENTO by id. An
    /// endpoint never rewritten by an element method is looked up with its V2 id, and FindByid
    /// returns null when no element has that id.
    /// </summary>
    private static void Relaciones(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
        foreach (V2.DataSetAire.ENTORNODIBUJORow r in dsa2.ENTORNODIBUJO.Rows)
            ds3.RELACION.AddRELACIONRow(ds3.ELEMENTO.FindByid(r.id_orig), ds3.ELEMENTO.FindByid(r.id_dest), r.descripcion, r.nombre);
	}
    #endregion
    #region Texto normativa Filas
    /// <summary>
    /// Genera los textos de normativas para versiones anteriores a la versión 2.2.2 del fichero en el que se incluía la normativa en los metadatos del entorno.
    /// </summary>
    /// <param name="dsa2"></param>
    /// <param name="elaux"></param>
    /// <returns></returns>
    private static string TextosNormas(V2.DataSetAire dsa2, ref V3.DataSetAire.ELEMENTORow elaux)
    {
        // The outer Section declares the WPF presentation namespace so CrearDocsNormativa can load
        // the whole string as XAML.
        string text = "<Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xml:space=\"preserve\" TextAlignment=\"Left\" FontFamily=\"Trebuchet MS\" FontStyle=\"Normal\" FontStretch=\"Normal\">";
		// PAS 2050, GHG products and ISO 14067 get one set of headings and every other standard
		// another; the same choice is repeated before each block.
		switch ((Normas)dsa2.ENTORNO[0].id_normativa)
		{
			case Normas.PAS2050:
			case Normas.GHGProductos:
			case Normas.ISO14067:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st107 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
			default:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st117 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
		}
        
        // V2 field text is appended unchanged, so it has to be XAML content that is valid inside a
        // Section.
        text += dsa2.ENTORNO[0].objetivos + "<Paragraph></Paragraph></Section>";
		switch ((Normas)dsa2.ENTORNO[0].id_normativa)
		{
			case Normas.PAS2050:
			case Normas.GHGProductos:
			case Normas.ISO14067:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st108 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
			default:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st118 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
		}
        text += dsa2.ENTORNO[0].pcr + "<Paragraph></Paragraph></Section>";

        //Las notas de versión de ISO 14067 se incluyen en el texto de la normativa; el resto se añade a las notas del elemento
        if(dsa2.ENTORNO[0].id_normativa != (int)Normas.ISO14067)
            elaux.notas = CTraductor.st106 + "\n" + dsa2.ENTORNO[0].notas_version + "\n\n" + elaux.notas;
        else
        {
            // Only ISO 14067 gets a version-notes section, with the notes as the text of a Run;
            // for every other standard the notes were prepended to the element notes with a
            // heading line and a blank line.
            text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st109 + "</Run></Paragraph><Paragraph></Paragraph>";
            text += "<Paragraph><Run>" + dsa2.ENTORNO[0].notas_version + "</Run></Paragraph><Paragraph></Paragraph></Section>";
        }
		switch ((Normas)dsa2.ENTORNO[0].id_normativa)
		{
			case Normas.PAS2050:
			case Normas.GHGProductos:
			case Normas.ISO14067:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st110 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
			default:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st120 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
		}
        text += dsa2.ENTORNO[0].alcance + "<Paragraph></Paragraph></Section>";
		switch ((Normas)dsa2.ENTORNO[0].id_normativa)
		{
			case Normas.PAS2050:
			case Normas.GHGProductos:
			case Normas.ISO14067:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st111 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
			default:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st121 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
		}
        text += dsa2.ENTORNO[0].limites + "<Paragraph></Paragraph></Section>";
		switch ((Normas)dsa2.ENTORNO[0].id_normativa)
		{
			case Normas.PAS2050:
			case Normas.GHGProductos:
			case Normas.ISO14067:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st112 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
			default:
				{
					text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st122 + "</Run></Paragraph><Paragraph></Paragraph>";
					break;
				}
		}
        text += dsa2.ENTORNO[0].asignacion + "<Paragraph></Paragraph></Section>";
        // The uncertainty and certification headings are the same for every standard.
        text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st113 + "</Run></Paragraph><Paragraph></Paragraph>";
        text += dsa2.ENTORNO[0].incertidumbre + "<Paragraph></Paragraph></Section>";
        text += "<Section><Paragraph FontWeight=\"Bold\" FontSize=\"16\"><Run>" + CTraductor.st114 + "</Run></Paragraph><Paragraph></Paragraph>";
        text += dsa2.ENTORNO[0].certificacion + "<Paragraph></Paragraph></Section>";
		// The final tag closes the outer Section opened at the start.
		return text + "</Section>";
	}
	#endregion
	#region Información auxiliar
	/// <summary>
	/// Trata información adicional de las filas para generar valores de tipo flujo elemental para Filas 3.0.0 a 3.0.2
	/// </summary>
	/// <param name="dsa2"></param>
	/// <param name="ds3"></param>
	/// <param name="er"></param>
	/// <param name="adicional_directa"></param>
	/// <param name="adicional_cantidad_ua"></param>
	/// <param name="idt_adicional_cantidad_ua"></param>
	/// <param name="adicional_masa_co2e"></param>
	/// <param name="idt_adicional_masa_co2e"></param>
	/// <param name="idu_adicional_masa_co2e"></param>
	/// <param name="agua_azul"></param>
	/// <param name="idt_agua_azul"></param>
	/// <param name="agua_gris"></param>
	/// <param name="idt_agua_gris"></param>
	/// <param name="agua_verde"></param>
	/// <param name="idt_agua_verde"></param>
	/// <param name="coste"></param>
	/// <param name="idt_coste"></param>
	private static void ConversionEmisionAdicional(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, V3.DataSetAire.ELEMENTORow er,
        bool adicional_directa, double adicional_cantidad_ua, byte idt_adicional_cantidad_ua, int idu_adicional_cantidad_ua,
        double adicional_masa_co2e, byte idt_adicional_masa_co2e, short idu_adicional_masa_co2e,
        double agua_azul, byte idt_agua_azul, double agua_gris, byte idt_agua_gris, double agua_verde, byte idt_agua_verde,
        double coste, byte idt_coste)
    {
        // Each block adds one FLUJOELEMENTAL row when its value or its spreadsheet flag is
        // nonzero, so a literal zero adds nothing while a spreadsheet reference is kept even if
        // its cell totals 0.
        if(adicional_masa_co2e != 0 || idt_adicional_masa_co2e != 0)
        {
			ParValor co2 = new ParValor(dsa2, ds3, adicional_masa_co2e, idt_adicional_masa_co2e);
			ParValor uf = new ParValor(dsa2, ds3, adicional_cantidad_ua, idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(er, "CO2", "", IDCO2, adicional_directa, co2.valor, co2.idt, idu_adicional_masa_co2e, uf.valor, uf.idt, (short)idu_adicional_cantidad_ua, 100, null, 0, (short)9, null, 14043);
		}
        // Water flows reuse the CO2 unit idu_adicional_masa_co2e and, like every block, the same
        // functional unit quantity.
        if(agua_azul != 0 || idt_agua_azul != 0)
        {
			ParValor aguaAzul = new ParValor(dsa2, ds3, agua_azul, idt_agua_azul);
			ParValor uf = new ParValor(dsa2, ds3, adicional_cantidad_ua, idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(er, "Agua azul", "", IDAGUAA, adicional_directa, aguaAzul.valor, aguaAzul.idt, idu_adicional_masa_co2e, uf.valor, uf.idt, (short)idu_adicional_cantidad_ua, 100, null, 0, (short)9, null, 14043);
		}
        if(agua_gris != 0 || idt_agua_gris != 0)
        {
			ParValor aguaGris = new ParValor(dsa2, ds3, agua_gris, idt_agua_gris);
			ParValor uf = new ParValor(dsa2, ds3, adicional_cantidad_ua, idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(er, "Agua gris", "", IDAGUAG, adicional_directa, aguaGris.valor, aguaGris.idt, idu_adicional_masa_co2e, uf.valor, uf.idt, (short)idu_adicional_cantidad_ua, 100, null, 0, (short)9, null, 14043);
		}
        if(agua_verde != 0 || idt_agua_verde != 0)
        {
			ParValor aguaVerde = new ParValor(dsa2, ds3, agua_verde, idt_agua_verde);
			ParValor uf = new ParValor(dsa2, ds3, adicional_cantidad_ua, idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(er, "Agua verde", "", IDAGUAV, adicional_directa, aguaVerde.valor, aguaVerde.idt, idu_adicional_masa_co2e, uf.valor, uf.idt, (short)idu_adicional_cantidad_ua, 100, null, 0, (short)9, null, 14043);
		}
        // The cost flow has amount 0 and unit 1 and carries the value in its cost argument.
        if(coste != 0 || idt_coste != 0)
        {
            ParValor costeElemento = new ParValor(dsa2, ds3, coste, idt_coste);
			ParValor uf = new ParValor(dsa2, ds3, adicional_cantidad_ua, idt_adicional_cantidad_ua);
			ds3.FLUJOELEMENTAL.AddFLUJOELEMENTALRow(er, "", "", IDAIRE, adicional_directa, 0, null, (short)1, uf.valor, uf.idt, (short)idu_adicional_cantidad_ua, 100, null, costeElemento.valor, (short)9, costeElemento.idt, 14043);
		}
	}
	/// <summary>
	/// Funcion que importa los adjuntos de un fichero
	/// </summary>
	/// <param name="dsa2">Base de datos </param>
	/// <param name="ds3">Base de datos </param>
	/// <param name="re">elemento que recibe los adjuntos </param>
	/// <param name="ridElemento">id original </param>
	/// <param name="rtipo">tipo de elemento</param>
	private static void Adjuntos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, V3.DataSetAire.ELEMENTORow re, int ridElemento, TipoDocumento rtipo)
    {
        // Attachments match on V2 element id and document type; V2 ids of different element kinds
        // can coincide, so the type keeps them apart.
        foreach(V2.DataSetAire.DOCUMENTOSADJUNTOSRow r in dsa2.DOCUMENTOSADJUNTOS.Rows)
        {
            if (r.id_elemento == ridElemento && r.id_tipo == (int)rtipo)
                ds3.DOCUMENTOSADJUNTOS.AddDOCUMENTOSADJUNTOSRow(re, r.direccion);
        }
	}
	/// <summary>
	/// Importa los cambios de suelo en las filas 2.0.0 y 3.0.0
	/// </summary>
	/// <param name="dsa2">Base de datos</param>
	/// <param name="ds3">Base de datos</param>
	/// <param name="re">Elemento que recibe los adjuntos</param>
	/// <param name="ridElemento">Id original</param>
	/// <param name="rtipo">Tipo de elemento</param>
	/// <param name="rrepeticiones">Repeticiones en ciclo (null si usos del suelo no dividido por repeticiones</param>
	private static void CambiosSuelos(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, V3.DataSetAire.ELEMENTORow re, int ridElemento, string rtipo, double? rrepeticiones)
    {
        foreach(V2.DataSetAire.CAMBIOSSUELORow r in dsa2.CAMBIOSSUELO.Rows)
        {
            if(r.id_elemento == ridElemento && r.tipo == rtipo)
            {
				// With repetitions, a spreadsheet duration is first resolved and then divided in
				// place on the V2 row: 20 over 4 repetitions gives 5.
				if (rrepeticiones != null)
				{
					if (r.idt_duracion != 0)
					{
						r.duracion = ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.duracion)).total;
						r.idt_duracion = 0;
					}
					r.duracion *= 1 / (double)rrepeticiones;
				}

                ParValor superficie = new ParValor(dsa2, ds3, r.superficie, r.idt_superficie);

                // Land use rows get functional unit 1 with unit -1, factor 100 and no cost.
                ds3.USOTERRENO.AddUSOTERRENORow(re, "", "", r.id_landusechange, r.interno, superficie.valor, superficie.idt, r.idu_superficie, r.duracion, null, r.idu_duracion,
                    1, null, (short)-1, 100, null, 0, (short)9, null, 14043);
            }
        }
    }
	/// <summary>
	/// Importa las emisiones, combustibles y almacenes de sustancias para filas 2.0.0 y 3.0.0
	/// </summary>
	/// <param name="dsa2">Base de datos</param>
	/// <param name="ds3">Base de datos</param>
	/// <param name="re">Elemento que recibe los adjuntos</param>
	/// <param name="ridElemento">Id original</param>
	/// <param name="rtipo">Tipo de elemento</param>
	/// <param name="rrepeticiones">Repeticiones en ciclo (null si usos del suelo no dividido por repeticiones</param>
	/// <param name="costeTotal">Si todo el coste se aporta en esta emisión y no se tiene que toar nada más </param>
	private static void Emisiones(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, V3.DataSetAire.ELEMENTORow re, int ridElemento, string rtipo, double? rrepeticiones, bool costeTotal)
    {
        foreach(V2.DataSetAire.EMISIONRow r in dsa2.EMISION.Rows)
        {
			if (r.id_elemento == ridElemento && r.tipo == rtipo)
            {
                // A spreadsheet repetition count is replaced by its cell total before the element
                // division, so 6 repetitions inside a component of 3 give 2.
                if(r.idt_repeticiones != 0)
                {
                    r.repeticiones = ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.repeticiones)).total;
                    r.idt_repeticiones = 0;
				}
                if(rrepeticiones != null)
                    r.repeticiones *= 1 / (double)rrepeticiones;

                // Total cost on the element clears the emission's own costs before they are folded
                // below.
                if(costeTotal)
                {
                    r.coste = 0;
                    r.coste_consumo = 0;
                    r.coste_periodo = 0;
                    r.idt_coste = 0;
                    r.idt_coste_consumo = 0;
                    r.idt_coste_periodo = 0;
				}

                // A spreadsheet flat cost is resolved, then consumption times its price and
                // duration times its price are added in SI; with factors of 1, 5 + 10 × 0.3 + 4 ×
                // 1 = 12.
                if(r.idt_coste != 0)
                    r.coste = CUnidades.GetValor(r, dsa2.EMISION.costeColumn);
                r.coste += CUnidades.ConvertirSI(r.idu_coste_consumo, CUnidades.GetValor(r, dsa2.EMISION.coste_consumoColumn)) * CUnidades.ConvertirSI(r.idu_consumo_dividendo, CUnidades.GetValor(r, dsa2.EMISION.consumoColumn));
                r.coste += CUnidades.ConvertirSI(r.idu_coste_periodo, CUnidades.GetValor(r, dsa2.EMISION.coste_periodoColumn)) * CUnidades.ConvertirSI(r.idu_duracion, CUnidades.GetValor(r, dsa2.EMISION.duracionColumn));

                // Only a spreadsheet consumption is multiplied by the repetitions after resolving;
                // a literal consumption is passed unchanged.
                if (r.idt_consumo != 0)
                {
                    r.consumo = r.repeticiones * ((V2.DataSetAire.HOJACALCULOSRow)dsa2.HOJACALCULOS.Rows.Find((int)r.consumo)).total;
                    r.idt_consumo = 0;
				}

                ParValor consumo = new ParValor(dsa2, ds3, r.consumo, r.idt_consumo);
                ParValor duracion = new ParValor(dsa2, ds3, r.duracion, r.idt_duracion);
                ParValor factor_propor = new ParValor(dsa2, ds3, r.factor_proporcion, r.idt_factor_proporcion);
                ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
                // The folded cost is passed directly with no spreadsheet link.
                V3.DataSetAire.COMBUSTIBLERow r3 = ds3.COMBUSTIBLE.AddCOMBUSTIBLERow(re, "", r.descripcion,
					r.id_materia_prima, r.interno, consumo.valor, consumo.idt, r.idu_consumo_dividendo, r.idu_consumo_divisor,
                    duracion.valor, duracion.idt, r.idu_duracion, uf.valor, uf.idt, (short)r.idu_cantidad_ua, factor_propor.valor, factor_propor.idt, r.coste, (short)9, null, 14043);

				// The climate row stores the V2 combustion_metano flag.
				ds3.COMBUSTIBLE_CLIMA.AddCOMBUSTIBLE_CLIMARow(r3, r.combustion_metano);
			}
        }
    }
	///<summary>
	///Importa los servicios de las filas 2.0.0 y 3.0.0
	///</summary>
	///<param name="dsa2">Base de datos.</param>
	///<param name="ds3">Base de datos.</param>
	///<param name="re">Elemento que recibe los adjuntos.</param>
	///<param name="ridElemento">Id original.</param>
	///<param name="rtipo">Tipo de elemento.</param>
	///<param name="costeTotal">Si todo el coste se aporta en esta emisión y no se tiene que toar nada más.</param>
	private static void Servicios(V2.DataSetAire dsa2, ref V3.DataSetAire ds3, V3.DataSetAire.ELEMENTORow re, int ridElemento, string rtipo, bool costeTotal)
	{
		foreach (V2.DataSetAire.SERVICIORow r in dsa2.SERVICIO.Rows)
		{
			if (r.id_elemento == ridElemento && r.tipo == rtipo)
			{
				// Total cost on the element clears each attached service's cost.
				if (costeTotal)
				{
					r.coste = 0;
					r.idt_coste = 0;
				}

				ParValor cantidad = new ParValor(dsa2, ds3, r.cantidad, r.idt_cantidad);
				ParValor factor_propor = new ParValor(dsa2, ds3, r.factor_proporcion, r.idt_factor_proporcion);
				ParValor uf = new ParValor(dsa2, ds3, r.cantidad_ua, r.idt_cantidad_ua);
				ParValor coste = new ParValor(dsa2, ds3, r.coste, r.idt_coste);
				V3.DataSetAire.SERVICIORow r3 = ds3.SERVICIO.AddSERVICIORow(re,
					"", r.descripcion,
					r.id_servicio, r.interno,
					cantidad.valor, cantidad.idt, r.idu_cantidad,
                    0, null, (short)0,
					uf.valor, uf.idt, (short)r.idu_cantidad_ua,
					factor_propor.valor, factor_propor.idt,
					coste.valor, (short)9, coste.idt, 14043);
				// Services carry no duration in V3, so both duration fields are set null.
				r3.SetduracionNull();
				r3.Setidu_duracionNull();
			}
		}
	}
	/// <summary>
	/// Copies user-defined units and unit equivalences, narrowing their ids to short.
	/// </summary>
	private static void Unidades(V2.DataSetAire dsa2, ref V3.DataSetAire ds3)
    {
		foreach (V2.DataSetAire.UNIDADUSUARIORow r in dsa2.UNIDADUSUARIO.Rows)
            ds3.UNIDADUSUARIO.AddUNIDADUSUARIORow((short)r.id, r.nombre, r.descripcion);
		foreach (V2.DataSetAire.EQUIVALENCIAUNIDADESRow r in dsa2.EQUIVALENCIAUNIDADES.Rows)
			ds3.EQUIVALENCIAUNIDADES.AddEQUIVALENCIAUNIDADESRow((short)r.id, r.unidades_funcionales, r.idu_cantidad, r.cantidad, r.descripcion);
	}
	/// <summary>
	/// Holds a converted value with an optional V3 spreadsheet row: for a reference, valor is the
	/// V2 cell total and idt the V3 row with the same id; for a literal, idt stays null.
	/// </summary>
	private class ParValor
    {
        public double valor;
        public V3.DataSetAire.HOJACALCULOSRow? idt = null;

        /// <summary>
        /// Reads column campo and its idt_ companion. A null value leaves valor 0 and idt null; a
        /// null or zero flag takes the value literally, int or double; any other flag treats the
        /// value, truncated to int, as a spreadsheet id.
        /// </summary>
        public ParValor(V2.DataSetAire dsa2, V3.DataSetAire ds3, DataRow r, string campo)
        {
            if(r.IsNull(campo))
                return;

            if(r.IsNull("idt_" + campo))
                valor = (r[campo] is int) ? (int)r[campo] : (double)r[campo];
            else
            {
                if((byte)r["idt_" + campo] == (byte)0)
                    valor = (r[campo] is int) ? (int)r[campo] : (double)r[campo];
                else
                {
					// The V3 row is found by the same id, relying on HojaCalculos having copied V2
					// ids.
					idt = ds3.HOJACALCULOS.FindByid((int)((r[campo] is int) ? (int)r[campo] : (double)r[campo]));
					valor = dsa2.HOJACALCULOS.FindByid((int)((r[campo] is int) ? (int)r[campo] : (double)r[campo])).total;
				}
            }
        }
        /// <summary>
        /// Only flag 2 marks a spreadsheet reference here; 0, 1 and any other flag take v
        /// literally, so v 7 with flag 2 gives row 7's total and with flag 1 gives 7.
        /// </summary>
        public ParValor(V2.DataSetAire dsa2, V3.DataSetAire ds3, double v, byte iidt)
        {
            switch(iidt)
            {
                case 0:
                case 2:
                    break;
                default:
                    iidt = 0;
                    break;
            }

            if(iidt == 0)
                valor = v;
            else
            {
                // FindByid returns null for an id missing from the spreadsheet, and reading total
                // from it then throws.
                idt = ds3.HOJACALCULOS.FindByid((int)v);
                valor = dsa2.HOJACALCULOS.FindByid((int)v).total;
            }
        }
    }
    #endregion
	#endregion
    #region Enumeraciones
    /// <summary>
    /// Read from ENTORNO id_normativa; 0 to 2 are the standards TextosNormas gives the first set of
    /// headings.
    /// </summary>
    private enum Normas : int
    {
        PAS2050 = 0,
        GHGProductos = 1,
        ISO14067 = 2,
        GHGCorporativaParticipacion = 3,
        ISO14064Participacion = 4,
        GHGCorporativaControl = 5,
        ISO14064Control = 6,
    }
    /// <summary>
    /// Compared with id_tipo of V2 attachment rows to pick each element's attachments.
    /// </summary>
    private enum TipoDocumento : int
    {
        Entorno = 0,
        Componente = 1,
        Proceso = 2,
        Residuo = 3,
        Transporte = 4,
    }
    /// <summary>
    /// Cast to byte as the type of each ELEMENTO row.
    /// </summary>
    private enum TipoElemento : byte
    {
        Entorno = 0,
        Generico = 1,
        Componente = 2,
        Coproducto = 3,
        Proceso = 4,
        Residuo = 5,
        Subentorno = 6,
        Transporte = 7,
    }
    #endregion
}
