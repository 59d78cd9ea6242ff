#define SERIES4

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using ProjectMercury.Renderers;
#endregion

namespace Anti_aircraft_Warfare
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void LoadContent()
        {
            Videodead = Content.Load<Video>("Video/Videodeadxna");

            nivel04sound = Content.Load<SoundEffect>("Audio/RD_Record001");
            nivel04soundinstance = nivel04sound.CreateInstance();

            nivel00sound = Content.Load<SoundEffect>("Audio/RD_Record002");
            nivel00soundinstance = nivel00sound.CreateInstance();


            nivel01sound = Content.Load<SoundEffect>("Audio/RD_Record003");
            nivel01soundinstance = nivel01sound.CreateInstance();



            nivel02sound = Content.Load<SoundEffect>("Audio/RD_Record004");
            nivel02soundinstance = nivel02sound.CreateInstance();

            nivel03sound = Content.Load<SoundEffect>("Audio/RD_Record005");
            nivel03soundinstance = nivel03sound.CreateInstance();

            nivel00soundinstance.Volume = 0.15f;

            nivel02soundinstance.Volume = 0.2f;



            particleRenderer.LoadContent(this.Content);
            particleEffect.LoadContent(this.Content);

            particleEffect.Initialise();

            particleRenderer1.LoadContent(this.Content);
            particleEffect1.LoadContent(this.Content);
            particleEffect1.Initialise();


            Nivel00 = Content.Load<Model>("Models/Nivel00");

            spriteBatch = new SpriteBatch(GraphicsDevice);
            spriteloading = Content.Load<SpriteFont>("Fonts/Fontmenu");

            weapon = Content.Load<Model>("Models/tank");


            fontime = Content.Load<SpriteFont>("Fonts/Letrajuegos");

            letrajuegos = Content.Load<SpriteFont>("Fonts/Letrajuegos");
            othergames = Content.Load<Texture2D>("Textures/Promociongames");
            backgroundhelp = Content.Load<Texture2D>("Textures/gamepadcontroller");
            help1 = Content.Load<Texture2D>("Textures/Help");

            Puntaje = Content.Load<SpriteFont>("Fonts/Puntaje");


            backgroundlobby = Content.Load<Texture2D>("Textures/Background");
            spritefontstart = Content.Load<SpriteFont>("Fonts/Fontmenu");
            background = Content.Load<Texture2D>("Textures/fotomenu");
            spritefontmenu = Content.Load<SpriteFont>("Fonts/Fontmenu");
            sonidomenu = Content.Load<SoundEffect>("Audio/menu_button_switch_1");
            sonidomenuinstancia = sonidomenu.CreateInstance();

            Estadisticas1 = Content.Load<SpriteFont>("Fonts/Estadisticas1");
            Estadisticas2 = Content.Load<SpriteFont>("Fonts/Estadisticas2");

            enemyShips = new GameObject[numEnemyShips];

            for (int x = 0; x < numEnemyShips; x++)
            {
                enemyShips[x] = new GameObject();
                enemyShips[x].model = Content.Load<Model>("Models/Aviones");
                enemyShips[x].scale = .1f;
                enemyShips[x].rotation = new Vector3(-(float)Math.PI / 2,0,0);

            }




            //---fin de la introduccion de los aviones---/
        

            

           





            // Enemyships



            //--- Iniciamos la generacion de enemigos (aviones) ---/



            enemyShips1 = new GameObject[numEnemyShips];

            for (int x = 0; x < numEnemyShips; x++)
            {
                enemyShips1[x] = new GameObject();
                enemyShips1[x].model = Content.Load<Model>("Models/Aviones");
                enemyShips1[x].scale = .1f;
                enemyShips1[x].rotation = new Vector3(-(float)Math.PI / 2, 0, (float)Math.PI);

            }


            enemyShips2 = new GameObject[numEnemyShips];

            for (int x = 0; x < numEnemyShips; x++)
            {
                enemyShips2[x] = new GameObject();
                enemyShips2[x].model = Content.Load<Model>("Models/Aviones");
                enemyShips2[x].scale = .1f;
                enemyShips2[x].rotation = new Vector3(-(float)Math.PI / 2, 0, (float)Math.PI/2);

            }

            enemyShips3 = new GameObject[numEnemyShips];

            for (int x = 0; x < numEnemyShips; x++)
            {
                enemyShips3[x] = new GameObject();
                enemyShips3[x].model = Content.Load<Model>("Models/Aviones");
                enemyShips3[x].scale = .1f;
                enemyShips3[x].rotation = new Vector3(-(float)Math.PI / 2, 0, -(float)Math.PI/2);

            }



            //---Generacion de Disparos ---//


            missiles = new GameObject[numMissiles];
            for (int x = 0; x < numMissiles; x++)
            {
                missiles[x] = new GameObject();
                missiles[x].model = Content.Load<Model>("Models/bullet");
              
                missiles[x].scale = 0.5f;
               
            }

            missiles1 = new GameObject[numMissiles1];
            for (int x = 0; x < numMissiles1; x++)
            {
                missiles1[x] = new GameObject();
                missiles1[x].model = Content.Load<Model>("Models/bullet");
                missiles1[x].scale = 1f;
            }

           soundfiremissile1 = Content.Load<SoundEffect>("Audio/Struct_Proc_Shot_RocketGun");

            soundfiremissile2 = Content.Load<SoundEffect>("Audio/w_m4_sf");
            sounddisparos = soundfiremissile2.CreateInstance();


            //--- fin de generacion de los disparos ---/


            //cargamos casas enemigas ---------------------/


            enemyhouseShips = new GameObject[numhouseShips];
                       
          

            for (int x = 0; x < numhouseShips; x++)
            {
                enemyhouseShips[x] = new GameObject();
                enemyhouseShips[x].model = Content.Load<Model>("Models/House");
                enemyhouseShips[x].scale = .09f;
                enemyhouseShips[x].rotation = new Vector3(0, (float)Math.PI / 2, 0);

            }


            enemyhouseShips1 = new GameObject[numhouseShips];

            for (int x = 0; x < numhouseShips; x++)
            {
                enemyhouseShips1[x] = new GameObject();
                enemyhouseShips1[x].model = Content.Load<Model>("Models/House");
                enemyhouseShips1[x].scale = .09f;
                enemyhouseShips1[x].rotation = new Vector3(0, (float)Math.PI / 2, 0);

            }


            enemyhouseShips2 = new GameObject[numhouseShips];

            for (int x = 0; x < numhouseShips; x++)
            {
                enemyhouseShips2[x] = new GameObject();
                enemyhouseShips2[x].model = Content.Load<Model>("Models/House");
                enemyhouseShips2[x].scale = .09f;
                enemyhouseShips2[x].rotation = new Vector3(0, (float)Math.PI / 2, 0);

            }


            enemyhouseShips3 = new GameObject[numhouseShips];

            for (int x = 0; x < numhouseShips; x++)
            {
                enemyhouseShips3[x] = new GameObject();
                enemyhouseShips3[x].model = Content.Load<Model>("Models/House");
                enemyhouseShips3[x].scale = .09f;
                enemyhouseShips3[x].rotation = new Vector3(0, (float)Math.PI / 2, 0);

            }


            enemybombShips = new GameObject[numbombaShips];

            for (int x = 0; x < numbombaShips; x++)
            {
                enemybombShips[x] = new GameObject();
                enemybombShips[x].model = Content.Load<Model>("Models/Bomba");
                enemybombShips[x].scale = 25f; //valor al que esta la bomba
                enemybombShips[x].rotation = new Vector3(-(float)Math.PI/2, 0, 0);

            }

            enemybombShips1 = new GameObject[numbombaShips];

            for (int x = 0; x < numbombaShips; x++)
            {
                enemybombShips1[x] = new GameObject();
                enemybombShips1[x].model = Content.Load<Model>("Models/Bomba");
                enemybombShips1[x].scale = 25f; //valor al que esta la bomba
                enemybombShips1[x].rotation = new Vector3(-(float)Math.PI/2 , 0, 0);

            }


            enemybombShips2 = new GameObject[numbombaShips];

            for (int x = 0; x < numbombaShips; x++)
            {
                enemybombShips2[x] = new GameObject();
                enemybombShips2[x].model = Content.Load<Model>("Models/Bomba");
                enemybombShips2[x].scale = 25f; //valor al que esta la bomba
                enemybombShips2[x].rotation = new Vector3(-(float)Math.PI/2, 0, 0);

            }


            enemybombShips3 = new GameObject[numbombaShips];

            for (int x = 0; x < numbombaShips; x++)
            {
                enemybombShips3[x] = new GameObject();
                enemybombShips3[x].model = Content.Load<Model>("Models/Bomba");
                enemybombShips3[x].scale = 25f; //valor al que esta la bomba
                enemybombShips3[x].rotation = new Vector3(-(float)Math.PI/2 , 0, 0);

            }

            //------- Sonidos --------//

            soundexplosionenemy = Content.Load<SoundEffect>("Audio/Struct_Explosion_Bomblab");
            firemissile = Content.Load<SoundEffect>("Audio/Struct_Proc_Shot_RocketGun");

            radarspan = Content.Load<SoundEffect>("Audio/I_main1");
            radarspaninstance = radarspan.CreateInstance();
            radarspaninstance.IsLooped = false;

            //-------- Cargamos elementos Radar ---------------------//

            Enemytankimage = Content.Load<Texture2D>("Textures/redDotSmall");
            Friendtankimage = Content.Load<Texture2D>("Textures/greenDotSmall");

            radarfondo = Content.Load<Texture2D>("Textures/blackDotLarge");

            RadarImage = Content.Load<Texture2D>("Textures/blackDotLarge");

            RadarImageCenter = new Vector2(RadarImage.Width*0.5f, RadarImage.Height* 0.5f);







        }


        protected override void UnloadContent()
        {


        }

        protected override void Update(GameTime gameTime)
        {
            ProcessKeyboard();

#if SERIES4

            if (Guide.IsVisible == false && currentGameState == GameState.LOBBY && device == null)
            {
                controlstorage = 200;
            }
            else
            {
                controlstorage = 100;
            }

#endif

            /// <summary>
            /// Control para la captura de datos del pad y del teclado en combinacion a los eventos del juego
            /// </summary>
            Updatemenuinput();


            tiempobombardeo += gameTime.ElapsedGameTime;

            float timeDelta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            particleEffect.Update(timeDelta);
            particleEffect1.Update(timeDelta);

            /// <summary>
            /// Para actualizacion de efectos
            /// </summary>
            Valoresincrementales();
            Logicgame();
            if (controlpause9 == 100 && Guide.IsVisible == false)// y que no este en pausa
            {

                UpdateEnemyShips();
                UpdateMissiles();

                if (currentGameState == GameState.LEVEL00)
                    timeremain -= gameTime.ElapsedGameTime;

            }
            base.Update(gameTime);
        
        UpdateWeapon();
        }

       
    }
}
