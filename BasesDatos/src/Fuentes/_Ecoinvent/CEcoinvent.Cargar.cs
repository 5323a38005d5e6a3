using DataSetsBase.Ecoinvent;
using Microsoft.EntityFrameworkCore;

namespace BasesDatos.Fuentes._Ecoinvent {
	/// <summary>
	/// Categories and locations are one list each for every version in the cache: a version adds
	/// those whose id is not there yet.
	/// </summary>
	internal partial class CEcoinvent {
		void CargarCategorias(uint version, bool online) {
			List<Categoria> l;
			if (online) {
				if (!bd.Online.Get($"{version:x6}/{"CEcoinvent"}{"CargarCategorias"}", out l))
					return;
			} else
				l = [.. bd.Ecoinvent.CtxC[version].Categoria.AsNoTracking()];
			foreach (var c in l)
				if (!cache.Categorias.Any(x => x.Id == c.Id))
					cache.Categorias.Add(c);
		}
		void CargarUbicaciones(uint version, bool online) {
			List<Ubicacion> l;
			if (online) {
				if (!bd.Online.Get($"{version:x6}/{"CEcoinvent"}{"CargarUbicaciones"}", out l))
					return;
			} else
				l = [.. bd.Ecoinvent.CtxC[version].Ubicacion.AsNoTracking()];
			foreach (var u in l)
				if (!cache.Ubicaciones.Any(x => x.Id == u.Id))
					cache.Ubicaciones.Add(u);
		}
	}
}
