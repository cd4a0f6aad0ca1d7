namespace Weight_Loss_Calculator {
    using System;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Navigation;

    public partial class MainWindow : System.Windows.Window {
        /// <summary>
        /// These keep the figure from the most recent calculation for each sex.
        /// </summary>
        double Man_BMR;
        double Woman_BMR;
        double Total_Needed;
        /// <summary>
        /// Set only when Calculate passes its blank-field check, so it is null until then.
        /// </summary>
        String Global_Pound;

        /// <summary>
        /// Returns the pound value stored at the last calculation
        /// </summary>
        public String lblLosePound() {
            // Returns the pound text as it was at the last successful calculation, not the live
            // textbox value.
            return Global_Pound;
        }

        /// <summary>
        /// Only allows numbers to be entered into the textbox.
        /// </summary>
        private static bool IsTextAllowed(string text) {
            // Any character outside 0-9 rejects the input, so decimal points and minus signs are
            // refused and every parsed value is a whole non-negative number. An empty string is
            // allowed.
            Regex regex = new Regex("[^0-9]"); //regex that matches non-numeric input
            return !regex.IsMatch(text);
        }

        /// <summary>
        /// Calculates a male's basal metabolic rate based on user's height, weight, and age
        /// </summary>

        private double Calculate_Man_BMR() {
            // Uses kilograms, centimetres and years. For example, 80 kg, 180 cm and age 30 give
            // 88.362 + 1071.76 + 863.82 - 170.31 = 1853.63, shown as 1853.
            Man_BMR = 88.362 + (13.397 * Double.Parse(tbKG.Text)) + (4.799 * Double.Parse(tbCM.Text)) - (5.677 * Double.Parse(tbAge.Text));
            return Man_BMR;
        }

        /// <summary>
        /// Calculates a female's basal metabolic rate based on user's height, weight, and age
        /// </summary>
        private double Calculate_Woman_BMR() {
            // Same inputs and units as the male formula, but with different coefficients.
            Woman_BMR = 447.593 + (9.247 * Double.Parse(tbKG.Text)) + (3.098 * Double.Parse(tbCM.Text)) - (4.330 * Double.Parse(tbAge.Text));
            return Woman_BMR;
        }


        /// <summary>
        /// Converts the pound textbox to kilograms 
        /// </summary>
        private double Convert_lb_To_kg() {
            // Stays 0 when the textbox is empty or unparsable, because the exception is swallowed.
            double kg = 0;
            try {
                kg = (Double.Parse(tbPound.Text) * 0.454);
            } catch (Exception) {
            }
            return kg;
        }


        /// <summary>
        /// Converts the kilogram textbox to pounds 
        /// </summary>
        private double Convert_kg_To_lb() {
            double lb = 0;
            try {
                lb = (Double.Parse(tbKG.Text) * 2.205);
            } catch (Exception) {
            }
            return lb;
        }


        /// <summary>
        /// Converts the feet textbox to centimeters 
        /// </summary>
        private double Convert_ft_To_cm() {
            double cm = 0;
            try {
                cm = (Double.Parse(tbFoot.Text) * 30.48);
            } catch (Exception) {
            }
            return cm;
        }


        /// <summary>
        /// Converts the centimeters textbox back to feet
        /// </summary>
        private double Convert_cm_To_foot() {
            double ft = 0;
            try {
                // Truncating this later gives whole feet. For example, 180 cm becomes 5.905, which
                // is shown as 5.
                ft = Double.Parse(tbCM.Text) / 30.48;
            } catch (Exception) {
            }
            return ft;
        }


        /// <summary>
        /// Converts the inch textbox to centimeters 
        /// </summary>
        private double Convert_in_To_cm() {
            // An empty inch box adds 0, so feet alone still produce centimetres.
            double cm = 0;
            try {
                cm = (Double.Parse(tbInch.Text) * 2.54);
            } catch (Exception) {
            }
            return cm;
        }

        /// <summary>
        /// Converts the centimeters textbox back to inches
        /// </summary>
        private double Convert_cm_To_in() {
            double inches = 0;
            try {
                // Takes the fractional part of the height in feet and turns it into inches. For
                // example, 180 cm is 5.905 ft, giving 0.905 * 12 = 10.87 inches.
                inches = (Double.Parse(tbCM.Text) / 30.48 - (int)(Int32.Parse(tbCM.Text) / 30.48)) * 12;
            } catch (Exception) {
            }
            return inches;
        }

        /// <summary>
        /// Converts the foot textbox to inches
        /// </summary>
        private double Convert_ft_To_in() {
            double inches = 0;
            try {
                inches = (Double.Parse(tbFoot.Text) * 12);
            } catch (Exception) {
            }
            return inches;
        }

        public MainWindow() {
            InitializeComponent();
        }

        private void tbFoot_LostFocus(object sender, RoutedEventArgs e) {
            // Tabbing through empty boxes leaves the centimetre box as it is, rather than writing 0.
            if (tbFoot.Text == "" && tbInch.Text == "") {
                return;
            }
            try {
                // Feet and inches are combined and then truncated. For example, 5 ft 11 in gives
                // 152.4 + 27.94 = 180.34, shown as 180.
                tbCM.Text = ((int)(Convert_ft_To_cm() + Convert_in_To_cm())).ToString();
            } catch (Exception) {
            }
        }

        private void tbInch_LostFocus(object sender, RoutedEventArgs e) {
            if (tbFoot.Text == "" && tbInch.Text == "") {
                return;
            }
            try {
                // Uses the same combined total as the feet box, so editing either field gives the
                // same centimetre value.
                tbCM.Text = ((int)(Convert_ft_To_cm() + Convert_in_To_cm())).ToString();
            } catch (Exception) {
            }
        }

        private void tbCM_LostFocus(object sender, RoutedEventArgs e) {
            if (tbCM.Text == "") {
                return;
            }
            try {
                // Rewrites both the feet and inch boxes from the centimetre value. An empty
                // centimetre box leaves both as they are.
                // Rounds up. For example, 10.87 is shown as 11, so 180 cm displays as 5 ft 11 in.
                // Twelve inches carry into the feet, so 181 cm displays as 6 ft 0 in.
                double inches = Math.Ceiling(Convert_cm_To_in());
                tbFoot.Text = ((int)(Convert_cm_To_foot()) + (int)inches / 12).ToString();
                tbInch.Text = (inches % 12).ToString();
            } catch (Exception) {
            }
        }

        private void tbPound_LostFocus(object sender, RoutedEventArgs e) {
            if (tbPound.Text == "") {
                return;
            }
            try {
                // Rounds to whole kilograms, because the kilogram box must hold digits only to
                // pass its own input filter. Rounding keeps a typed weight through the round trip:
                // 80 kg gives 176 lb, and 176 lb gives 79.9, shown as 80.
                tbKG.Text = ((int)Math.Round(Convert_lb_To_kg())).ToString();
            } catch (Exception) {
            }
        }

        private void tbKG_LostFocus(object sender, RoutedEventArgs e) {
            if (tbKG.Text == "") {
                return;
            }
            try {
                // Truncates to whole pounds. For example, 80 kg gives 176.4, shown as 176.
                tbPound.Text = ((int)(Convert_kg_To_lb())).ToString();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbAge_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            // Marking the event handled drops the typed characters before they reach the textbox.
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbFoot_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbInch_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbCM_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbPound_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbKG_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbLosePound_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbLoseKG_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        /// <summary>
        /// Only allows numeric input for the textboxes
        /// </summary>
        private void tbDays_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }
        
        /// <summary>
        /// When the calculate button is pressed, calculates either the man's BMR or woman's BMR depending on the input
        /// </summary>
        private void btnCalculate_Click(object sender, RoutedEventArgs e) {

            //error checking to make sure nothing is left blank
            if (tbAge.Text == "" || tbCM.Text == "" || tbKG.Text == "") {
                // Only age, centimetres and kilograms are required, because the formulas read
                // those boxes and not feet, inches or pounds.
                MessageBox.Show("All fields must be entered!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            } else {
                // Stored before the formula runs, so it is kept even if parsing later throws.
                Global_Pound = tbPound.Text;
                // Index 0 is Male and index 1 is Female, following the order of the ComboBox
                // items.
                if (cbGender.SelectedIndex == 0) {
                    lblBMR.Text = "Your BMR is: " + ((int)(Calculate_Man_BMR())).ToString();
                }
                if (cbGender.SelectedIndex == 1) {
                    lblBMR.Text = "Your BMR is: " + ((int)(Calculate_Woman_BMR())).ToString();
                }
            }
        }

        //Opens the hyperlink's address in the default browser when it is clicked
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) {
            // Opens the address with the shell's default handler rather than navigating inside the
            // window.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marks the navigation as handled after the browser has been launched.
            e.Handled = true;
        }
    }
}
