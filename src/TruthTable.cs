using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;

namespace GeneratorZla
{
    class TruthTable
    {
       
        /// <summary>
        /// Creates one empty column string per input, so the columns can be indexed by input
        /// position while the combinations are appended.
        /// </summary>
        public TruthTable(int ileBit)
        {
            for (int i = 0; i < ileBit; i++)
            {
                listaNaWyjscie.Add("");
            }
        }
        public List<string> listaNaWyjscie = new List<string>();//lista do stringow bedzie generowanie "wyjsciowej czesci"
        public List<string> ciagiWyjsciowe = new List<string>();//generator w inny sposob miał, a ja wyciągam nazwę wejścia z "ciąg nazw"
        public List<string> ciagNazw = new List<string>();
        public string nazwyWejsc { get; set; }//tutaj masz generowanie czesci wejsciowej vhdl
        public int iloscKombinacji { get; set; }//ile kombinacji jest mozliwych, liczba ustalana ile twoich bitów potrzebujesz, więc nie musisz się o nie martwic
        public int odstepCzasu { get; set; }//dosyć oczywiste napewno


        //rekurencyjny generator możliwych kombinacji
        public void generatorMozliwosci(List<int> jakieBity, int iloscBitow)
        {
            //ustawiana globalna zmienna "iloscKombinacji"
            if (iloscBitow > 0) { iloscBitow--; };
            // Recursion stops one level early. The leaf writes the last bit itself as both 0 and
            // 1, so each leaf adds two combinations and n inputs give 2^n in total.
            if (iloscBitow > 0)//wywoływanie dopóki nie dojdzie do jedynki bitu, dokładnie do 2^n zrobi zliczenie
            {
                for (int i = 0; i <= 1; i++)
                {
                    //bardzo prosto mówiąc dodaje do listy mozliwych kombinacji jedynke lub zero i znów jedzie rekurencyjnie ja zlicza,
                    //i kiedy już sie najnizsza głebokosc zglicy to "wraca" i usuwa ostatnie dodana liczbie i doda ToString zero
                    //poczym znow zjeżdza w dół
                    jakieBity.Add(i);
                    // The same list is shared down the recursion. The RemoveAt after the call pops
                    // the bit just pushed, so the caller sees its prefix unchanged.
                    generatorMozliwosci(jakieBity, iloscBitow);
                    jakieBity.RemoveAt(jakieBity.Count() - 1);
                }
            }
            else
            {
                string cyfra;//tworzenie zmiennych pomocniczych
                int DeepOfBits = jakieBity.Count();//jaka jest głebokosc


                for (int i = 0; i <= 1; i++)
                {
                    for (int j = 0; j < DeepOfBits; j++)
                    {                       
                        // The prefix is repeated for both values of the last bit. For n=2 the
                        // columns end as "0011" and "0101", in the order 00, 01, 10, 11.
                        listaNaWyjscie[j] += jakieBity[j];
                    }
                    cyfra = Convert.ToString(i);
                    listaNaWyjscie[DeepOfBits] += cyfra;
                    iloscKombinacji += 1;//z braku wiedzy w jaki sposób ogarniać wywołanie rekurencyjne stworzyłem globalna zmienna,
                    //która przechowuje informacje o ilości tranzycji
                }
            }
        }

        /// <summary>
        /// Runs of whitespace act as a single separator. The last token is always added, so input
        /// with no spaces gives one name. There must be at least as many names as inputs, or
        /// indexing ciagNazw in generujWynik throws.
        /// </summary>
        public void wyciagnijNazwy(int liczbaWejsc)//bierze nazwy wejsc i rozdziela je tak aby sie znalazly w osobnych indexach
        {
            StringBuilder tmp = new StringBuilder();//to miało działać na zasadzie parsera, a teraz wyszło
            nazwyWejsc = nazwyWejsc.Trim();
            foreach (var item in nazwyWejsc)
            {
                if (Char.IsWhiteSpace(item))
                {
                    if (tmp.Length > 0)
                    {
                        ciagNazw.Add(tmp.ToString());
                    }
                    tmp.Clear();
                }
                else
                {
                    tmp.Append(item);
                }
            }

            ciagNazw.Add(tmp.ToString());
        }

        /// <summary>
        /// Needs generatorMozliwosci to have filled listaNaWyjscie first. Each bit of a column
        /// becomes one timed value.
        /// </summary>
        public void generujWynik(int iloscWejsc, bool czyMnoznik, int Mnoznik)
        {
            string znak = " <= ";//zmienna przechowyjaca znak do vhdl

            for (int i = 0; i < iloscWejsc; i++)//dla kazdego 
            {
                int timingWartosci = 0;
                StringBuilder tmp = new StringBuilder();//tworzenia stringu do przechowywania wartosci
                tmp.Append(ciagNazw[i] + znak);
                if (czyMnoznik == false)
                {
                    Mnoznik = 1;//gdy jest wyłaczony mnoznik juz nie potrzebuje przedłużać wartosci wejsc
                }
                else if (Mnoznik < 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(Mnoznik), "Mnożnik musi być większy od zera");
                }
                // The column is repeated Mnoznik times. timingWartosci keeps growing across
                // repeats, so the repeats follow one another in time instead of overlapping.
                for (int j = 0; j < Mnoznik; j++)
                {
                    foreach (var item in listaNaWyjscie[i])
                    {
                        //pobiera z wejscia jedna cyfre i ją szeregowo wrzuca na output
                        tmp.Append($"'{item}'" + " after " + $"{timingWartosci * odstepCzasu}" + " ns, ");
                        timingWartosci++;                       
                    }
                }
                // Drops the trailing ", " left by the last value so the statement can end with
                // ";".
                tmp.Remove(tmp.Length - 2, 2);//z turtow wyszlo, tak z testowałem i działało wię nie martwiłem sie więcej o ten fragment
                tmp.Append(";\n");
                //ponieważ dodaje przed każdą kolejna cyfra czas, to wystepuje błąd z wartością "0"na poczatku, więc przed wpisaniem 
                //tego do pliku usuwam te 0 z poczatku
                tmp.Replace(" after 0 ns", "", 0, Math.Min(tmp.Length, ciagNazw[i].Length + 20));
                ciagiWyjsciowe.Add(tmp.ToString());
            }
        }

    }
}
