/*
 * xUnit tests for three account classes (BancniRacun, BancniRacun_V2, BancniRacun_V3). They cover
 * opening balances, deposits and withdrawals, the printed balance, the per-class static Obresti,
 * the KolikoRacunov construction counter, and multiplying an account by an integer. Tests that
 * change shared static state put it back in finally blocks.
 */
using System;
using System.IO;
using Xunit;

namespace BancniRacun.Tests
{
    // One class, so the tests that touch the static Obresti and KolikoRacunov never run in parallel.
    public class BancniRacunTests
    {
        [Fact]
        public void ProgramPrintsDemo()
        {
            var izpis = new StringWriter();
            var prej = Console.Out;
            // Console output is redirected so the demo's printed lines can be captured as a
            // string.
            Console.SetOut(izpis);
            try
            {
                // Runs the assembly's entry point with an empty argument array, as if the program
                // were started with no arguments.
                typeof(BancniRacun).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restores the real console even if the demo throws, so later output does not go
                // into this writer.
                Console.SetOut(prej);
            }
            var n = Environment.NewLine;
            // EndsWith checks only the last five lines of the demo's output, not everything it
            // prints.
            Assert.EndsWith("Stanje:\t100" + n + "Denar NI BIL dvignjen!" + n + "Stanje:\t100" + n
                + "Stanje:\t120" + n + "Stanje:\t200" + n, izpis.ToString());
        }

        [Fact]
        public void Opening()
        {
            Assert.Equal(100m, new BancniRacun(100m).Stanje);
            Assert.Equal(0m, new BancniRacun_V2().Stanje);
            Assert.Throws<ArgumentException>(() => new BancniRacun_V3(-1m));
        }

        [Fact]
        public void DepositAndWithdrawal()
        {
            var racun = new BancniRacun(100m);
            racun.Polog(20m);
            Assert.Equal(120m, racun.Stanje);
            // 121 is one more than the balance of 120, so the withdrawal is refused and the
            // balance stays unchanged.
            Assert.False(racun.Dvig(121m));
            Assert.Equal(120m, racun.Stanje);

            var v2 = new BancniRacun_V2(50m);
            Assert.Throws<ArgumentException>(() => v2.Polog(-1m));
            Assert.True(v2.Dvig(50m));
            Assert.Equal(0m, v2.Stanje);

            var v3 = new BancniRacun_V3(50m);
            Assert.True(v3.Dvig(20m));
            Assert.Equal(30m, v3.Stanje);
            Assert.Throws<ArgumentException>(() => v3.Dvig(-1m));
        }

        [Fact]
        public void PrintShowsBalance()
        {
            foreach (var racun in new object[] { new BancniRacun(5m), new BancniRacun_V2(5m), new BancniRacun_V3(5m) })
                Assert.Equal("Stanje:\t5", racun.ToString());
        }

        [Fact]
        public void ObrestiSharedPerClass()
        {
            Assert.Equal(3.2m, BancniRacun_V2.Obresti);
            Assert.Equal(3.2m, BancniRacun_V3.Obresti);
            try
            {
                BancniRacun_V2.Obresti = 0m;
                Assert.Equal(0m, BancniRacun_V2.Obresti);
                Assert.Equal(3.2m, BancniRacun_V3.Obresti);
                // The rejected negative rate must leave V3's rate at 3.2.
                Assert.Throws<ArgumentException>(() => BancniRacun_V3.Obresti = -1m);
                Assert.Equal(3.2m, BancniRacun_V3.Obresti);
            }
            finally
            {
                // Puts back the shared rate so other tests still see 3.2.
                BancniRacun_V2.Obresti = 3.2m;
            }
        }

        [Fact]
        public void KolikoRacunovCountsEveryConstruction()
        {
            int prej = BancniRacun_V3.KolikoRacunov;
            var racun = new BancniRacun_V3(10m);
            Assert.Throws<ArgumentException>(() => new BancniRacun_V3(-1m));
            var dvojni = 2 * racun;
            // Three constructions are expected: the valid account, the rejected one with -1, and
            // the new account made by 2 * racun.
            Assert.Equal(prej + 3, BancniRacun_V3.KolikoRacunov);
        }

        [Fact]
        public void MultiplyMakesNewAccount()
        {
            var racun = new BancniRacun_V3(50m);
            var trojni = 3 * racun;
            Assert.Equal(150m, trojni.Stanje);
            Assert.Equal(50m, racun.Stanje);
            Assert.Equal(0m, (0 * racun).Stanje);
            Assert.Throws<ArgumentException>(() => -1 * racun);

            int prej = BancniRacun_V3.KolikoRacunov;
            // Multiplying a null account throws before any account is built, so the counter must
            // stay the same.
            Assert.Throws<NullReferenceException>(() => 2 * (BancniRacun_V3)null);
            Assert.Equal(prej, BancniRacun_V3.KolikoRacunov);
        }
    }
}
