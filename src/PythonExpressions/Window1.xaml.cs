/*
 * Code-behind for a window; it only loads the content declared in its XAML.
 */
using System.Windows;

namespace PythonExpressions
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }
    }
}
