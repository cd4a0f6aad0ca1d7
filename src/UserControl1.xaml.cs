/*
 * Defines a user control that, when constructed, loads its markup-declared layout and adds no
 * behaviour of its own.
 */
namespace Weight_Loss_Calculator {
    using System.Windows;
    using System.Windows.Controls;
    
    public partial class UserControl1 : System.Windows.Controls.UserControl {
        public UserControl1() {
            InitializeComponent();
        }
    }
}
