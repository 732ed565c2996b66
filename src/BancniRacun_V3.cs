/*
 * Extends the balance rules with a static count of constructed accounts and an int * account
 * operator that builds a new account holding a scaled balance; the shared interest value and its
 * non-negative guard match BancniRacun_V2.
 */
using System;

namespace BancniRacun
{
    public class BancniRacun_V3
    {
        private decimal stanje;

        private static decimal obresti = 3.2m;

        // Staticna spremenljivka za stevec vseh bancnih racunov
        private static int kolikoObjektov = 0; 

        // Konstruktor
        public BancniRacun_V3(decimal znesek=0)
        {
            // The static counter is raised for every constructor call, including accounts created
            // by operator *.
            kolikoObjektov++;
            stanje=0;
            Polog(znesek);
        }

        public static int KolikoRacunov
        {
            get { return kolikoObjektov; }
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

            if (koliko > Stanje)
                return false;

            stanje -= koliko;
            return true;
        }

        public static decimal Obresti
        {
            get { return obresti; }
            set {
                if (value < 0)
                    throw new ArgumentException("Obresti niso negativne!");
                else
                    obresti = value;
            }
        }

        public static BancniRacun_V3 operator *(
            int koliko, 
            BancniRacun_V3 racun
        )
        {
            // The original account is not changed; a negative multiplier on a positive balance,
            // e.g. -1 * 50 = -50, reaches Polog and throws ArgumentException. Only int on the left
            // is defined.
            return new BancniRacun_V3(koliko*racun.Stanje);
        }

        public override string ToString()
        {
            return "Stanje:\t" + Stanje.ToString();
        }

    } // konec class BancniRacun_V3
}
