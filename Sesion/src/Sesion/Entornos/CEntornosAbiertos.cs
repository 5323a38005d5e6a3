using DataSetsBase;

namespace Sesion.Entornos
{
    /// <summary>
    /// The studies this session holds in memory. Each Abrir is paired with a Liberar: a study
    /// opened from several places (a tab, a nested study, a search) is loaded once and stays open
    /// until the last of them frees it. A study opened for editing is locked on the server while
    /// it is open (online only; locally the session is the only user).
    /// </summary>
    public class CEntornosAbiertos
    {
        /// <summary>
        /// Wait, in seconds, for the server to grant the lock of a study.
        /// </summary>
        private const byte espera = 5;

        private sealed class Abierto
        {
            public DatasetACV Dataset;
            public int Usos;
            public bool Bloqueado;
        }

        private readonly Dictionary<ushort, Abierto> abiertos = [];
        private readonly Lock bloqueo = new();

        public CBloqueados Bloqueados { get; }

        public CEntornosAbiertos()
        {
            Bloqueados = new CBloqueados(this);
        }

        /// <summary>
        /// Opens the study: loads it unless it is already in memory (or recargar asks to read it
        /// again) and, when it is not read-only, takes its lock. False when it cannot be loaded
        /// or locked; nothing is then held.
        /// </summary>
        public bool Abrir(ushort id, bool soloLectura, bool recargar)
        {
            lock (bloqueo)
            {
                abiertos.TryGetValue(id, out Abierto ab);
                if (ab == null || ab.Usos == 0 || recargar)
                {
                    DatasetACV ds = Cargar(id);
                    if (ds == null)
                    {
                        return false;
                    }
                    ab ??= new Abierto();
                    ab.Dataset = ds;
                }
                if (!soloLectura && !ab.Bloqueado && PasarelaBD.CEstado.EsSQLServer())
                {
                    if (!PasarelaBD.CEntornos.Bloquear(id, espera))
                    {
                        if (ab.Usos == 0)
                        {
                            abiertos.Remove(id);
                        }
                        return false;
                    }
                    ab.Bloqueado = true;
                }
                ab.Usos++;
                abiertos[id] = ab;
                return true;
            }
        }

        /// <summary>
        /// The study in memory; one not opened is read for the caller (and kept until it is
        /// opened and freed, or the session ends). Null when it cannot be read.
        /// </summary>
        public DatasetACV Get(uint id)
        {
            lock (bloqueo)
            {
                if (id > ushort.MaxValue)
                {
                    return null;
                }
                if (abiertos.TryGetValue((ushort)id, out Abierto ab))
                {
                    return ab.Dataset;
                }
                DatasetACV ds = Cargar((ushort)id);
                if (ds != null)
                {
                    abiertos[(ushort)id] = new Abierto { Dataset = ds };
                }
                return ds;
            }
        }

        /// <summary>
        /// Whether anything in this session holds the study open.
        /// </summary>
        public bool GetAbierto(ushort id)
        {
            lock (bloqueo)
            {
                return abiertos.TryGetValue(id, out Abierto ab) && ab.Usos > 0;
            }
        }

        /// <summary>
        /// Frees one opening of the study. When none is left its lock is given back and, with
        /// descargar, it leaves memory; without it, it stays read for Get until the session ends.
        /// </summary>
        public void Liberar(ushort id, bool descargar)
        {
            lock (bloqueo)
            {
                if (!abiertos.TryGetValue(id, out Abierto ab))
                {
                    return;
                }
                if (ab.Usos > 0)
                {
                    ab.Usos--;
                }
                if (ab.Usos == 0)
                {
                    Desbloquear(id, ab);
                    if (descargar)
                    {
                        abiertos.Remove(id);
                    }
                }
            }
        }

        internal void LiberarTodos()
        {
            lock (bloqueo)
            {
                foreach (var (id, ab) in abiertos)
                {
                    Desbloquear(id, ab);
                }
                abiertos.Clear();
            }
        }

        /// <summary>
        /// Drops the study from the session whether open or not, giving back its lock.
        /// </summary>
        internal void Quitar(ushort id)
        {
            lock (bloqueo)
            {
                if (abiertos.Remove(id, out Abierto ab))
                {
                    Desbloquear(id, ab);
                }
            }
        }

        private static void Desbloquear(ushort id, Abierto ab)
        {
            if (ab.Bloqueado)
            {
                ab.Bloqueado = false;
                PasarelaBD.CEntornos.Desbloquear(id);
            }
        }

        private static DatasetACV Cargar(ushort id)
        {
            DatasetACV ds = new();
            return PasarelaBD.CEntornos.Cargar(id, ref ds) ? ds : null;
        }
    }

    /// <summary>
    /// Studies deleted while the session may hold them.
    /// </summary>
    public class CBloqueados
    {
        private readonly CEntornosAbiertos entornos;

        internal CBloqueados(CEntornosAbiertos entornos)
        {
            this.entornos = entornos;
        }

        /// <summary>
        /// Drops the study from the session (with its lock) and deletes it from the database.
        /// </summary>
        public bool SQLBorrarEntorno(ushort id)
        {
            entornos.Quitar(id);
            return PasarelaBD.CEntornos.Borrar(id);
        }
    }
}
