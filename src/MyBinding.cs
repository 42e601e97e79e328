/*
 * Subclasses the data Binding, adding only parameterless and path constructors.
 */
using System.Windows.Data;

namespace FenviRa
{
    public class MyBinding: System.Windows.Data.Binding
    {
        public MyBinding() { }
        public MyBinding(string path): base(path)
        {
        }
    }
}
