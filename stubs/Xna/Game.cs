// Stand-in for XNA 3.1's Game: the frame loop runs on standard input instead of a window.
// Each line is one step (see Controls); every frame is Update then Draw with 1/60 s of game time,
// and after each step the last frame is printed as text when it differs from the last one printed.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four,
    }

    public class Game : IDisposable
    {
        static readonly TimeSpan FrameTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        bool exiting;

        public Game()
        {
            Components = new List<GameComponent>();
            Content = new ContentManager();
        }

        public List<GameComponent> Components { get; private set; }
        public ContentManager Content { get; private set; }
        public GraphicsDevice GraphicsDevice { get; internal set; }

        public void Run()
        {
            Initialize();
            GameTime gameTime = new GameTime(TimeSpan.Zero, FrameTime);
            string printed = null;
            string line;
            while (!exiting && (line = Console.In.ReadLine()) != null)
            {
                int frames = Controls.Read(line);
                for (int i = 0; i < frames && !exiting; i++)
                {
                    gameTime = new GameTime(gameTime.TotalGameTime + FrameTime, FrameTime);
                    Update(gameTime);
                    Screen.Lines.Clear();
                    Draw(gameTime);
                }
                string frame = string.Join(Environment.NewLine, Screen.Lines);
                if (frame != printed)
                {
                    Console.WriteLine("--- screen at " + gameTime.TotalGameTime + " ---");
                    Console.WriteLine(frame);
                    printed = frame;
                }
            }
        }

        public void Exit()
        {
            exiting = true;
        }

        protected virtual void Initialize()
        {
            foreach (GameComponent component in Components.ToArray())
                component.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }

        protected virtual void Update(GameTime gameTime)
        {
            // Components run in list order because this stub has no UpdateOrder, whereas XNA sorts
            // them by UpdateOrder.
            foreach (GameComponent component in Components.ToArray())
            {
                if (component.Enabled)
                    component.Update(gameTime);
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (DrawableGameComponent component in Components.OfType<DrawableGameComponent>().OrderBy(c => c.DrawOrder).ToArray())
            {
                if (component.Visible)
                    component.Draw(gameTime);
            }
        }

        public void Dispose()
        {
            UnloadContent();
        }
    }

    public class GameTime
    {
        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime { get; private set; }
        public TimeSpan ElapsedGameTime { get; private set; }
    }

    public class GameComponent
    {
        public GameComponent(Game game)
        {
            Game = game;
            Enabled = true;
        }

        public Game Game { get; private set; }
        public bool Enabled { get; set; }

        public virtual void Initialize() { }
        public virtual void Update(GameTime gameTime) { }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game)
            : base(game)
        {
            Visible = true;
        }

        public bool Visible { get; set; }
        public int DrawOrder { get; set; }
        public GraphicsDevice GraphicsDevice { get { return Game.GraphicsDevice; } }

        public override void Initialize()
        {
            LoadContent();
        }

        protected virtual void LoadContent() { }
        public virtual void Draw(GameTime gameTime) { }
    }

    public class GraphicsDeviceManager : IGraphicsDeviceService
    {
        /// <summary>
        /// The device exists as soon as this manager is built and is handed to the game at once,
        /// whereas XNA creates it when the game starts running.
        /// </summary>
        public GraphicsDeviceManager(Game game)
        {
            GraphicsDevice = new GraphicsDevice();
            game.GraphicsDevice = GraphicsDevice;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
        }

        public GraphicsDevice GraphicsDevice { get; private set; }
        public ShaderProfile MinimumPixelShaderProfile { get; set; }
        public ShaderProfile MinimumVertexShaderProfile { get; set; }
        public bool SynchronizeWithVerticalRetrace { get; set; }
        public bool PreferMultiSampling { get; set; }
        public bool IsFullScreen { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }

        /// <summary>
        /// Only the viewport size changes here. Full screen, multisampling, vertical sync and
        /// shader profiles are stored but have no effect, unlike XNA, which resets the device with
        /// them.
        /// </summary>
        public void ApplyChanges()
        {
            GraphicsDevice.Viewport = new Viewport { Width = PreferredBackBufferWidth, Height = PreferredBackBufferHeight };
        }
    }
}
