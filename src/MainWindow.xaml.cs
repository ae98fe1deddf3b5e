/*
 * Runs a two-operand calculator window. The handler licz takes button presses and, by the button's
 * text, clears, evaluates, records an operator, or appends a digit or dot. Typed text builds
 * liczba1 until an operator is pressed, then liczba2, and three flags decide where each press
 * goes. wynik parses both operands, applies znak, shows the result and puts it back into liczba1,
 * so a further operator chains onto it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace mojkalkulator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Operands are kept as the text typed so far. They start null, and appending with += to
        /// null still yields just the typed text.
        /// </summary>
        private string liczba1;
        private string liczba2;
        private String znak;
        /// <summary>
        /// True while typed digits go to liczba1; false once an operator switches entry to liczba2.
        /// </summary>
        private Boolean czyMaDalejDoklejacLiczby = true;
        /// <summary>
        /// Set once the operand being typed has a dot. It is reset on each operator, so each
        /// operand may have one dot.
        /// </summary>
        private Boolean czyJestJuzKropka = false;
        /// <summary>
        /// True when no operator is pending, so an operator press just records it. False means an
        /// operator press must first evaluate the pending operation.
        /// </summary>
        private Boolean czyJestJuzZnak = true;
        

        
        public MainWindow()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The button's Content is turned to text and compared with the labels, so the labels
        /// decide the action. A sender that is not a Button is ignored.
        /// </summary>
        private void licz(object sender, RoutedEventArgs e)
        {
            Button przycisk = sender as Button;
         

            if (przycisk != null)
            {
                string tekstPrzycisk = przycisk.Content.ToString();

                if (tekstPrzycisk == "C")
                {
                    liczba1 = "";
                    liczba2 = "";
                    czyMaDalejDoklejacLiczby = true;
                    znak = "";
                    lab.Content = "";
                    czyJestJuzZnak = true;
                    czyJestJuzKropka = false;
                }
                else if (tekstPrzycisk == "=")
                {

                    wynik();
                 
                }else if(tekstPrzycisk == "-" || tekstPrzycisk == "+" || tekstPrzycisk == "x" || tekstPrzycisk == "/")
                {
                    if (czyJestJuzZnak == true)
                    {
                        znak = tekstPrzycisk;
                        czyMaDalejDoklejacLiczby = false;
                        czyJestJuzKropka = false;
                        czyJestJuzZnak = false;
                        lab.Content += tekstPrzycisk;
                    }
                    else
                    {
                        // Chains operations. For 2 + 3 followed by x, wynik leaves "5" in liczba1,
                        // and the new operator then applies to it.
                        wynik();
                        // A division by 0 has cleared the calculator, and it stays cleared.
                        if (czyMaDalejDoklejacLiczby == true && liczba1 == "")
                        {
                            return;
                        }
                        znak = tekstPrzycisk;
                        czyJestJuzZnak = false;
                        czyMaDalejDoklejacLiczby = false;
                        czyJestJuzKropka = false;
                    }
                    
                }

                else if (czyMaDalejDoklejacLiczby == true)
                    { 
                         // Digits and the first dot go to the first operand, and the display shows
                         // only that operand.
                         if(tekstPrzycisk == "." && czyJestJuzKropka==false)
                    {
                        czyJestJuzKropka = true;
                        liczba1 += tekstPrzycisk;
                        lab.Content = liczba1;
                    }
                        
                    else
                    {
                         if(tekstPrzycisk == "." && czyJestJuzKropka==true)
                        {

                            MessageBox.Show("Jest juz kropka");
                        }
                        else
                        {
                            liczba1 += tekstPrzycisk;
                             lab.Content = liczba1;
                        }
                       

                    }
                       
                }

                else 
                {
                    // Second-operand entry replaces the display, which briefly showed liczba1 and
                    // the operator, with liczba2 alone.
                    if (tekstPrzycisk == "." && czyJestJuzKropka == false)
                    {

                        czyJestJuzKropka = true;
                        liczba2 += tekstPrzycisk;
                        lab.Content = liczba2;
                    }
                    else
                    {
                        if (tekstPrzycisk == "." && czyJestJuzKropka == true)
                        {

                            MessageBox.Show("Jest juz kropka");
                        }

                        else
                        {
                            liczba2 += tekstPrzycisk;
                            lab.Content = liczba2;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Called for "=" and for chained operators. On success it resets the entry flags, so
        /// typing resumes on liczba1.
        /// </summary>
        private void wynik()
        {
            double l1, l2; //sa 2 liczby

            // Empty or null operands fail TryParse, so pressing "=" before both numbers are
            // entered only shows the warning and leaves the state unchanged. The operands are
            // typed with the "." button, so they are parsed with the invariant culture.
            if (double.TryParse(liczba1, NumberStyles.Float, CultureInfo.InvariantCulture, out l1) && double.TryParse(liczba2, NumberStyles.Float, CultureInfo.InvariantCulture, out l2))
            {
                double wynik = 0;

                if (znak == "+")
                {
                    wynik = l1 + l2;
                    lab.Content = wynik;
                }
                else if (znak == "-")
                {
                    wynik = l1 - l2;
                    lab.Content = wynik;
                }
                else if (znak == "x")
                {
                    wynik = l1 * l2;
                    lab.Content = wynik;
                }
                else if (znak == "/")
                {
                    // Checked before dividing, because double division by zero gives infinity
                    // rather than throwing. The reset here matches the "C" button.
                    if (l2 == 0)
                    {
                        MessageBox.Show("Nie dziel przez 0!");

                        liczba1 = "";
                        liczba2 = "";
                        czyMaDalejDoklejacLiczby = true;
                        znak = "";
                        lab.Content = "";
                        czyJestJuzKropka = false;
                        czyJestJuzZnak = true;
                        return;
                    }

                    wynik = l1 / l2;
                    lab.Content = wynik;


                }

                liczba1 = "";
                liczba2 = "";
                czyMaDalejDoklejacLiczby = true;
                znak = "";
                czyJestJuzZnak = true;
                // Invariant culture writes a dot, matching the parse above and the dot button, so
                // 5 / 2 gives "2.5".
                liczba1 = wynik.ToString(CultureInfo.InvariantCulture);
                // With "2.5" in liczba1 a further dot is refused; with "15" one may still be
                // added.
                czyJestJuzKropka = liczba1.Contains(".");
            }
            else
            {
                MessageBox.Show("Podaj dwie poprawne liczby");
            }
        }

    }
}
