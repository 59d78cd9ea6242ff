using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

// The game reads standard input and writes standard output: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Anti_aircraft_Warfare.Tests
{
    /// <summary>
    /// Runs Game1 as Program runs it, its standard input fed from a script and its standard output kept.
    /// A script holds input lines and, between two of them, actions on the game's state.
    /// </summary>
    class Play : IDisposable
    {
        /// <summary>
        /// ToLevel goes on from the lobby: A on NEW GAME, 800 to load, and A at the prompt.
        /// </summary>
        public static readonly string[] ToLobby = { "Start", "Start", "40" };
        public static readonly string[] ToLevel = { "Start", "Start", "40", "A", "800", "A" };

        public readonly string Folder;
        /// <summary>
        /// Output gathers every Run, so Screens spans them all and Screen is the last one printed.
        /// </summary>
        public readonly StringWriter Output = new StringWriter();
        public Game1 Game;
        public Script Input;

        public Play(bool paid = false, string folder = null)
        {
            // A fresh temporary folder, unless one is passed to share saves between Play objects.
            Folder = folder ?? Directory.CreateTempSubdirectory("aa-warfare").FullName;
            // IsTrialMode is static, so Dispose puts it back to trial for the next test.
            Guide.IsTrialMode = !paid;
        }

        public void Run(params object[] script)
        {
            // Console streams and the current directory belong to the whole process. They are
            // restored in finally even when the game throws.
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out;
            string directory = Environment.CurrentDirectory;
            Input = new Script(script);
            Console.SetIn(Input);
            Console.SetOut(Output);
            // The game's save files are written under the current directory, so they end up in
            // Folder.
            Environment.CurrentDirectory = Folder;
            try
            {
                // Each Run builds a new Game1, so only the files in Folder carry over from one Run
                // to the next.
                using (Game = new Game1())
                {
                    Game.Run();
                }
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
                Environment.CurrentDirectory = directory;
            }
        }

        // Every screen printed so far, in order.
        public List<string> Screens
        {
            // Skip(1) drops the text before the first marker. With no screen printed, Screen
            // throws.
            get { return Output.ToString().Split("--- screen at ").Skip(1).ToList(); }
        }

        public string Screen
        {
            get { return Screens.Last(); }
        }

        // The strings drawn in red on each screen: the highlighted menu choices.
        public List<string> Highlighted
        {
            get
            {
                return Screens.SelectMany(screen => screen.Split('\n'))
                    .Where(line => line.StartsWith("text \"") && line.Contains("\" Red at"))
                    .Select(line => line.Split('"')[1]).ToList();
            }
        }

        public T Get<T>(string field)
        {
            return (T)Field(field).GetValue(Game);
        }

        public void Set(string field, object value)
        {
            Field(field).SetValue(Game, value);
        }

        public FirstPersonCamera Camera
        {
            get { return Get<FirstPersonCamera>("camera"); }
        }

        // Puts a plane of the first wave at rest at the given place.
        public void PlacePlane(Vector3 position)
        {
            GameObject plane = Get<GameObject[]>("enemyShips")[0];
            plane.alive = true;
            plane.position = position;
            plane.velocity = Vector3.Zero;
        }

        // Drops a bomb just over the gun.
        public void DropBombOnGun()
        {
            DropBomb("enemybombShips", new Vector3(0, 1000, 0));
        }

        // Drops the first bomb of a group from the given place, falling 10 a frame.
        public void DropBomb(string group, Vector3 position)
        {
            GameObject bomb = Get<GameObject[]>(group)[0];
            bomb.alive = true;
            bomb.position = position;
            bomb.velocity = new Vector3(0, -10, 0);
        }

        static FieldInfo Field(string name)
        {
            // An unknown name gives null here, so Get and Set then throw.
            return typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public void Dispose()
        {
            Guide.IsTrialMode = true;
        }
    }

    /// <summary>
    /// Standard input from lines, arrays of them, and actions run before the next line is read.
    /// </summary>
    class Script : TextReader
    {
        readonly Queue<object> steps = new Queue<object>();

        public Script(IEnumerable<object> script)
        {
            Add(script);
        }

        void Add(IEnumerable<object> script)
        {
            foreach (object step in script)
            {
                // Arrays such as ToLobby are flattened in place, keeping their order.
                if (step is IEnumerable<object> lines && !(step is string))
                    Add(lines);
                else
                    steps.Enqueue(step);
            }
        }

        /// <summary>
        /// Counts the lines and actions not yet read.
        /// </summary>
        public int Left
        {
            get { return steps.Count; }
        }

        public override string ReadLine()
        {
            // Actions run just before the next line is handed over, so they see the state left by
            // the previous line. Trailing actions run when the game reads past the end.
            while (steps.Count > 0 && steps.Peek() is Delegate action)
            {
                steps.Dequeue();
                action.DynamicInvoke();
            }
            // Null signals end of input. A step that is neither a string nor a delegate throws
            // here.
            return steps.Count > 0 ? (string)steps.Dequeue() : null;
        }
    }
}
