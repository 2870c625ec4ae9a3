/*
 * Reads the settings from the window's text boxes, builds a TruthTable and calls its three steps
 * in a fixed order, because generujWynik reads the bit columns filled by generatorMozliwosci and
 * the names split by wyciagnijNazwy; each resulting assignment line is then appended to the output
 * box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
namespace GeneratorZla
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            int mnoznik = 1;//gdy bedzie enknieta domyslna wartość to bedzie 1
            // An unset (null) check box converts to false, so the multiplier text is then ignored.
            bool czyMnoznik = Convert.ToBoolean(CheckBox_Mnoznik.IsChecked);
            TBlock_Error.Visibility = Visibility.Hidden;
            TBlock_iloscPowturzen.Visibility = Visibility.Hidden;
            try
            {
                if (czyMnoznik == true)
                {
                    mnoznik = Convert.ToInt32(TBox_Mnoznik.Text);
                }
                TBox_Wynikowy.Clear();
                // With 2 inputs the generator leaves 4 combinations; 0 inputs causes an index
                // error, which the catch below reports.
                int iloscWejsc = Convert.ToInt32(TBox_iloscBitow.Text);
                List<int> bity = new List<int>();//to jest potrzebne na rekurencyjne generowanie mozliwości dla k
                TruthTable table = new TruthTable(iloscWejsc);
                table.odstepCzasu = Convert.ToInt32(TBox_OdstepCzasu.Text);
                table.nazwyWejsc = TBox_NazwyWejsc.Text;

                table.generatorMozliwosci(bity, iloscWejsc);//generowanie listy znaków
                table.wyciagnijNazwy(iloscWejsc);
                table.generujWynik(iloscWejsc, czyMnoznik, mnoznik);
                // Fewer names than inputs makes generujWynik fail on ciagNazw before this loop
                // runs, so the output box stays cleared.
                for (int i = 0; i < iloscWejsc; i++)
                {
                    TBox_Wynikowy.AppendText(table.ciagiWyjsciowe[i]);
                }
                TBlock_iloscPowturzen.Text= $"{table.iloscKombinacji} kombinacji";
                TBlock_iloscPowturzen.Visibility = Visibility.Visible;
            }
            catch (Exception z)
            {
                MessageBox.Show(z.Message);
                TBlock_Error.Visibility = Visibility.Visible;
                okno.InitializeComponent();
            }
        }
    }
}
