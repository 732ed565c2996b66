/*
 * Keeps one decimal balance that changes only through deposits and withdrawals that cannot take it
 * below zero, and runs a console demo: open with 100, a refused 120 withdrawal leaves 100, a
 * deposit of 20 gives 120, then a BancniRacun_V3 account is multiplied by an integer.
 */
using System;

namespace BancniRacun
{
    public class BancniRacun
    {
        private decimal stanje;

        // Konstruktor
        public BancniRacun(decimal znesek=0)
        {
            stanje = 0;
            // Starting at zero and routing the amount through Polog makes a negative opening
            // amount throw the same ArgumentException as a negative deposit.
            Polog(znesek);
        }

        public decimal Stanje  
        {
            get { return stanje; }
        }

        public void Polog(decimal koliko)
        {
            if (koliko < 0)
                throw new ArgumentException("Ne moremo položiti neg. vsote");
            stanje += koliko;
        }

        public bool Dvig(decimal koliko)
        {
            if (koliko < 0)
                throw new ArgumentException("Ne moremo dvigniti neg. vsote");

            // A withdrawal equal to the balance is allowed and leaves exactly zero; a larger one
            // returns false and leaves the balance untouched.
            if (koliko > Stanje)
                return false;

            stanje -= koliko;
            return true;
        }

        public override string ToString()
        {
            return "Stanje:\t" + Stanje.ToString();
        }

    } // konec class BancniRacun

    // for testing
    class BancniRacunTest
    {
        static void Main(string[] args)
        {
            Console.WriteLine(" ==== MOJA BANKA ====\n\n");

            var racun = new BancniRacun(100m) ;
            Console.WriteLine(racun) ;

            if (racun.Dvig(120)) {
                Console.WriteLine("Denar dvignjen!") ;
                Console.WriteLine(racun) ;
            }
            else {
                Console.WriteLine("Denar NI BIL dvignjen!") ;
                Console.WriteLine(racun) ;
            }

            racun.Polog(20) ;
            Console.WriteLine(racun) ;

            BancniRacun_V3 racunV3 = new BancniRacun_V3(100m);
            // Builds a separate account holding 2 * 100 = 200; racunV3 keeps its own 100.
            BancniRacun_V3 dvojni = 2 * racunV3;
            Console.WriteLine(dvojni);


        } // Konec Main()
    } // Konec BancniRacunTest

} // Konec namespace BancniRacun
