/*
 * Loads the calculation-sheet subreport for the current UI language (Spanish template for
 * es/ca/eu/gl, English otherwise) and copies each calculation's description, formula and total
 * into dsLocal.HojaCalculos. GetReportDataSource then exposes that table to the viewer.
 * CargarInforme therefore has to run before GetReportDataSource, and Dispose releases the dataset.
 */
using DataSetsBase.ACV;
using ComunesInformes;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace BaseInformesHC
{
	internal class InformeVerificacionHojaCalculos : IDisposable
	{
		private DataSetVerificacion dsLocal;
		private bool disposedValue;

		public InformeVerificacionHojaCalculos()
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

		public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen)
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

			using (Stream stream = Assembly.GetAssembly(typeof(InformeVerificacionHojaCalculos)).GetManifestResourceStream("BaseInformesHC.Verificacion." + idioma + ".HojaCalculos.rdlc"))
			{
				StreamReader srep = new StreamReader(stream);
				lrep.LoadSubreportDefinition("Verificacion.HojaCalculos", srep);
				srep.Close();
			}
			// Rows are appended without clearing, so a repeated call duplicates them.
			CargarDataSet(origen, ref dsLocal);
		}

		public ReportDataSource GetReportDataSource()
		{
			return new ReportDataSource("DataSetVerificacion_HojaCalculos", dsLocal.HojaCalculos);
		}

		private static void CargarDataSet(DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
		{
			foreach (KeyValuePair<ushort, Calculo> c in origen.Calculos)
			{
				// Rows follow the enumeration order of origen.Calculos, and the ushort keys are
				// not written.
				ds.HojaCalculos.AddHojaCalculosRow(c.Value.Descripcion, c.Value.Formula, c.Value.Total);
			}
		}
	}
}
