/*
 * Same balance rules as BancniRacun, plus a static interest value of 3.2 shared by every instance
 * and guarded against negative values.
 */
using System;

namespace BancniRacun
{
    public class BancniRacun_V2
    {
        private decimal stanje;

        /// <summary>
        /// Static, so one value is shared by all BancniRacun_V2 accounts; changing it through
        /// Obresti affects every account at once.
        /// </summary>
        private static decimal obresti = 3.2m;

        // Konstruktor
        public BancniRacun_V2(decimal znesek=0)
        {
            stanje = 0;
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

            if (koliko > Stanje)
                return false;

            stanje -= koliko;
            return true;
        }

        public static decimal Obresti
        {
            get { return obresti; }
            set {
                // Zero is accepted; only values below zero throw, leaving the previous value in
                // place.
                if (value < 0)
                    throw new ArgumentException("Obresti niso negativne!");
                else
                    obresti = value;
            }
        }

        public override string ToString()
        {
            return "Stanje:\t" + Stanje.ToString();
        }

    } // konec class BancniRacun_V2
}
