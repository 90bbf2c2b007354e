// The larger program's type, named here only in the mainframe/module contract.
namespace DllProductCodeGenerator
{
    /// <summary>
    /// Declares no members, so only a default instance can be made.
    /// </summary>
    public class ProductCode
    {
    }
}
