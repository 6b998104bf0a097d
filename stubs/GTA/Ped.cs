// Stand-in for the game and its .NET script hook, written only from the calls in src/Ass.cs: the peds,
// their vehicles, skins, weapons and tasks. The stand-in has no animation, so tasks change nothing.
namespace GTA {
    public enum Gender { Male, Female }
    public enum PedType { CivMale, CivFemale, Medic, Prostitute, Fireman, Cop, Criminal, Dealer, GangAlbanian, GangBiker1, GangBiker2, GangAfricanAmerican, GangChineseJapanese, GangIrish, GangJamaican, GangKorean, GangPuertoRican, GangRussian, GangRussian2, GangItalian }
    public enum Weapon { Misc_AnyMelee, Misc_AnyWeapon, SniperRifle_Basic, SniperRifle_M40A1 }
    /// <summary>
    /// A pedestrian, the player's character among them; it exists until it is deleted or the game drops it.
    /// </summary>
    public class Ped {
        internal int id;
        internal Vehicle vehicle;
        internal Vehicle damaged_by;
        internal Weapon? weapon;
        private bool mission;
        internal Ped(Model model, Vector3 position) {
            id = ++World.last_ped;
            Skin = new Skin { model = model };
            Position = position;
            Health = 200;
            Visible = true;
            World.peds.Add(this);
        }
        public Vector3 Position { get; set; }
        public float Heading { get; set; }
        public bool Visible { get; set; }
        public bool FreezePosition { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public bool BlockGestures { get; set; }
        public bool Enemy { get; set; }
        public bool Invincible { get; set; }
        public string Voice { get; set; }
        public int Health { get; set; }
        public Gender Gender { get; internal set; }
        public PedType PedType { get; internal set; }
        public Skin Skin { get; private set; }
        public Model Model {
            get { return Skin.model; }
        }
        public TaskHolder Task { get; } = new TaskHolder();
        public WeaponHolder Weapons { get; } = new WeaponHolder();
        public Vehicle CurrentVehicle {
            get { return vehicle; }
        }
        public bool isInVehicle() {
            return vehicle != null;
        }
        public bool isOnScreen {
            get { return Position.DistanceTo(Game.player.Character.Position) <= 100f; }
        }
        public bool isRequiredForMission {
            get { return mission; }
        }
        public bool isShooting {
            get { return false; }
        }
        public void BecomeMissionCharacter() {
            mission = true;
        }
        public void NoLongerNeeded() {
            mission = false;
        }
        public Blip AttachBlip() {
            return new Blip(this, Position);
        }
        public void SayAmbientSpeech(string phrase) {
            Game.Say("ped " + id + " says " + phrase);
        }
        public bool Exists() {
            return World.peds.Contains(this);
        }
        public void Delete() {
            if (World.peds.Remove(this)) {
                Game.Say("ped " + id + " deleted");
            }
        }
        public void Die() {
            Health = 0;
        }
        /// <summary>
        /// Misc_AnyWeapon stands for every weapon, and a vehicle kill is no weapon's.
        /// </summary>
        public bool HasBeenDamagedBy(Weapon by) {
            return weapon != null && (by == Weapon.Misc_AnyWeapon || by == weapon);
        }
        public bool HasBeenDamagedBy(Vehicle by) {
            return damaged_by != null && damaged_by == by;
        }
    }
    public class Vehicle {
        public float Speed { get; internal set; }
        public bool FreezePosition { get; set; }
    }
    /// <summary>
    /// A ped's look: every ped of a model has that model's skin template, and setting a template
    /// gives the ped that skin's model.
    /// </summary>
    public class Skin {
        internal Model model;
        public Skin Template {
            get { return this; }
            set { model = value.model; }
        }
        public static bool operator ==(Skin a, Skin b) {
            return a.model.name == b.model.name;
        }
        public static bool operator !=(Skin a, Skin b) {
            return !(a == b);
        }
        public override bool Equals(object other) {
            return other is Skin && (Skin)other == this;
        }
        public override int GetHashCode() {
            return model.name.GetHashCode();
        }
    }
    public class TaskHolder {
        public void StartScenario(string scenario, Vector3 position) {
        }
        public void UseMobilePhone() {
        }
        public void PutAwayMobilePhone() {
        }
        public void WanderAround() {
        }
    }
    public class WeaponHolder {
        public HeldWeapon Glock { get; } = new HeldWeapon();
    }
    public class HeldWeapon {
        public int Ammo { get; set; }
    }
}
