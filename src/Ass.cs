/*
 * Runs a repeatable contract-killing side mission from a seated contact ped. Each tick of the Tick
 * handler works through a state flow held in shared flags: accept at the contact, travel to a
 * random street area, get a phone briefing that names a target, then kill the target for pay or
 * die and fail. Selecting picks the target near the player, and the per-frame texts handler draws
 * the dialogue and sets the fee while briefing_text is on. isinmission, t_selected, selected and
 * firstime must be reset together whenever a contract ends or is aborted, or the next contract
 * starts in a half-finished state.
 */
using System;
using System.Windows.Forms;
using GTA;
namespace Ass {
    public class Ass : Script {
        /// <summary>
        /// Fixed spot where the contact ped is created, sitting with the heading 199 that the tick
        /// handler keeps restoring.
        /// </summary>
        private Vector3 boss_position = new Vector3(-259.13f, 701.91f, 2.49f);
        /// <summary>
        /// Centre of a zone that contract areas must stay at least 50 units away from during the
        /// area search.
        /// </summary>
        private Vector3 nozone = new Vector3(-731f, 774f, -20f);
        /// <summary>
        /// Street point of the current contract, found by the area search and then snapped onto a
        /// street; the briefing fires within 60 units of it.
        /// </summary>
        private Vector3 area;
        /// <summary>
        /// Last known place of the live target, refreshed every tick while firstime is true and
        /// used to drop the hidden copy there if the target vanishes.
        /// </summary>
        private Vector3 target_last_position;
        private Ped boss;
        private Ped target;
        /// <summary>
        /// Hidden stand-by ped created at briefing time; it takes over as target if the original
        /// stops existing.
        /// </summary>
        private Ped target_copy;
        private Blip blip_area;
        private Blip blip_target;
        private Blip blip_boss;
        private string info;
        private bool t_selected;
        /// <summary>
        /// Set once Selecting has run its scan, so later calls inside the wait loop skip the scan.
        /// </summary>
        private bool selected;
        /// <summary>
        /// True from the end of the accept sequence until the target dies, the player dies or the
        /// player aborts.
        /// </summary>
        private bool isinmission;
        private bool briefing_text;
        private bool area_text;
        private bool greeting_text;
        private bool checking;
        /// <summary>
        /// True while the original target is the one being tracked; false after the copy has taken
        /// its place, which stops position and heading updates.
        /// </summary>
        private bool firstime = true;
        private Random rand = new Random();
        private int money;
        /// <summary>
        /// Bonus condition rolled during the briefing: 7 melee, 8 vehicle, 9 sniper; any other
        /// value means no bonus.
        /// </summary>
        private int extra;
        private float target_last_heading;
        /// <summary>
        /// Gender and ped type saved at briefing time for the texts handler, which reads them
        /// instead of the target itself.
        /// </summary>
        private Gender pgender;
        private PedType ptype;
        public Ass() {
            // The script pauses before creating the contact.
            Wait(3500);
            boss = World.CreatePed(GTA.Model.FromString("M_M_PBusiness_01"), boss_position);
            boss.Heading = 199f;
            boss.Visible = true;
            // The contact is frozen, invincible and blocks permanent events, so it stays seated at
            // its spot.
            boss.FreezePosition = true;
            boss.Task.StartScenario("Seat_OnWallHangOut", boss.Position);
            boss.BlockPermanentEvents = true;
            boss.BlockGestures = true;
            boss.Enemy = false;
            boss.Voice = "M_M_BUSINESS_02";
            boss.Weapons.Glock.Ammo = 50;
            boss.Invincible = true;
            boss.Health = 200;
            // The blip shows the contact only when the player is near it.
            blip_boss = boss.AttachBlip();
            blip_boss.Icon = BlipIcon.Building_Safehouse;
            blip_boss.ShowOnlyWhenNear = true;
            blip_boss.Name = "Contact";
            Tick += (s, e) => {
                // Within 25 units and outside a mission, the contact's heading is reset every tick
                // so it keeps facing the same way.
                if (Player.Character.Position.DistanceTo(boss.Position) < 25f && !isinmission) {
                    boss.Heading = 199f;
                }
                // The accept prompt appears only within 5 units and while no contract is running;
                // greeting_text lets the texts handler draw the contact's line.
                if (Player.Character.Position.DistanceTo(boss.Position) < 5f && !isinmission) {
                    greeting_text = true;
                    Game.DisplayText("Press Action to accept");
                    if (Game.isGameKeyPressed(GameKey.Action)) {
                        Player.CanControlCharacter = false;
                        greeting_text = false;
                        // The last contract's target is dropped so Selecting cannot hand it back.
                        target = null;
                        // Path nodes are loaded for the whole area search and turned off again
                        // right after it.
                        Game.LoadAllPathNodes = true;
                        boss.Task.UseMobilePhone();
                        {
                            // Retries every 200 ms until a point passes all checks. For example, a
                            // radius roll of 1200 puts the point about 1200 units from the player
                            // (rand.Next gives 400 to 3499). The point must have pavement and a
                            // street nearby, must not be in the zone named LIBERTY, and must be at
                            // least 50 units from nozone.
                            while (true) {
                                Wait(200);
                                area = Player.Character.Position.Around(rand.Next(400, 3500));
                                Vector3 pavement = World.GetNextPositionOnPavement(area);
                                if (!pavement.Equals(false)) {
                                    Vector3 street = World.GetNextPositionOnStreet(area);
                                    if (!street.Equals(false)) {
                                        if (!(World.GetZoneName(area) == "LIBERTY")) {
                                            if (!(area.DistanceTo(nozone) < 50)) {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        Game.LoadAllPathNodes = false;
                        // The accepted point is moved onto the nearest street, so the blip and
                        // street name refer to a road position.
                        area = World.GetNextPositionOnStreet(area);
                        // The waits pace the contact's phone lines one after another, and the
                        // player cannot control the character until the call ends.
                        Wait(1500);
                        boss.SayAmbientSpeech("GENERIC_HI");
                        Wait(1000);
                        boss.SayAmbientSpeech("ORDER_DRIVE_THROUGH");
                        Wait(3000);
                        boss.SayAmbientSpeech("MOBILE_UH_HUH");
                        Wait(1500);
                        boss.SayAmbientSpeech("MOBILE_UH_HUH");
                        Wait(1500);
                        boss.SayAmbientSpeech("THANKS");
                        Wait(700);
                        boss.Task.PutAwayMobilePhone();
                        boss.Heading = 199f;
                        // area_text shows the "Here's the area" line via the texts handler for the
                        // 5 seconds that follow.
                        area_text = true;
                        Player.CanControlCharacter = true;
                        boss.Task.StartScenario("Seat_OnWallHangOut", boss.Position);
                        // The area blip stays until the briefing starts or the player aborts.
                        blip_area = Blip.AddBlip(area);
                        blip_area.Icon = BlipIcon.Cash_Target;
                        blip_area.Color = BlipColor.White;
                        blip_area.Name = "Assasination Area";
                        Wait(5000);
                        area_text = false;
                        // isinmission is set only after the 5-second wait, so the accept prompt
                        // stays blocked from here until the contract ends.
                        isinmission = true;
                    }
                } else {
                    // Every path out of a contract clears the blips and releases the held peds.
                    // The 10-second wait holds this handler after an abort, so the same key press
                    // cannot accept a new contract at once.
                    greeting_text = false;
                    if (Player.Character.Position.DistanceTo(boss.Position) < 5f && isinmission) {
                        Game.DisplayText("Press Action to abort mission");
                        if (Game.isGameKeyPressed(GameKey.Action)) {
                            blip_area.Delete();
                            isinmission = false;
                            t_selected = false;
                            selected = false;
                            firstime = true;
                            if (Exists(target_copy)) {
                                target_copy.NoLongerNeeded();
                            }
                            if (Exists(blip_target)) {
                                blip_target.Delete();
                            }
                            if (Exists(target)) {
                                target.NoLongerNeeded();
                            }
                            Wait(10000);
                        }
                    }
                }
                // Arriving within 60 units of the area starts the briefing once per contract
                // (t_selected blocks repeats), after a random pause of 10 to just under 20
                // seconds.
                if (Player.Character.Position.DistanceTo(area) < 60f && isinmission && !t_selected) {
                    Wait(rand.Next(10000, 20000));
                    // The player must stop or leave the vehicle before the briefing; a vehicle still
                    // held is then frozen and unfrozen once the call ends.
                    if (Player.Character.isInVehicle() && Player.Character.CurrentVehicle.Speed > 0f) {
                        {
                            do {
                                Wait(250);
                                Game.DisplayText("Stop the vehicle");
                            } while (!(!Player.Character.isInVehicle() || Player.Character.CurrentVehicle.Speed <= 0f));
                        }
                        if (Exists(Player.Character.CurrentVehicle)) {
                            Player.Character.CurrentVehicle.FreezePosition = true;
                        }
                    }
                    {
                        // Selecting is called every 10 ms until it leaves a target set; it clears
                        // target to null whenever its choice is unusable.
                        do {
                            Wait(10);
                            Selecting();
                        } while (target == null);
                    }
                    // Gender and type feed the briefing text and fee; position and heading seed
                    // the restore point for the copy.
                    pgender = target.Gender;
                    ptype = target.PedType;
                    target_last_position = target.Position;
                    target_last_heading = target.Heading;
                    // The copy is a hidden mission-held ped with the target's model and skin, kept as
                    // a stand-by copy in case the target disappears.
                    target_copy = World.CreatePed(target.Model, target.Position.Around(5f));
                    target_copy.Skin.Template = target.Skin;
                    target_copy.BecomeMissionCharacter();
                    target_copy.Visible = false;
                    // The area blip is replaced by the target blip, so only one mission blip shows
                    // after the briefing.
                    blip_area.Delete();
                    Game.PreviewRingtone(1);
                    Wait(2200);
                    // While this is true the texts handler draws the briefing and sets money from
                    // the target type, so the fee is fixed by the time the call ends.
                    briefing_text = true;
                    if (target.Exists()) {
                        blip_target = target.AttachBlip();
                    }
                    Player.Character.Task.UseMobilePhone();
                    Wait(500);
                    Game.PlayPhoneKeypadTone(0, true);
                    Game.StopRingtonePreview();
                    Wait(2000);
                    Player.Character.SayAmbientSpeech("THANKS");
                    Wait(2000);
                    // rand.Next(1, 10) yields 1 to 9, so values 1 to 6 (two chances in three) give
                    // no extra, while 7, 8 and 9 each have one chance in nine.
                    extra = rand.Next(1, 10);
                    if (extra < 7 || extra == 10) {
                        Game.DisplayText("Extra: none", 10000);
                    }
                    else if (extra == 7) {
                        Game.DisplayText("Extra: Client would want you to kill the target with a melee weapon", 10000);
                    }
                    else if (extra == 8) {
                        Game.DisplayText("Extra: Should look like an accident. Kill the target with a vehicle", 10000);
                    }
                    else if (extra == 9) {
                        Game.DisplayText("Extra: Client would want you to snip the target from distance", 10000);
                    }
                    Player.Character.Task.PutAwayMobilePhone();
                    // Unfreezes the vehicle frozen before the briefing, if the player is still in
                    // one.
                    if (Exists(Player.Character.CurrentVehicle)) {
                        Player.Character.CurrentVehicle.FreezePosition = false;
                    }
                    briefing_text = false;
                    // From here the mission waits for the target's death, the player's death or an
                    // abort.
                    t_selected = true;
                }
                // While the original target is tracked, its position and heading are copied every
                // tick so the stand-by copy can appear where it was last seen.
                if (Exists(target) && firstime) {
                    target_last_position = target.Position;
                    target_last_heading = target.Heading;
                    if (target.isInVehicle()) {
                        target.BecomeMissionCharacter();
                    }
                }
                // If the target stops existing after the briefing, the hidden copy becomes the
                // target at the last recorded position. It is shown only once it is off screen, so
                // the swap happens out of the player's view.
                if (t_selected && !Exists(target)) {
                    firstime = false;
                    target = target_copy;
                    target.Position = target_last_position;
                    {
                        do {
                            Wait(10);
                        } while (target.isOnScreen);
                    }
                    target.Visible = true;
                    // The heading is zeroed and then set to the saved heading after the blip and
                    // wander task are given.
                    target.Heading -= target.Heading;
                    blip_target = target.AttachBlip();
                    target.Task.WanderAround();
                    target.Heading = target_last_heading;
                    // Non-mission peds within 10 units that share the copy's skin template are
                    // deleted, so the player does not meet two targets that look the same.
                    foreach (Ped ped in World.GetPeds(target_copy.Position, 10f)) {
                        if (Exists(ped) && !ped.isRequiredForMission) {
                            if (ped != target) {
                                if (ped != Player.Character) {
                                    if (ped.Skin.Template == target.Skin.Template) {
                                        ped.Visible = false;
                                        ped.Delete();
                                    }
                                }
                            }
                        }
                    }
                } else {
                    if (t_selected && Exists(target)) {
                        // Pay is given on the target's death. A met extra doubles the fee; for
                        // example, a criminal fee of 1200 becomes 2400.
                        if (target.Health <= 0) {
                            if (extra >= 7 && extra != 10) {
                                // Melee extra: the target must have been hurt by a melee weapon
                                // while the player is not shooting at the moment of death.
                                if (extra == 7 && Player.Character.isShooting == false && target.HasBeenDamagedBy(Weapon.Misc_AnyMelee)) {
                                    Game.DisplayText("Extra: Accomplished");
                                    money = money * 2;
                                }
                                else if (extra == 8 && Player.Character.isShooting == false && Player.Character.isInVehicle() && target.HasBeenDamagedBy(Weapon.Misc_AnyWeapon) == false && target.HasBeenDamagedBy(Player.Character.CurrentVehicle)) {
                                    Game.DisplayText("Extra: Accomplished");
                                    money = money * 2;
                                }
                                else {
                                    // Sniper extra: the player must be more than 30 units away and
                                    // the target hurt by either sniper rifle.
                                    if (extra == 9 && Player.Character.Position.DistanceTo(target.Position) > 30f && (target.HasBeenDamagedBy(Weapon.SniperRifle_Basic) || target.HasBeenDamagedBy(Weapon.SniperRifle_M40A1))) {
                                        Game.DisplayText("Extra: Accomplished");
                                        money = money * 2;
                                    } else {
                                        Game.DisplayText("Extra: Not Accomplished");
                                    }
                                }
                            }
                            // All mission flags go back to their idle values, so the next visit to
                            // the contact offers a new contract.
                            target.Die();
                            blip_target.Delete();
                            Player.Money = Player.Money + money;
                            target.NoLongerNeeded();
                            t_selected = false;
                            isinmission = false;
                            selected = false;
                            firstime = true;
                            target_copy.NoLongerNeeded();
                            Native.Function.Call("TRIGGER_MISSION_COMPLETE_AUDIO", 1);
                        }
                        // The player's death ends the contract with no pay and the same reset as a
                        // success.
                        if (Player.Character.Health <= 0) {
                            Game.DisplayText("Assassination Failed", 2000);
                            blip_target.Delete();
                            target.NoLongerNeeded();
                            t_selected = false;
                            isinmission = false;
                            selected = false;
                            firstime = true;
                            target_copy.NoLongerNeeded();
                        }
                    }
                }
            };
            // The texts handler runs every frame and draws whichever dialogue flags are set.
            PerFrameDrawing += new GraphicsEventHandler(texts);
        }
        /// <summary>
        /// Takes the first scan's result as target, or sets target to null and prompts the player
        /// when it is unusable. The scan looks for peds 35 to 45 units from the player that are on
        /// foot and not held for a mission. Each match overwrites target, so the last qualifying
        /// ped in the list wins.
        /// </summary>
        public void Selecting() {
            if (!selected) {
                foreach (Ped ped in World.GetPeds(Player.Character.Position, 45f)) {
                    if (Exists(ped)) {
                        if (ped.Position.DistanceTo(Player.Character.Position) > 35f) {
                            if (ped.Position != Player.Character.Position) {
                                if (!ped.isInVehicle()) {
                                    if (!ped.isRequiredForMission) {
                                        target = ped;
                                        selected = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A chosen ped that has disappeared or entered a vehicle is dropped by setting target
            // to null, which keeps the caller's loop running; checking is set here.
            if (!Exists(target) || target.isInVehicle()) {
                if (Player.Character.isInVehicle()) {
                    Game.DisplayText("Leave the vehicle and check the area");
                }
                else {
                    Game.DisplayText("Check the area");
                }
                target = null;
                checking = true;
            }
            else
                Game.DisplayText("");
        }
        /// <summary>
        /// Draws the contact's lines near the bottom of the screen for each flag that is set; the
        /// briefing branch also writes money.
        /// </summary>
        public void texts(object sender, GraphicsEventArgs e) {
            if (briefing_text == true) {
                // Only these female types get a briefing line and a 500 to 999 fee; other types
                // with this gender draw an empty line and leave money as it was.
                if (pgender == Gender.Female) {
                    if (ptype == PedType.CivFemale || ptype == PedType.Medic || ptype == PedType.Prostitute) {
                        e.Graphics.DrawText("Contact: Your target is a female", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        // Fees are redrawn every frame while the briefing shows, so the paid amount is
                        // the last roll before it is cleared; rand.Next excludes the upper
                        // bound, e.g. 500 to 999.
                        money = rand.Next(500, 1000);
                    }
                    else {
                        e.Graphics.DrawText("", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                    }
                }
                // Each male type sets its own fee, with upper bounds excluded: 500 to 999 for
                // civilians, firemen and medics; 750 to 1249 for dealers; 1000 to 1499 for gang
                // members and criminals; 1500 to 1999 for the Italian and Russian mobs; 5000 to
                // 9999 for cops.
                if (pgender == Gender.Male) {
                    if (ptype == PedType.GangAlbanian) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's an albanian gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangBiker1 || ptype == PedType.GangBiker2) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a biker", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.CivMale || ptype == PedType.Fireman || ptype == PedType.Medic) {
                        e.Graphics.DrawText("Contact: Your target is a male", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(500, 1000);
                    }
                    if (ptype == PedType.Cop) {
                        e.Graphics.DrawText("Contact: Your target is a cop. Pay Attention", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(5000, 10000);
                    }
                    if (ptype == PedType.Criminal) {
                        e.Graphics.DrawText("Contact: Your target is a common criminal", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.Dealer) {
                        e.Graphics.DrawText("Contact: Your target is a drug addicted and a dealer", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(750, 1250);
                    }
                    if (ptype == PedType.GangAfricanAmerican) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's an african american gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangChineseJapanese) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a chinese gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangIrish) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a irish gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangJamaican) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a jamaican gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangKorean) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a korean gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangPuertoRican) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a puertorican gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangRussian2) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a russian gang member", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1000, 1500);
                    }
                    if (ptype == PedType.GangItalian) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's an italian mob", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1500, 2000);
                    }
                    // The else belongs only to this last check, so every male type other than this
                    // one also draws an empty line.
                    if (ptype == PedType.GangRussian) {
                        e.Graphics.DrawText("Contact: Your target is a male and he's a russian mob", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                        money = rand.Next(1500, 2000);
                    }
                    else {
                        e.Graphics.DrawText("", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
                    }
                }
                // A null target during the briefing shows the deleted-mission text and clears
                // isinmission.
                if (target == null) {
                    Game.DisplayText("Mission Deleted");
                    isinmission = false;
                }
                else {
                    Game.DisplayText("");
                }
            }
            if (area_text == true) {
                // The street name is looked up every frame from the area point while area_text is
                // on.
                e.Graphics.DrawText("Here's the area. It's near " + World.GetStreetName(area) + ". I call you back when you are there.", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2.5f, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
            }
            if (greeting_text == true) {
                // Shown every frame while the player stands within 5 units of the contact and no
                // contract is running.
                e.Graphics.DrawText("Hello Sir. You have to go to the bathroom?", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2.1f, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1.14f);
            }
        }
    }
}
