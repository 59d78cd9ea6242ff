/*
 * Holds the game's shared state as fields with starting values and builds its engine objects in
 * two stages. The constructor runs first: it creates the graphics manager and registers the
 * gamer-services and camera components. It also builds two ProjectMercury particle effects, the
 * first with three emitters and the second with two, plus one sprite-batch renderer for each, both
 * bound to the graphics manager. Initialize then adds the sky dome, five particle-system
 * components with fixed draw orders and the barra1 bar, and calls base.Initialize so every
 * registered component is initialized. Only after that does it apply window and shader settings,
 * set the camera's movement and projection, and size the weapon bone array, which reads weapon.
 */
using System;
using System.Collections.Generic;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Security.Cryptography;

namespace Anti_aircraft_Warfare 
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        int controlmusica = 100;
        int cargavalor = 1000;
       
        int spanenemigos = 100;
        int healthenemy = 100;
        /// <summary>
        /// health and healthenemy both start at 100, and shoot starts true.
        /// </summary>
        int health = 100;
        bool shoot = true;
        
        int controlhoused = 200;
        int controlgameobject = 100;
        
        int tiempodisparo = 0;
               
        /// <summary>
        /// The four controlhouse counters start at 8, the same value numhouseShips starts with
        /// below.
        /// </summary>
        int controlhouse1 = 8;
        int controlhouse2 = 8;
        int controlhouse3 = 8;
        int controlhouse4 = 8;

        /// <summary>
        /// One Random is shared by the whole class, because System.Random instances created in
        /// quick succession can get the same time-based seed and produce repeated sequences.
        /// </summary>
        System.Random r = new System.Random();

        int numEnemyShips = 2;
        int numhouseShips = 8;
        int numbombaShips = 1;
               
        /// <summary>
        /// Each Min/Max pair bounds a region of positions. The four ship pairs sit far out on the
        /// four sides of the origin at heights 2000 to 10000. This pair spans X -4070 to 4500 and Z
        /// -60000 to -75000, so it lies along negative Z.
        /// </summary>
        Vector3 shipMinPosition = new Vector3(-4070, 2000f, -60000);
        Vector3 shipMaxPosition = new Vector3(4500, 10000, -75000);

        /// <summary>
        /// This pair covers Z 90000 to 125000, the positive-Z side. The next two cover X -75000 to
        /// -140000 and X 105000 to 150000, each with Z from -4070 to 4500. Min is not always the
        /// smaller number, so each pair marks the two ends of a range rather than a lower and upper
        /// bound.
        /// </summary>
        Vector3 shipMinPosition1 = new Vector3(-4070, 2000f, 90000);
        Vector3 shipMaxPosition1 = new Vector3(4500, 10000, 125000);

        Vector3 shipMinPosition2 = new Vector3(-75000, 2000f, -4070);
        Vector3 shipMaxPosition2 = new Vector3(-140000, 10000, 4500);

        Vector3 shipMinPosition3 = new Vector3(105000, 2000f, -4070);
        Vector3 shipMaxPosition3 = new Vector3(150000, 10000, 4500);

        float shipMinVelocity = 30;
        float shipMaxVelocity = 50;

        /// <summary>
        /// The house pairs all fix Y at 180 and lie much nearer the origin than the ship pairs,
        /// about 9840 to 20000 out along each of the four axis directions, forming a ground-level
        /// ring inside the ship ring.
        /// </summary>
        Vector3 shipMinPositionhouse = new Vector3(-4070, 180, -9840);
        Vector3 shipMaxPositionhouse = new Vector3(4500, 180, -12000);

        Vector3 shipMinPositionhouse1 = new Vector3(-4070, 180, 9840);
        Vector3 shipMaxPositionhouse1 = new Vector3(4500, 180, 12000);

        Vector3 shipMinPositionhouse2 = new Vector3(11500, 180, -4070);
        Vector3 shipMaxPositionhouse2 = new Vector3(20000, 180, 4500);

        Vector3 shipMinPositionhouse3 = new Vector3(-11500, 180, -4070);
        Vector3 shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);

        /// <summary>
        /// Members take values from 0 upward in declaration order, so START is 0 and is also where
        /// currentGameState begins. Inserting a member shifts every later value, which matters
        /// wherever a state is stored or compared as a number.
        /// </summary>
        enum GameState
        {
            START,
            LEVEL1,
            LEVEL2,
            LEVEL3,
            CHOICE,
            DEAD,
            LOBBY,
            OPCION1,
            OPCION2,
            OPCION3,
            OPCIONTUTORIAL,
            HIGHSCORE,
            OTHER,
            TRIAL,
            LEVEL_CHANGE,
            LEVEL00,
            ESTADISTICAS,
            DEAD1,
        }
        GameState currentGameState = GameState.START;

        /// <summary>
        /// Cero is 0 and the starting value, followed by level1 to level3 as 1 to 3.
        /// </summary>
        enum controlniveles
        {
            Cero,
            level1,
            level2,
            level3,
        }
        controlniveles currentcontrolniveles = controlniveles.Cero;

        /// <summary>
        /// Values follow declaration order, not difficulty: Normal 0, Avanzado 1, Professional 2,
        /// Easy 3, Hard 4. A numeric comparison therefore does not rank difficulty. Normal is the
        /// starting choice.
        /// </summary>
        enum Dificultadjuego
        {
            Normal,
            Avanzado,
            Professional,
            Easy,
            Hard,
        }
        Dificultadjuego currentdificultadjuego = Dificultadjuego.Normal;

        int controlhelp = 100;
        int controllevel = 100;
        /// <summary>
        /// level starts at 1 while currentcontrolniveles starts at Cero; nothing in this file keeps
        /// the two in step.
        /// </summary>
        int level = 1;

        int camaradaño = 100;
        
        /// <summary>
        /// These two flags are public so other classes can read or change them, and both start
        /// true.
        /// </summary>
        public bool key_Up_press = true;
        public bool key_Down_press = true;
        int PRESIONABAJO = 50;
        int PRESIONARRIBA = 50;
        int lobbyarranque = 1000;
        int controlstorage = 100;

        int controltrial = 100;
        int controlmenuopcion1 = 100;

        int controlmenuopcion = 100;
         int controlpausagame = 100;
         /// <summary>
         /// controlpause9 is public, unlike the other pause counters, which are private to Game1.
         /// </summary>
         public int controlpause9 = 100;
         int controlpause8 = 100;
         int controlpause7 = 100;

        // These determine if the guide is toggled. If they are true, they
        // pause the game and show the guide panel.
        bool paused = false;
        /// <summary>
        /// pauseKeyDown and pausedForGuide start false along with paused, so a run begins unpaused.
        /// </summary>
        bool pauseKeyDown = false;
        bool pausedForGuide = false;

        /// <summary>
        /// menupause is public and starts false.
        /// </summary>
        public  bool menupause = false;
        
        /// <summary>
        /// This 1280 by 720 size feeds both the back buffer and the camera aspect ratio in
        /// Initialize, so editing it here keeps the two in agreement.
        /// </summary>
        int windowWidth = 1280;
        int windowHeight = 720;

        /// <summary>
        /// Every alpha field starts at 180, and the numbering skips 25 and 29.
        /// </summary>
        int mAlphaValue15 = 180;
        int mAlphaValue16 = 180;
        int mAlphaValue17 = 180;
        int mAlphaValue18 = 180;
        int mAlphaValue19 = 180;
        int mAlphaValue20 = 180;

        int mAlphaValue22 = 180;
        int mAlphaValue23 = 180;
        int mAlphaValue24 = 180;
        int mAlphaValue26 = 180;
        int mAlphaValue27 = 180;
        int mAlphaValue28 = 180;
        int mAlphaValue21 = 180;

        int mAlphaValue32 = 180;
        int mAlphaValue33 = 180;
        int mAlphaValue30 = 180;
        int mAlphaValue31 = 180;

        /// <summary>
        /// Score, Treasures and highScore start at 0, and vidas starts at 3.
        /// </summary>
        int Score = 0;
        int Treasures = 0;
        int vidas = 3;
        //to track high score
        int highScore = 0;


        //VARIABLES PARA GUARDAR EN GAMER SERVICES
        IAsyncResult result = null;
        bool GameLoadRequested = true;

        /// <summary>
        /// The projectile list starts empty, and the four controlexplosion counters and
        /// timeToNextProjectile start at zero.
        /// </summary>
        List<Projectile> projectiles = new List<Projectile>();
        int controlexplosion = 0;
        int controlexplosion1 = 0;
        int controlexplosion2= 0;
        int controlexplosion3 = 0;
        TimeSpan timeToNextProjectile = TimeSpan.Zero;

        /// <summary>
        /// Runs before Initialize, so everything built here exists before any component is
        /// initialized. XNA needs the GraphicsDeviceManager to be created in the constructor in
        /// order to create the device.
        /// </summary>
        public Game1()
            : base()
        {
           
            //declaring our graphics manager
            graphics = new GraphicsDeviceManager(this);

            // Asset names passed to Content.Load are resolved relative to this folder.
            Content.RootDirectory = "Content";

            // XNA gamer services such as the Guide require this component to be registered.
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            // Adding the camera to Components lets the framework update it every frame. The same
            // camera field is later passed by reference to the sky dome and configured at the end
            // of Initialize.
            camera = new FirstPersonCamera(this);
            Components.Add(camera);
           
            // The three emitters added here all belong to one effect, so triggering the effect
            // releases from all of them together. They are a grey puff (Term 2, 2 particles per
            // release), a fast orange burst (Term 0.4, 6 particles) and orange clouds (Term 1, 4
            // particles).
            particleEffect = new ParticleEffect();
            // ReleaseSpeed is given a plain float, which converts to a speed with no variation.
            // Budget caps how many particles this emitter keeps alive, and MinimumTriggerPeriod of
            // 1 limits how often it can release.
            particleEffect.Add(
               new Emitter
               {
                   Budget = 500,
                   Term = 2,
                   Name = "FirstEmitter",
                   BlendMode = BlendMode.Additive,
                   ReleaseSpeed = 0.5019608f,
                   ReleaseColour = new VariableFloat3
                       {
                           Value = new Vector3(0.5019608f, 0.5019608f, 0.5019608f),
                           Variation = Vector3.Zero,
                       },
                   ReleaseOpacity = 1.0f,
                   ReleaseQuantity = 2,
                   ReleaseScale = 20,
                   ReleaseRotation = 0,
                   ParticleTextureAssetName = "Cloud001",
                   MinimumTriggerPeriod = 1.0f,
                   Enabled = true,
                   Modifiers = new ModifierCollection
                       {
                           new OpacityModifier
                               {
                                   // Opacity fades from 0.2 to 0 over each particle's life while
                                   // scale grows from 48 to 60, and damping 0.8 slows the
                                   // particles.
                                   Initial = 0.2f,
                                   Ultimate = 0.0f,
                               },
                           new ScaleModifier
                               {
                                   InitialScale = 48.0f,
                                   UltimateScale = 60.0f,
                               },
                           new DampingModifier
                               {
                                   DampingCoefficient = 0.8f,
                               },
                           new RotationRateModifier
                               {
                                   InitialRate = 1.0f,
                                   FinalRate = 0.0f,
                               },
                       },
               });
            // Here speed, colour and rotation are VariableFloat values, so each particle gets a
            // randomised value around Value spread by Variation, instead of the fixed numbers the
            // first emitter uses.
            particleEffect.Add(
                new Emitter
                {
                    Budget = 600,
                    Term = 0.4f,
                    Name = "FirstEmitter",
                    BlendMode = BlendMode.NonPremultiplied,
                    ReleaseSpeed = new VariableFloat
                        {
                            Value = 50,
                            Variation = 25,
                        },
                    ReleaseColour = new VariableFloat3
                        {
                            Value = new Vector3(1.0f, 0.5019608f, 0.0f),
                            Variation = new Vector3(0.1f, 0.0f, 0.0f),
                        },
                    ReleaseOpacity = 1.0f,
                    ReleaseQuantity = 6,
                    ReleaseScale = 200,
                    ReleaseRotation = new VariableFloat
                        {
                            Value = 3.14f,
                            Variation = 3.14f,
                        },
                    ParticleTextureAssetName = "Particle004",
                    MinimumTriggerPeriod = 1.0f,
                    Enabled = true,
                    Modifiers = new ModifierCollection
                        {
                           new OpacityModifier
                               {
                                   // Within a Term of 0.4, particles grow from 48 to 600 while
                                   // opacity drops from 0.5 to 0, making a brief expanding flash.
                                   Initial = 0.5f,
                                   Ultimate = 0.0f,
                               },
                           new ScaleModifier
                               {
                                   InitialScale = 48.0f,
                                   UltimateScale = 600.0f,
                               },
                           new RotationRateModifier
                               {
                                   InitialRate = 1.0f,
                                   FinalRate = 0.0f,
                               },
                        },
                });
            // This emitter has the largest budget of the effect, 1000 particles, with a Term of 1.
            particleEffect.Add(
               new Emitter
               {
                   Budget = 1000,
                   Term = 1.0f,
                   Name = "FirstEmitter",
                   BlendMode = BlendMode.NonPremultiplied,
                   ReleaseSpeed = new VariableFloat
                       {
                           Value = 50,
                           Variation = 25,
                       },
                   ReleaseColour = new VariableFloat3
                       {
                           Value = new Vector3(1.0f, 0.5019608f, 0.0f),
                           Variation = new Vector3(0.3f, 0.0f, 0.0f),
                       },
                   ReleaseOpacity = 1.0f,
                   ReleaseQuantity = 4,
                   ReleaseScale = 200,
                   ReleaseRotation = new VariableFloat
                       {
                           Value = 3.14f,
                           Variation = 3.14f,
                       },
                   ParticleTextureAssetName = "Cloud004",
                   MinimumTriggerPeriod = 1.0f,
                   Enabled = true,
                   Modifiers = new ModifierCollection
                       {
                           new ScaleModifier
                               {
                                   // Scale shrinks from 48 to 32, while the interpolator raises
                                   // opacity from 0 to 0.15 at 70 percent of each particle's life
                                   // and returns it to 0 by the end.
                                   InitialScale = 48.0f,
                                   UltimateScale = 32.0f,
                               },
                           new RotationRateModifier
                               {
                                   InitialRate = 1.0f,
                                   FinalRate = 0.0f,
                               },
                           new OpacityInterpolatorModifier
                               {
                                   InitialOpacity = 0.0f,
                                   FinalOpacity = 0.0f,
                                   MiddleOpacity = 0.15f,
                                   MiddlePosition = 0.7f,
                               },
                       },
               });
            // GraphicsDeviceManager implements IGraphicsDeviceService, so the renderer reaches the
            // graphics device through it.
            particleRenderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = graphics,
               
            };
            //Cargamos el segundo efecto de humo en movimiento

            particleEffect1 = new ParticleEffect();
            // The second effect pairs a drifting smoke emitter with one set up exactly like the
            // third emitter of particleEffect. This smoke emitter is the only one here without a
            // MinimumTriggerPeriod.
            particleEffect1.Add(
               new Emitter
               {
                   Budget = 500,
                   Term = 3,
                   Name = "FirstEmitter",
                   BlendMode = BlendMode.Additive,
                   ReleaseSpeed = new VariableFloat
                       {
                           Value = 250,
                           Variation = 100,
                       },
                   ReleaseColour = new VariableFloat3
                       {
                           Value = new Vector3(0.5019608f, 0.5019608f, 0.5019608f),
                           Variation = Vector3.Zero,
                       },
                   ReleaseOpacity = 1.0f,
                   ReleaseQuantity = 1,
                   ReleaseScale = 16,
                   ReleaseRotation = new VariableFloat
                       {
                           Value = 0,
                           Variation = 3.1416f,
                       },
                   
                   ParticleTextureAssetName = "Cloud001",
                   Enabled = true,
                   Modifiers = new ModifierCollection
                       {
                           new LinearGravityModifier
                               {
                                   // A constant push of 150 along +X drifts the smoke sideways,
                                   // damping 0.95 slows it, and it grows from 64 to 256 while spin
                                   // starts at a quarter turn per unit time and decays to 0.
                                   Gravity = new Vector2(150f,0f),
                               },
                           new ScaleModifier
                               {
                                   InitialScale = 64.0f,
                                   UltimateScale = 256.0f,
                               },
                           new DampingModifier
                               {
                                   DampingCoefficient = 0.95f,
                               },
                           new RotationRateModifier
                               {
                                   InitialRate = (float)Math.PI/2,
                                   FinalRate = 0.0f,
                               },
                           new OpacityInterpolatorModifier
                               {
                                   InitialOpacity = 0.0f,
                                   FinalOpacity = 0.5f,
                                   MiddleOpacity = 0.1f,
                                   MiddlePosition = 0.0f,
                               },
                       },
               });
            // Its settings match the third emitter of particleEffect, so a change meant for both
            // must be made in both places.
            particleEffect1.Add(
               new Emitter
               {
                   Budget = 1000,
                   Term = 1.0f,
                   Name = "FirstEmitter",
                   BlendMode = BlendMode.NonPremultiplied,
                   ReleaseSpeed = new VariableFloat
                       {
                           Value = 50,
                           Variation = 25,
                       },
                   ReleaseColour = new VariableFloat3
                       {
                           Value = new Vector3(1.0f, 0.5019608f, 0.0f),
                           Variation = new Vector3(0.3f, 0.0f, 0.0f),
                       },
                   ReleaseOpacity = 1.0f,
                   ReleaseQuantity = 4,
                   ReleaseScale = 200,
                   ReleaseRotation = new VariableFloat
                       {
                           Value = 3.14f,
                           Variation = 3.14f,
                       },
                   ParticleTextureAssetName = "Cloud004",
                   MinimumTriggerPeriod = 1.0f,
                   Enabled = true,
                   Modifiers = new ModifierCollection
                       {
                           new ScaleModifier
                               {
                                   InitialScale = 48.0f,
                                   UltimateScale = 32.0f,
                               },
                           new RotationRateModifier
                               {
                                   InitialRate = 1.0f,
                                   FinalRate = 0.0f,
                               },
                           new OpacityInterpolatorModifier
                               {
                                   InitialOpacity = 0.0f,
                                   FinalOpacity = 0.0f,
                                   MiddleOpacity = 0.15f,
                                   MiddlePosition = 0.7f,
                               },
                       },
               });
            // Each effect has its own renderer, and both renderers use the same graphics manager.
            particleRenderer1 = new SpriteBatchRenderer
            {
                GraphicsDeviceService = graphics,

            };
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            //crear la barra de vida

            sky = new SkyDome(this, ref camera);
            // The sky dome is registered before base.Initialize so it is initialized with the
            // other components, and it starts hidden until Visible is set.
            Components.Add(sky);
            sky.Visible = false;

            videodeadplayer = new Microsoft.Xna.Framework.Media.VideoPlayer();
            
            //Initialize our graphics
            graphics.MinimumPixelShaderProfile = ShaderProfile.PS_2_0;
           
            // Each particle system receives the game and its ContentManager, and each has its
            // DrawOrder set before it is added to Components.
            explosionParticles = new ExplosionParticleSystem(this, Content);
            explosionSmokeParticles = new ExplosionSmokeParticleSystem(this, Content);
            projectileTrailParticles = new ProjectileTrailParticleSystem(this, Content);
            smokePlumeParticles = new SmokePlumeParticleSystem(this, Content);
            fireParticles = new FireParticleSystem(this, Content);

            // Set the draw order so the explosions and fire
            // will appear over the top of the smoke.
            smokePlumeParticles.DrawOrder = 1000;
            // Components draw in ascending DrawOrder: smoke plume 1000, explosion smoke 2000,
            // trail 3000, explosions 4000, fire 5000. Each later one is drawn over the earlier
            // ones.
            explosionSmokeParticles.DrawOrder = 2000;
            projectileTrailParticles.DrawOrder = 3000;
            explosionParticles.DrawOrder = 4000;
            fireParticles.DrawOrder = 5000;
            // These must be added before base.Initialize, because that call initializes the
            // components already in Components.
            Components.Add(explosionParticles);
            Components.Add(explosionSmokeParticles);
            Components.Add(projectileTrailParticles);
            Components.Add(smokePlumeParticles);
            Components.Add(fireParticles);
            barra1 = new Bars(this);
            // At pixel (930, 65) in the 1280 by 720 window, the bar sits on the right side near
            // the top.
            barra1.Posicion = new Vector2(930, 65);
            Components.Add(barra1);

           // this jsut turns off drawing
            barra1.Visible = false;
      
            // In XNA, base.Initialize initializes the registered components and then calls
            // LoadContent, so anything read after this line, such as weapon, must be assigned by
            // then.
            base.Initialize();

            //Set the presentation for the graphics card
            graphics.SynchronizeWithVerticalRetrace = false;
            // Set default window size to 1280x720.
            graphics.PreferredBackBufferWidth = windowWidth;
            graphics.PreferredBackBufferHeight = windowHeight;
            graphics.PreferMultiSampling = true;

            graphics.MinimumVertexShaderProfile = ShaderProfile.VS_1_1;
            graphics.MinimumPixelShaderProfile = ShaderProfile.PS_2_0;
            graphics.IsFullScreen = false;
            // ApplyChanges makes the back buffer size, multisampling, vsync and full-screen
            // settings above take effect on the existing device; without it the device keeps its
            // old settings.
            graphics.ApplyChanges();

            // Change the eye height, acceleration and velocities.
            camera.EyeHeightStanding = CAMERA_PLAYER_EYE_HEIGHT;
            camera.Acceleration = new Vector3(CAMERA_ACCELERATION_X, CAMERA_ACCELERATION_Y, CAMERA_ACCELERATION_Z);
            camera.VelocityWalking = new Vector3(CAMERA_VELOCITY_X, CAMERA_VELOCITY_Y, CAMERA_VELOCITY_Z);
            // Running velocity is derived from walking velocity, so VelocityWalking must be set
            // first. X and Z are scaled by CAMERA_RUNNING_MULTIPLIER and Y by
            // CAMERA_RUNNING_JUMP_MULTIPLIER. In the projection below, the cast to float makes
            // 1280 / 720 about 1.778 instead of the integer 1.
            camera.VelocityRunning = new Vector3(
                camera.VelocityWalking.X * CAMERA_RUNNING_MULTIPLIER,
                camera.VelocityWalking.Y * CAMERA_RUNNING_JUMP_MULTIPLIER,
                camera.VelocityWalking.Z * CAMERA_RUNNING_MULTIPLIER);

            // Perspective  por defecto
            camera.Perspective(
                CAMERA_FOVX,
                windowWidth / (float)windowHeight,
                CAMERA_ZNEAR,
                CAMERA_ZFAR);

            // The array holds one matrix per bone of the weapon model, so its length equals
            // weapon.Bones.Count, and this line throws if weapon is still null. weaponWorldMatrix
            // starts as the identity, meaning no transform.
            weaponTransforms = new Matrix[weapon.Bones.Count];
            weaponWorldMatrix = Matrix.Identity;
        }
    }
}
