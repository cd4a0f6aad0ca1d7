/*
 * Defines a user control whose constructor does nothing but load the layout declared in its
 * markup.
 */
namespace Weight_Loss_Calculator {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    
    public partial class UserContro1 : System.Windows.Controls.UserControl {
        public UserContro1() {
            InitializeComponent();
        }
    }
}
