/*
 * Each test joins the shared Map, Accept and Target strings with its own commands, runs them
 * through Play and checks the returned lines. At finds when a line first appeared and Paid reads
 * the fee, so most assertions are about timing or about which ids and positions show up. Ids are
 * counted afresh in every run, because Game.Run resets the world before it makes the player's
 * character (ped 0); the contact then shows up as ped 1 with blip 1.
 */
using System;
using System.IO;
using System.Linq;
using GTA;
using Xunit;
namespace Tests {
    /// <summary>
    /// Each test loads the script into the stand-in game as the hook does and plays it from the
    /// player's commands; the lines are what the player saw and heard, with the game time.
    /// </summary>
    public class AssTests {
        // A street node inside a zone around the contact, so every search point qualifies unless it is
        // near nozone, and the area is always that node.
        private const string Map = "street 500 700 2 Main Street\nzone -259 701 2 5000 MIDTOWN\n";
        // Accepts at the contact once the start-up wait is over; the briefing is over by 20100.
        private const string Accept = "wait 4000\ngoto -259 702 2\nwait 100\nkey Action\nwait 16000\n";
        // Reaches the area with ped 2 the only candidate; its call is over by 50100.
        private const string Target = "goto 500 700 2\nped M_Y_COP Male Cop 540 700 2\nwait 30000\n";
        /// <summary>
        /// Frame prints a drawn text only in a frame where it was not drawn the frame before, so
        /// each time this line appears the greeting has started being drawn again.
        /// </summary>
        private const string Greeting = "draw Hello Sir. You have to go to the bathroom?";
        /// <summary>
        /// Game.Run resets the clock, the world and the shown text on each call, so each Play
        /// starts from game time 0. Each output line begins with the game time in milliseconds, a
        /// multiple of 20.
        /// </summary>
        private static string[] Play(string commands) {
            StringWriter lines = new StringWriter();
            Game.Run<Ass.Ass>(new StringReader(commands), lines);
            // StringWriter.WriteLine ends lines with Environment.NewLine, so this split gives one
            // entry per output line.
            return lines.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
        // The game time of the first line that ends with what, or -1.
        private static int At(string[] lines, string what) {
            // The leading space ties the match to the start of a word after the time. For example,
            // "3500 blip 1 named Contact" gives 3500 for "blip 1 named Contact".
            string line = lines.FirstOrDefault(l => l.EndsWith(" " + what));
            return line == null ? -1 : int.Parse(line.Split(' ')[0]);
        }
        private static int Paid(string[] lines) {
            // Single throws unless exactly one money line exists, so this also checks that the fee
            // was paid once. The third word is the signed change, so a line such as "900 money
            // +750 now 750" gives 750, since int.Parse accepts a leading plus.
            return int.Parse(lines.Single(l => l.Contains(" money ")).Split(' ')[2]);
        }
        [Fact]
        public void LoadingPlacesTheContactWhoGreetsAPlayerNearby() {
            // The goto is read at 4000. After the first frame the wait counter is at -20, "wait
            // 4000" lifts it to 3980, and 199 more frames of 20 ms bring it to 0. The run ends at
            // 4100, when the input runs out.
            string[] lines = Play("wait 4000\ngoto -255 702 2\nwait 100\n");
            Assert.Contains("3500 ped 1 M_M_PBusiness_01 created at -259.13 701.91 2.49", lines);
            Assert.Contains("3500 blip 1 made at -259.13 701.91 2.49", lines);
            Assert.Contains("3500 blip 1 named Contact", lines);
            Assert.True(At(lines, "text Press Action to accept") >= 4000);
            Assert.True(At(lines, Greeting) >= 4000);
        }
        [Fact]
        public void GreetingStopsWhenThePlayerWalksAway() {
            string[] lines = Play("wait 4000\ngoto -259 702 2\nwait 100\ngoto -259 720 2\nwait 100\ngoto -259 702 2\nwait 100\n");
            // Moving to y 720 puts the player 18 away from the contact. The greeting has to stop
            // being drawn there for the return to print it a second time.
            Assert.Equal(2, lines.Count(l => l.EndsWith(" " + Greeting)));
        }
        [Fact]
        public void AcceptingGivesAnAreaOnAStreetNodeNamedInTheBriefing() {
            string[] lines = Play("street 500 700 2 Main Street\nstreet -600 1500 2 Oak Lane\nzone -259 701 2 5000 MIDTOWN\n" + Accept);
            Assert.Contains(lines, l => l.EndsWith(" blip 2 named Assasination Area"));
            // Vector3 prints up to two decimals and drops trailing zeros, so a node given as "500
            // 700 2" prints back exactly as that text.
            string node = lines.Single(l => l.Contains(" blip 2 made at ")).Split(new[] { " at " }, StringSplitOptions.None)[1];
            Assert.Contains(node, new[] { "500 700 2", "-600 1500 2" });
            string street = node == "500 700 2" ? "Main Street" : "Oak Lane";
            Assert.True(At(lines, "draw Here's the area. It's near " + street + ". I call you back when you are there.") > 0);
        }
        [Fact]
        public void NoAreaIsGivenInLibertyOrNearNozone() {
            foreach (string zone in new[] { "", "zone -731 774 -20 50 NOZONE\n" }) {
                // In both runs the only street node lies in no added zone, since the NOZONE zone
                // is about 1231 away with radius 50. So the zone lookup answers LIBERTY for that
                // node, and the long wait leaves the script 150000 frames to try.
                string[] lines = Play("street 500 700 2 Main Street\n" + zone + "wait 4000\ngoto -259 702 2\nwait 100\nkey Action\nwait 3000000\n");
                Assert.DoesNotContain(lines, l => l.Contains("Assasination Area"));
            }
        }
        [Fact]
        public void AbortingAtTheContactTakesTheAreaAway() {
            string[] lines = Play(Map + Accept + "key Action\nwait 100\n");
            // The deleted blip prints its own fixed position, which here is Map's only street
            // node.
            Assert.Contains(lines, l => l.EndsWith(" blip 2 deleted at 500 700 2"));
        }
        [Fact]
        public void TheOnlyPedestrian35To45AwayOnFootIsTheTargetAndSetsTheFee() {
            // Ped ids follow creation order: the cop is 2, NEAR 3, FAR 4 and the driver 5, so
            // "board 5" puts the driver in a vehicle. From 500 700 2 the cop is 40 away, NEAR 30,
            // FAR 50, and the driver 40 but not on foot.
            string[] lines = Play(Map + Accept + "drive 30\ngoto 500 700 2\nped M_Y_COP Male Cop 540 700 2\nped M_Y_NEAR Male CivMale 530 700 2\n"
                + "ped M_Y_FAR Male CivMale 500 750 2\nped M_Y_DRIVER Male CivMale 460 700 2\nboard 5\nwait 25000\ndrive 0\nwait 15000\nkill 2 Misc_AnyWeapon\nwait 100\n");
            Assert.True(At(lines, "text Stop the vehicle") > 0);
            // Accept ends at 20100 and the 25000 wait ends at 45100, when "drive 0" is read. So
            // the call is expected only after the vehicle stops.
            Assert.True(At(lines, "ringtone 1") >= 45100);
            Assert.Contains(lines, l => l.EndsWith(" blip 3 made at 540 700 2"));
            Assert.True(At(lines, "draw Contact: Your target is a cop. Pay Attention") > 0);
            Assert.InRange(Paid(lines), 5000, 9999);
            // Leaving the vehicle instead of stopping it also lets the call begin.
            lines = Play(Map + Accept + "drive 30\n" + Target + "walk\nwait 9000\n");
            Assert.True(At(lines, "text Stop the vehicle") > 0);
            Assert.True(At(lines, "ringtone 1") > 0);
        }
        [Fact]
        public void TheCopyShowsUpOffScreenAndTakesThePlaceOfPedsOfItsModel() {
            // Moving to 500 900 puts the player 200 from 540 700, beyond the 100 within which
            // Ped.isOnScreen holds.
            string[] lines = Play(Map + Accept + Target + "ped M_Y_COP Male Cop 545 700 2\nped M_Y_OTHER Male CivMale 535 700 2\nremove 2\nwait 2000\ngoto 500 900 2\nwait 1000\n");
            Assert.True(At(lines, "blip 4 made at 540 700 2") >= 52100);
            Assert.Contains(lines, l => l.EndsWith(" ped 4 deleted"));
            Assert.DoesNotContain(lines, l => l.EndsWith(" ped 5 deleted"));
        }
        [Fact]
        public void AKillPaysTheFeeDoubledWhenTheMeleeExtraIsMet() {
            for (int run = 1; ; run++) {
                // Whether the melee extra is shown varies between runs, so the same commands are
                // played again until a run shows it.
                string[] lines = Play(Map + Accept + "goto 500 700 2\nped M_Y_GENSTREET_01 Male CivMale 540 700 2\nwait 30000\nkill 2 Misc_AnyMelee\nwait 100\n");
                bool melee = At(lines, "text Extra: Client would want you to kill the target with a melee weapon") > 0;
                Assert.True(At(lines, "native TRIGGER_MISSION_COMPLETE_AUDIO 1") > 0);
                Assert.Equal(melee, At(lines, "text Extra: Accomplished") > 0);
                // The two ranges are each other doubled: 500 to 999 without the extra, 1000 to
                // 1998 with it.
                Assert.InRange(Paid(lines), melee ? 1000 : 500, melee ? 1998 : 999);
                if (melee) {
                    break;
                }
                // This fails on the hundredth run if none of them showed the extra.
                Assert.True(run < 100, "the melee extra was never shown");
            }
        }
        [Fact]
        public void DyingFailsTheContractWithoutPay() {
            string[] lines = Play(Map + Accept + Target + "die\nwait 100\n");
            Assert.True(At(lines, "text Assassination Failed") > 0);
            // No money line may appear at all, not even one with a change of zero.
            Assert.DoesNotContain(lines, l => l.Contains(" money "));
        }
        [Fact]
        public void AfterAnAbortTheNextContractChoosesANewTarget() {
            string[] lines = Play(Map + Accept + Target + "goto -259 702 2\nwait 100\nkey Action\nwait 12000\nkey Action\nwait 16000\n"
                + "goto 450 700 2\nwait 21000\nped M_Y_NEW Male CivMale 450 740 2\nwait 30000\n");
            // Only blip lines end in "made at"; CreatePed prints "created at". So this needs a
            // blip placed on the new ped, which stands 40 from the player's spot at 450 700 2.
            Assert.Contains(lines, l => l.EndsWith(" made at 450 740 2"));
        }
    }
}
