/*
 * Two province kinds, passed as int: OldProvince 0, NewProvince 1.
 */
namespace ZenteRex
{
	public enum ProvinceType
	{
		OldProvince, NewProvince
	}
}
