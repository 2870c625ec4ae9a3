/*
 * Tests a truth-table generator that turns space-separated input names, a time step and an input
 * count into one signal-assignment string per input, with changes timed at multiples of the step
 * in ns; the helper drives every test.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace GeneratorZla.Tests
{
    public class TruthTableTests
    {
        // Tak samo jak MainWindow.Button_Click
        private static TruthTable generuj(string nazwy, int odstep, int iloscWejsc, bool czyMnoznik, int mnoznik)
        {
            TruthTable table = new TruthTable(iloscWejsc);
            table.odstepCzasu = odstep;
            table.nazwyWejsc = nazwy;
            table.generatorMozliwosci(new List<int>(), iloscWejsc);
            table.wyciagnijNazwy(iloscWejsc);
            table.generujWynik(iloscWejsc, czyMnoznik, mnoznik);
            return table;
        }

        [Fact]
        public void generujeWszystkieKombinacjePoKolei()
        {
            // Two inputs at step 10 give 4 rows at 0, 10, 20 and 30 ns, counting 00 to 11 with A
            // as the high bit.
            TruthTable table = generuj("A B", 10, 2, false, 1);

            Assert.Equal(new[]
            {
                "A <= '0', '0' after 10 ns, '1' after 20 ns, '1' after 30 ns;\n",
                "B <= '0', '1' after 10 ns, '0' after 20 ns, '1' after 30 ns;\n",
            }, table.ciagiWyjsciowe);
            Assert.Equal(4, table.iloscKombinacji);
        }

        [Fact]
        public void mnoznikPowtarzaCiagTylkoGdyZaznaczony()
        {
            // With the flag set, multiplier 2 repeats the 0,1 sequence, with times continuing to
            // 15 ns; with the flag unset, the multiplier is ignored.
            Assert.Equal("X <= '0', '1' after 5 ns, '0' after 10 ns, '1' after 15 ns;\n",
                generuj("X", 5, 1, true, 2).ciagiWyjsciowe[0]);
            Assert.Equal("X <= '0', '1' after 5 ns;\n",
                generuj("X", 5, 1, false, 2).ciagiWyjsciowe[0]);
        }

        /// <summary>
        /// Covers fewer names than inputs, and zero or negative counts; any exception type passes.
        /// </summary>
        [Theory]
        [InlineData("A", 2)]
        [InlineData("A", 0)]
        [InlineData("A", -1)]
        public void zleDaneRzucajaWyjatek(string nazwy, int iloscWejsc)
        {
            Assert.ThrowsAny<Exception>(() => generuj(nazwy, 10, iloscWejsc, false, 1));
        }

        [Fact]
        public void spacjeRozdzielajaTylkoNazwy()
        {
            // Leading, trailing and repeated spaces produce no empty names.
            Assert.Equal(new[] { "A", "B" }, generuj("  A   B ", 10, 2, false, 1).ciagNazw);
        }
    }
}
