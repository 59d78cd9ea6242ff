/*
 * Holds the state of the game class: loaded models, textures, fonts, sounds and video, enemy and
 * missile pools, radar and camera tuning constants, and particle systems. No logic runs here.
 * Until assigned, fields keep their defaults: null references, zero numbers and TimeSpans, and
 * false. The exceptions are the fixed-size GameObject arrays and the radar centre. The constants
 * are compile-time values, so changing one changes every use in the class.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
// Use Mercury
using ProjectMercury;
using ProjectMercury.Renderers; 
using ProjectMercury.Emitters; 
#endregion

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        Texture2D _texture2D;

        // Videos and sounds
        Video Videodead;
        VideoPlayer videodeadplayer;
        /// <summary>
        /// Each level sound is paired with a SoundEffectInstance. An instance controls one playback
        /// that can be looped, paused or stopped, while SoundEffect.Play returns no handle to stop
        /// it later. Keep each pair together when adding a level.
        /// </summary>
        SoundEffect nivel00sound;
        SoundEffectInstance nivel00soundinstance;
        SoundEffect nivel01sound;
        SoundEffectInstance nivel01soundinstance;
        SoundEffect nivel02sound;
        SoundEffectInstance nivel02soundinstance;
        SoundEffect nivel03sound;
        SoundEffectInstance nivel03soundinstance;
        SoundEffect nivel04sound;
        SoundEffectInstance nivel04soundinstance;
        SoundEffect nivel05sound;
        SoundEffectInstance nivel05soundinstance;
        SoundEffect sound1;
        SoundEffect sound2;
        SoundEffect sound3;
        SoundEffect sound4;
        /// <summary>
        /// These instances pair with sound1 to sound4 by matching number. Each one is null until
        /// created from its SoundEffect.
        /// </summary>
        SoundEffectInstance sound1instancia;
        SoundEffectInstance sound2instancia;
        SoundEffectInstance sound3instancia;
        SoundEffectInstance sound4instancia;

        /// <summary>
        /// In Mercury a Renderer draws a ParticleEffect. Two renderer and effect pairs are kept
        /// here, so each effect can be drawn with its own renderer.
        /// </summary>
        Renderer particleRenderer;
        ParticleEffect particleEffect;
        Renderer particleRenderer1;
        ParticleEffect particleEffect1;
        private TimeSpan timeremain;

        //Sonido Disparos Nave
        SoundEffectInstance sounddisparos;

        /// <summary>
        /// This counter starts at zero, like the other int fields here, including highscore1 and
        /// highlevel1.
        /// </summary>
        int controlhumo;

        // The Sky
        SkyDome sky;
        Model domeModel;
        Effect domeEffect;

        //Radar Screen Minimap
        const float RadarScreenRadius = 110f;

        //HUD
        Texture2D Enemytankimage;
         Texture2D Friendtankimage;

         //Radar For 3D Stage
        Texture2D radarfondo;
        Vector2 RadarImageCenter;
        Texture2D RadarImage;
        // Centre of the radar on the screen: the lower right corner
        Vector2 RadarCenterPos = new Vector2(1150, 590);
        private const float RadarRange = 56000f;
        /// <summary>
        /// This must equal RadarRange squared: 56000 × 56000 = 3,136,000,000 = 3.136e9. Distance
        /// checks can then compare squared lengths without a square root. If you change RadarRange,
        /// recompute this value, or the two constants will disagree.
        /// </summary>
        private const float RadarRangeSquared = 3.136e+9f;

        //ENEMY & FRIENDSHIP - ATTACK SHIPS SOUNDS
        //One shooter
        private const float missilePower = 300;
        //Two Shooters
        private const int numMissiles = 15;
        SoundEffect soundexplosionenemy;
        SoundEffect firemissile;
        SoundEffect radarspan;
        SoundEffectInstance radarspaninstance;

        /// <summary>
        /// Both missile pools are sized by numMissiles, so each holds 15 slots. Every slot is null
        /// until a GameObject is stored in it.
        /// </summary>
        GameObject[] missiles = new GameObject[numMissiles];
        GameObject[] missiles1 = new GameObject[numMissiles];

        //SONIDO DISPAROS ENEMIGOS
        SoundEffect soundfiremissile1;
        SoundEffect soundfiremissile2;
        //Two Shooters
        private const float missilePower1 = 500;
        /// <summary>
        /// This is also 15, but the arrays above are sized by numMissiles. Changing this value
        /// alone does not resize them.
        /// </summary>
        private const int numMissiles1 = 15;
        private const float shipMinVelocity1 = 8f;
        private const float shipMaxVelocity1 = 15f;

        /// <summary>
        /// Like timeremain, timetemp and timerace, this TimeSpan starts at TimeSpan.Zero.
        /// </summary>
        private TimeSpan tiempobombardeo;
        //Posicion de las explosiones por disparo enemigo
        private Vector3 posicionexplosiones;
        private Vector3 posicionexplosiones1;

        //Toda la nave
        //Lateral
        GameObject[] enemyShips = new GameObject[10];
        
        //WW2
        GameObject[] enemyShips1 = new GameObject[10];
        
        //Nave Aerea
        GameObject[] enemyShips2 = new GameObject[10];

        /// <summary>
        /// With the three arrays above, this gives four enemy ship arrays of 10 slots each, 40 in
        /// all. Each slot is null until filled.
        /// </summary>
        GameObject[] enemyShips3 = new GameObject[10];

        /// <summary>
        /// There are four house ship arrays of 15 slots each, 60 slots in total.
        /// </summary>
        GameObject[] enemyhouseShips = new GameObject[15];
        GameObject[] enemyhouseShips1 = new GameObject[15];
        GameObject[] enemyhouseShips2 = new GameObject[15];
        GameObject[] enemyhouseShips3 = new GameObject[15];

        /// <summary>
        /// The bomb ship arrays mirror the house arrays: four arrays of 15 slots, 60 in total.
        /// </summary>
        GameObject[] enemybombShips = new GameObject[15];
        GameObject[] enemybombShips1 = new GameObject[15];
        GameObject[] enemybombShips2 = new GameObject[15];
        GameObject[] enemybombShips3 = new GameObject[15];
      
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        Model Nivel00;
        Model Nivel01;
        Model Nivel02;
        Model Nivel03;
        Model Nivel04;
        Model Nivel05;

        //Logos
        SpriteFont spriteloading;
        SpriteFont fontime;
        private TimeSpan timetemp;
       
        //Help y logos
        Texture2D help1;

        SpriteFont letrajuegos;
        private int highscore1;
        private int highlevel1;
        Texture2D backgroundhelp;

        //LOGOS DE FONDO DE LOS NIVELES
        Texture2D FONDOSKY;
        Texture2D fondolevel01;
        Texture2D fondolevel02;
        Texture2D fondolevel03;
        Texture2D fondolevel04;
        Texture2D fondolevel05;

        SpriteFont Estadisticas1;
        SpriteFont Estadisticas2;
        Texture2D backgroundlobby;
        // Menu fonts and texures
        SpriteFont spritefontstart;
        SpriteFont spritefontmenu;
        Texture2D background;

        /// <summary>
        /// This is public, so code outside the class can read or set it. Its default value is
        /// PlayerIndex.One.
        /// </summary>
        public PlayerIndex usuarioconectado;

        SoundEffectInstance sonidomenuinstancia;
        SoundEffect sonidomenu;
        Texture2D help; 
        Texture2D othergames;   //Texture with the other games

        //Camara para juego en 3D dentro de la nave
        FirstPersonCamera camera;

        // Weapon model and textures
        private const float WEAPON_SCALE = 0.0008f;
        private const float WEAPON_X_OFFSET = 0.45f;
        private const float WEAPON_Y_OFFSET = -8.0f;
        private const float WEAPON_Z_OFFSET = 20f;
        Model weapon;
        /// <summary>
        /// This stays null until an array is assigned. Its length should match the bone count of
        /// the weapon model.
        /// </summary>
        Matrix[] weaponTransforms;
        Matrix weaponWorldMatrix;

        //Disparo Rolliger
        bool enableColorMap;

        //Bars
        Bars barra1;

        //Time to race
        private TimeSpan timerace;
       
        // HUD Fonts and images
        SpriteFont Puntaje;
        //Storage Device
        StorageDevice device;
        object stateobj;
  
        // constants
        const float CAMERA_FOVX = 85.0f;   // horizontal field of view angle 
        /// <summary>
        /// The near and far planes differ by a factor of 2048 / 0.01 = 204,800. Depth-buffer
        /// precision is concentrated close to the near plane, so raising ZNEAR gives more precision
        /// to distant geometry.
        /// </summary>
        const float CAMERA_ZNEAR = 0.01f;  // near depth
        const float CAMERA_ZFAR = 2048.0f; // far depth
        const float CAMERA_PLAYER_EYE_HEIGHT = 110;
        const float CAMERA_ACCELERATION_X = 800.0f;
        const float CAMERA_ACCELERATION_Y = 800.0f;
        const float CAMERA_ACCELERATION_Z = 800.0f;
        const float CAMERA_VELOCITY_X = 200.0f;
        const float CAMERA_VELOCITY_Y = 200.0f;
        const float CAMERA_VELOCITY_Z = 200.0f;
        const float CAMERA_RUNNING_MULTIPLIER = 2.0f;
        const float CAMERA_RUNNING_JUMP_MULTIPLIER = 1.5f;
        /// <summary>
        /// This padding value and the acceleration and velocity constants above are kept in one
        /// place, so tuning changes go here.
        /// </summary>
        const float CAMERA_BOUNDS_PADDING = 30.0f;

        /// <summary>
        /// These five particle systems are separate from the two Mercury effects above. Each stays
        /// null until assigned.
        /// </summary>
        ParticleSystem explosionParticles;
        ParticleSystem explosionSmokeParticles;
        ParticleSystem projectileTrailParticles;
        ParticleSystem smokePlumeParticles;
        ParticleSystem fireParticles;
    }
}
