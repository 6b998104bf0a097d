// Stand-in for the game and its .NET script hook, written only from the calls in src/Ass.cs: the world
// with its peds, blips, street nodes and round zones, and the positions and models in it.
using System;
using System.Collections.Generic;
using System.Globalization;
namespace GTA {
    /// <summary>
    /// Keeps the map data as lists filled from the player's commands and answers lookups from them.
    /// Street and pavement lookups return the nearest street node, with the first one added winning
    /// a tie. With no nodes they return the asked position and an empty name. A zone lookup takes
    /// the first added zone whose radius holds the point. Reset sets last_ped to -1, so the
    /// player's character made right after it in Game.Run is ped 0 and the next ped is ped 1. Blips
    /// count from 1 and print a line when made, named or first deleted.
    /// </summary>
    public enum BlipIcon { Building_Safehouse, Cash_Target }
    public enum BlipColor { White }
    /// <summary>
    /// The peds that exist, the blips, and the map data that the player's commands set: named
    /// street nodes and named round zones; where no zone holds a point it lies in LIBERTY, the whole map.
    /// </summary>
    public static class World {
        internal class Place {
            internal Vector3 position;
            internal float radius;
            internal string name;
            internal Place(Vector3 position, float radius, string name) {
                this.position = position;
                this.radius = radius;
                this.name = name;
            }
        }
        internal static Random random = new Random();
        internal static List<Ped> peds = new List<Ped>();
        internal static List<Place> streets = new List<Place>();
        internal static List<Place> zones = new List<Place>();
        internal static int last_ped;
        internal static int last_blip;
        internal static void Reset() {
            peds.Clear();
            streets.Clear();
            zones.Clear();
            last_ped = -1;
            last_blip = 0;
        }
        public static Ped CreatePed(Model model, Vector3 position) {
            Ped ped = new Ped(model, position);
            Game.Say("ped " + ped.id + " " + model.name + " created at " + position);
            return ped;
        }
        private static Place Nearest(Vector3 position) {
            Place nearest = null;
            foreach (Place node in streets) {
                if (nearest == null || node.position.DistanceTo(position) < nearest.position.DistanceTo(position)) {
                    nearest = node;
                }
            }
            return nearest;
        }
        /// <summary>
        /// The stand-in's pavement runs along its streets.
        /// </summary>
        public static Vector3 GetNextPositionOnPavement(Vector3 position) {
            return GetNextPositionOnStreet(position);
        }
        public static Vector3 GetNextPositionOnStreet(Vector3 position) {
            Place node = Nearest(position);
            return node == null ? position : node.position;
        }
        public static string GetStreetName(Vector3 position) {
            Place node = Nearest(position);
            return node == null ? "" : node.name;
        }
        public static string GetZoneName(Vector3 position) {
            Place zone = zones.Find(z => z.position.DistanceTo(position) <= z.radius);
            return zone == null ? "LIBERTY" : zone.name;
        }
        public static Ped[] GetPeds(Vector3 position, float radius) {
            return peds.FindAll(p => p.Position.DistanceTo(position) <= radius).ToArray();
        }
    }
    public struct Vector3 {
        private float x;
        private float y;
        private float z;
        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public float DistanceTo(Vector3 other) {
            return (float)Math.Sqrt((x - other.x) * (x - other.x) + (y - other.y) * (y - other.y) + (z - other.z) * (z - other.z));
        }
        /// <summary>
        /// A random point the given distance away on the ground plane.
        /// </summary>
        public Vector3 Around(float distance) {
            double angle = World.random.NextDouble() * 2 * Math.PI;
            return new Vector3(x + distance * (float)Math.Cos(angle), y + distance * (float)Math.Sin(angle), z);
        }
        public static bool operator ==(Vector3 a, Vector3 b) {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }
        public static bool operator !=(Vector3 a, Vector3 b) {
            return !(a == b);
        }
        public override bool Equals(object other) {
            return other is Vector3 && (Vector3)other == this;
        }
        public override int GetHashCode() {
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }
        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2:0.##}", x, y, z);
        }
    }
    public struct Model {
        internal string name;
        public static Model FromString(string name) {
            return new Model { name = name };
        }
    }
    /// <summary>
    /// A map marker, at a position or on a ped.
    /// </summary>
    public class Blip {
        private int id;
        private Ped ped;
        private Vector3 position;
        private string name;
        internal bool deleted;
        internal Blip(Ped ped, Vector3 position) {
            id = ++World.last_blip;
            this.ped = ped;
            this.position = position;
            Game.Say("blip " + id + " made at " + Position);
        }
        private Vector3 Position {
            get { return ped == null ? position : ped.Position; }
        }
        public BlipIcon Icon { get; set; }
        public BlipColor Color { get; set; }
        public bool ShowOnlyWhenNear { get; set; }
        public string Name {
            get { return name; }
            set {
                name = value;
                Game.Say("blip " + id + " named " + value);
            }
        }
        public static Blip AddBlip(Vector3 position) {
            return new Blip(null, position);
        }
        public void Delete() {
            if (!deleted) {
                Game.Say("blip " + id + " deleted at " + Position);
            }
            deleted = true;
        }
    }
}
