/*
 * Builds the cover page of the verification report. It loads the language-specific Portada
 * template as a subreport and adds one row holding the study name and the norm text passed in.
 * GetReportDataSource hands that row to the viewer once CargarInforme has run.
 */
using ComunesInformes;
using Microsoft.Reporting.WinForms;
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace BaseInformesHC
{
	internal class InformeVerificacionPortada : IDisposable
	{
		private readonly DataSetVerificacion dsLocal;
		private bool disposedValue;

		public InformeVerificacionPortada()
		{
			dsLocal = new DataSetVerificacion();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					dsLocal?.Dispose();
				}
			}
			disposedValue = true;
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, string normativa)
		{
			string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			if (idioma != "es" && idioma != "ca" && idioma != "eu" && idioma != "gl")
			{
				idioma = "en";
			}
			else
			{
				idioma = "es";
			}

			using (Stream stream = Assembly.GetAssembly(typeof(InformeVerificacionPortada)).GetManifestResourceStream("BaseInformesHC.Verificacion." + idioma + ".Portada.rdlc"))
			{
				StreamReader srep = new StreamReader(stream);
				lrep.LoadSubreportDefinition("Verificacion.Portada", srep);
				srep.Close();
			}
			// Values are positional, so the study name must be the first column of Portada and the
			// norm the second; each call adds another row.
			dsLocal.Portada.Rows.Add(new object[]
			{
				origen.Entorno.Nombre,
				normativa
			});
		}

		public ReportDataSource GetReportDataSource()
		{
			return new ReportDataSource("DataSetVerificacion_Portada", dsLocal.Portada);
		}
	}
}
