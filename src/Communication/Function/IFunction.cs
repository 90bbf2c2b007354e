/*
 * Contract for a function that a module lists through getListFunctions: a read-only id, a display
 * name, a description and a Windows Forms shortcut.
 */
using System.Windows.Forms;
using Communication.Commons.Defines.Handlers;
namespace Communication.Function
{
    public interface IFunction
    {
        string FunctionID
        {
            get;
        }
        string FunctionName
        {
            get;
        }
        string Description
        {
            get;
        }
        Shortcut ShortCutKey
        {
            get;
        }
    }
}
