/*
 * Writes a waiting package whose CRC-64 is forced by ConCrc, runs CDescargas.Iniciar on it, and
 * checks which files remain: a match is kept as the package, and a mismatch leaves neither file.
 * Each test works in its own temporary current folder.
 */
using System.IO.Hashing;
using BDExternas;

namespace Aire.Tests.BDExternasTests;

/// <summary>
/// The current directory is process-wide, so these tests must not run alongside each other.
/// </summary>
[CollectionDefinition(nameof(DescargasTests), DisableParallelization = true)]
public class DescargasColeccion { }

/// <summary>
/// The package check as the download runs it: a finished download waits as ".hash" in .\dbdata
/// (the program's relative Windows names, plain file names here) until its CRC-64 matches.
/// </summary>
[Collection(nameof(DescargasTests))]
public class DescargasTests : IDisposable
{
    const uint VERSION = 198656; // 0x030800, CRC-64 74C828B1775F1422 in HASH_ECO
    const string HASH = ".\\dbdata\\bde030800_new.7z.hash", PAQUETE = ".\\dbdata\\bde030800_new.7z";
    private readonly string anterior = Directory.GetCurrentDirectory();

    public DescargasTests() => Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory("bdexternas").FullName);

    public void Dispose() => Directory.SetCurrentDirectory(anterior);

    // Content whose CRC-64 is the given one: eight trailing bytes solved over GF(2).
    static byte[] ConCrc(string hex)
    {
        byte[] m = [.. "paquete"u8, 0, 0, 0, 0, 0, 0, 0, 0];
        int n = m.Length - 8;
        ulong H() => BitConverter.ToUInt64(Crc64.Hash(m));
        // At a fixed length CRC-64 is affine in the message bits, so resto is the change the tail
        // must cause relative to an all-zero tail.
        ulong b = H(), resto = BitConverter.ToUInt64(Convert.FromHexString(hex)) ^ b, bits = 0;
        var bas = new (ulong v, ulong l)?[64];
        for (int i = 0; i < 64; i++)
        {
            m[n + i / 8] ^= (byte)(1 << (i % 8));
            (ulong v, ulong l) = (H() ^ b, 1UL << i);
            m[n + i / 8] ^= (byte)(1 << (i % 8));
            // Gaussian elimination reduces the difference by stored rows until its top set bit is
            // free, and l records which tail bits combine to give it.
            for (int k = 63; k >= 0 && v != 0; k--)
                if ((v >> k & 1) != 0)
                {
                    if (bas[k] is not { } e) { bas[k] = (v, l); break; }
                    v ^= e.v; l ^= e.l;
                }
        }
        // Reducing resto with the basis collects in bits the tail bits whose combined effect
        // equals it.
        for (int k = 63; k >= 0; k--)
            if ((resto >> k & 1) != 0 && bas[k] is { } e) { resto ^= e.v; bits ^= e.l; }
        BitConverter.GetBytes(bits).CopyTo(m, n);
        return m;
    }

    [Fact]
    public async Task Iniciar_AceptaElPaqueteCuyoHashCoincide()
    {
        byte[] paquete = ConCrc("74C828B1775F1422");
        File.WriteAllBytes(HASH, paquete);

        await new CDescargas(VERSION, new Progress<int>()).Iniciar().WaitAsync(TimeSpan.FromSeconds(30));

        Assert.False(File.Exists(HASH));
        Assert.Equal(paquete, File.ReadAllBytes(PAQUETE));
        Assert.True(CActualizar.PuedeContinuar(VERSION));
    }

    [Fact]
    public async Task Iniciar_BorraElPaqueteCuyoHashNoCoincide()
    {
        byte[] paquete = ConCrc("74C828B1775F1422");
        paquete[0] ^= 1;
        File.WriteAllBytes(HASH, paquete);

        var descarga = new CDescargas(VERSION, new Progress<int>());
        Task t = descarga.Iniciar();
        // Waits at most 200 x 50 ms = 10 s for the check to remove the .hash file before stopping
        // the download.
        for (int i = 0; i < 200 && File.Exists(HASH); i++) await Task.Delay(50);
        descarga.Parar();
        await t.WaitAsync(TimeSpan.FromSeconds(30));

        Assert.False(File.Exists(HASH));
        Assert.False(File.Exists(PAQUETE));
    }
}
