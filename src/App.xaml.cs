namespace Weight_Loss_Calculator {
    using System.Windows;
    
    public partial class App : Application {
    }
}
