/*
 * Declares a read-only validity flag that attribute types can expose.
 */
namespace Synolor.Core.Attributes
{
    public interface IValidAttribute
    {
        bool IsValid { get;}
    }
}
