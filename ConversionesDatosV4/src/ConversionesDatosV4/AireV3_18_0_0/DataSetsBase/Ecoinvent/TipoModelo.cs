/*
 * Byte-backed model variants numbered by position: APOS 0, Consequential 1, CutOff 2, EN15804 3.
 */
namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
	public enum TipoModelo : byte
	{
		APOS, Consequential, CutOff, EN15804
	};
}
