/*
 * Package kinds, with None followed by lettered mobile types.
 */
namespace LorleTo.Enums
{
    public enum PackageType
    {
        None,
        TypeAMobile,
        TypeBMobile,
        TypeCMobile,
        TypeDMobile,
		TypeQMobile
    }
}
