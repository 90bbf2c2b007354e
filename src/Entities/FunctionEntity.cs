// The larger program's type, named here only in the mainframe/module contract.
namespace Entities
{
    /// <summary>
    /// Has no members; nothing here can be read or set.
    /// </summary>
    public class FunctionEntity
    {
    }
}
