namespace InternalFlujosElementales.BaseDatos
{
	/// <summary>
	/// Access to dbdata/flujoselementales.db, which every method reads its factors from.
	/// </summary>
	internal static class CBaseDatos
	{
		/// <summary>
		/// True when the database can be opened; a missing or unreadable file gives false.
		/// </summary>
		public static bool Iniciar()
		{
			using (DBContext bd = new DBContext())
			{
				return bd.Database.CanConnect();
			}
		}
	}
}
