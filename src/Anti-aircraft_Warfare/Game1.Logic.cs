/*
 * Runs the game's menu navigation, save-data storage and main level rules on each frame. A menu
 * item is highlighted by setting its alpha field to 255 and dimmed by setting it to 180. Repeated
 * presses of a held direction are slowed by the PRESIONABAJO and PRESIONARRIBA counters, which
 * Updatemenuinput lowers toward 50. Saving and loading start with a storage device selector whose
 * callback writes or reads two Int32 values, the high score and then its level, in GameData.sav.
 * Valoresincrementales advances shared frame counters that Logicgame reads, and Logicgame moves
 * between level, statistics, trial and death states while cycling spanenemigos through 100 to 400.
 */
#region Using Statements

using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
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
        /// <summary>
        /// Update menu input control
        /// </summary>
        void Updatemenuinput()
        {
           

            // The down-press counter drops by 3 per call until it settles at exactly 50, and down
            // input is accepted only at 50. From 100 it goes 97, 94 … 52, then 49, and the else
            // branch lifts 49 to 50. That takes 18 calls in total, which is the repeat delay after
            // each move.
            if (PRESIONABAJO >= 51)
                
            PRESIONABAJO = PRESIONABAJO - 3;
            
            else
            

                if (PRESIONABAJO <= 50)
                
                PRESIONABAJO = 50;
                
                
               
                // This is a separate statement and not part of the else above, so both counters
                // decay on every call. The up counter follows the same 100-to-50 path.
                if (PRESIONARRIBA >= 51)
                
                PRESIONARRIBA = PRESIONARRIBA - 3;  
                 
                else
                    if (PRESIONARRIBA <= 50)
                    
                    PRESIONARRIBA = 50;

          
            // Only the usuarioconectado gamepad and the keyboard are read on every pass. The body
            // acts only when i equals that index and then breaks, so each call makes at most one
            // move.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The stick counts as pressed for any negative Y, so even a slight tilt moves the
                // selection once the counter has reached 50.
                if (currentGameState == GameState.LOBBY && PRESIONABAJO == 50)
                if (GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0 || Keyboard.GetState().IsKeyDown(Keys.Down))
                {
                    if (i == usuarioconectado)
                    {
                        // When every lobby item is dimmed, the first down press lights item 15.
                        // This happens only if a storage device is set and connected; otherwise
                        // the press changes nothing.
                        if (mAlphaValue15 == 180 && mAlphaValue16 == 180 && mAlphaValue17 == 180 && mAlphaValue18 == 180 && mAlphaValue32 == 180 && mAlphaValue33 == 180 && device != null && device.IsConnected == true)
                        {
                            mAlphaValue15 = 255;
                          
                            // Setting the counter to 100 locks out further down moves until the
                            // decay above brings it back to 50.
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue15 == 255)
                            {
                                // The down order through the lobby is 15, 16, 18, 32, 33, and then
                                // back to 15.
                                mAlphaValue16 = 255;
                                mAlphaValue15 = 180;
                                    
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue16 == 255)
                                {        
                                    // Item 16 moves straight to 18, so down never lands on item
                                    // 17.
                                    mAlphaValue18 = 255;
                                    mAlphaValue16 = 180;
                                    
                                    PRESIONABAJO = 100;
                                
                                }
                                else
                                    if (mAlphaValue17 == 255)
                                    {
                                    // If item 17 is lit by some other path, down passes the
                                    // highlight to 18.
                                    mAlphaValue18 = 255;
                                    mAlphaValue17 = 180;
                                    
                                    PRESIONABAJO = 100;
                                    }
                                    else
                                        if (mAlphaValue18 == 255)
                                        {
                                            mAlphaValue32 = 255;
                                            mAlphaValue18 = 180;
                                            
                                            PRESIONABAJO = 100;
                                        }
                                        else
                                            if (mAlphaValue32 == 255)
                                            {
                                                mAlphaValue33 = 255;
                                                mAlphaValue32 = 180;
                                                
                                                PRESIONABAJO = 100;
                                            }
                                                else
                                            if (mAlphaValue33 == 255)
                                            {
                                                mAlphaValue15 = 255;
                                                mAlphaValue33 = 180;
                                                
                                                PRESIONABAJO = 100;
                                            }

                        // The break stops the remaining PlayerIndex passes once the connected
                        // player has been handled.
                        break;

                    }
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if (currentGameState == GameState.LOBBY && PRESIONARRIBA == 50)
                if (GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0 || Keyboard.GetState().IsKeyDown(Keys.Up))
                {
                    if (i == usuarioconectado)
                    {
                        // The up order is the reverse ring 33, 32, 18, 16, 15 and back to 33. No
                        // branch handles item 17, and when every item is dimmed an up press does
                        // nothing.
                        if (mAlphaValue33 == 255)
                        {
                            mAlphaValue32 = 255;
                            mAlphaValue33 = 180;
                           
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue32 == 255)
                            {
                                mAlphaValue18 = 255;
                                mAlphaValue32 = 180;
                                
                                PRESIONARRIBA = 100;
                            }
                            else
                                if (mAlphaValue18 == 255)
                                {
                                    mAlphaValue16 = 255;
                                    mAlphaValue18 = 180;
                                    
                                    PRESIONARRIBA = 100;
                                }
                                else
                                    if (mAlphaValue16 == 255)
                                    {
                                mAlphaValue15 = 255;
                                mAlphaValue16 = 180;
                                    
                                PRESIONARRIBA = 100;
                                }
                                    else
                                        if (mAlphaValue15 == 255)
                                        {
                                            // Up from the first item wraps to the last item, 33.
                                            mAlphaValue33 = 255;
                                            mAlphaValue15 = 180;
                                            
                                            PRESIONARRIBA = 100;
                                        }


                        break;
                    }
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if (currentGameState == GameState.OPCION1 && PRESIONABAJO == 50)
                if (GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0 || Keyboard.GetState().IsKeyDown(Keys.Down))
                {
                    if (i == usuarioconectado)
                    {
                        // The OPCION1 menu is a three-item ring 19, 20, 21 and back to 19. The
                        // first press lights 19 without needing a storage device.
                        if (mAlphaValue19 == 180 && mAlphaValue20 == 180 && mAlphaValue21 == 180)
                        {
                            mAlphaValue19 = 255;
                            // Every successful move clears key_Down_press together with resetting
                            // the counter.
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue19 == 255)
                            {
                                mAlphaValue20 = 255;
                                mAlphaValue19 = 180;
                                key_Down_press = false;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue20 == 255)
                                {
                                    mAlphaValue21 = 255;
                                    mAlphaValue20 = 180;
                                    key_Down_press = false;
                                    PRESIONABAJO = 100;
                                }
                                else
                                    if (mAlphaValue21 == 255)
                                    {
                                        mAlphaValue19 = 255;
                                        mAlphaValue21 = 180;
                                        key_Down_press = false;
                                        PRESIONABAJO = 100;
                                    }

                        break;

                    }
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if (currentGameState == GameState.OPCION1 && PRESIONARRIBA == 50)
                if (GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0 || Keyboard.GetState().IsKeyDown(Keys.Up))
                {
                    if (i == usuarioconectado)
                    {
                        // The up order in OPCION1 is 19 to 21, 21 to 20, and 20 to 19.
                        if (mAlphaValue19 == 255)
                        {
                            mAlphaValue21 = 255;
                            mAlphaValue19 = 180;
                            key_Up_press = false;
                    
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue20 ==255)
                            {
                                mAlphaValue19 = 255;
                                mAlphaValue20 = 180;
                                key_Up_press = false;
                            
                                PRESIONARRIBA = 100;
                            }
                            else
                                if (mAlphaValue21 == 255)
                                {
                                    mAlphaValue20 = 255;
                                    mAlphaValue21 = 180;
                                    key_Up_press = false;
                                    
                                    PRESIONARRIBA = 100;
                                }

                        break;
                    }
                }
            }

          
        }


        /// <summary>
        /// Methods to store game data
        /// </summary>

        public void GuardaJuego()
        {
            // The selector is opened only while no Guide screen is showing, so a call during
            // another Guide dialog is ignored.
            if (Guide.IsVisible == false)
            {
                // Clearing device means a stale device is not reused. It also makes
                // Valoresincrementales report controlstorage 200 in the lobby until the callback
                // assigns a new device.
                device = null;
                stateobj = "GetDevice for Player One";
                // GetDevice runs when the selector closes. It does not read the stateobj passed
                // here.
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, new AsyncCallback(GetDevice), stateobj);
            }
        }

        public void AbreJuego()
        {
            if (Guide.IsVisible == false)
            {
                device = null;
                // This mirrors GuardaJuego, but its callback loads the saved data instead of
                // writing it.
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, new AsyncCallback(GetLoadingDevice), null);
            }
        }

        void GetDevice(IAsyncResult result)
        {
            // The result is stored in the shared device field, and saving happens only when a
            // connected device came back.
            device = Guide.EndShowStorageDeviceSelector(result);
            if (device != null && device.IsConnected)
            {
                SaveGameData(device);
            }
        }

        void GetLoadingDevice(IAsyncResult result)
        {
            // A null or disconnected device skips the load and leaves the current high score
            // values in place.
            device = Guide.EndShowStorageDeviceSelector(result);
            if (device != null && device.IsConnected)
            {
                GetSavedData(device);
            }
        }

        void GetSavedData(StorageDevice device)
        {
            try
            {

                // The container name and file name must match SaveGameData so that both methods
                // use the same file.
                using (StorageContainer container = device.OpenContainer("AA-Warfare"))
                {
                    string filename = Path.Combine(container.Path, "GameData.sav");
                    // When no save file exists yet, the method returns and keeps highscore1 and
                    // highlevel1 as they are.
                    if (!File.Exists(filename))
                        return;
                    using (FileStream filestream = new FileStream(filename, FileMode.Open))
                    {
                        using (BinaryReader reader = new BinaryReader(filestream))
                        {
                            // The fields are read in the order SaveGameData writes them, score
                            // then level, as raw 32-bit integers.
                            highscore1 = reader.ReadInt32();
                            highlevel1 = reader.ReadInt32();
                        }
                    }
                }
            }

            catch
            {
                // Any failure while opening or reading shows an alert. The game state is reset
                // only when the Guide is free to show that alert.
                if (!Guide.IsVisible)
                {
                    Guide.BeginShowMessageBox(
                        "AA-Warfare",
                        "An error was encountered while reading from the Storage device."
                            + " Your data will not be loaded or saved."
                            + " You will now be returned to the Start menu",
                        new string[] { "Ok" },
                        0,
                        MessageBoxIcon.Alert, confirmwarning, null);

                    // The game returns to the START state with lobby item 15 highlighted and items
                    // 16 to 18 dimmed.
                    currentGameState = GameState.START;
                    lobbyarranque = 1000;
                    mAlphaValue15 = 255;
                    mAlphaValue16 = 180;
                    mAlphaValue17 = 180;
                    mAlphaValue18 = 180;
                }
            }
        }

        void SaveGameData(StorageDevice device)
        {
            try
            {
                using (StorageContainer container = device.OpenContainer("AA-Warfare"))
                {
                    string filename = Path.Combine(container.Path, "GameData.sav");
                    // FileMode.Create replaces any existing save, so each save holds only the
                    // latest two values.
                    using (FileStream filestream = new FileStream(filename, FileMode.Create))
                    {
                        using (BinaryWriter writer = new BinaryWriter(filestream))
                        {
                            // Write data here
                            writer.Write(highscore1);
                            writer.Write(highlevel1);
                        }
                    }
                }
            }
            catch
            {
                // A write failure only shows an alert and leaves the game state unchanged.
                if (!Guide.IsVisible)
                    Guide.BeginShowMessageBox("AA-Warfare", "An error was encountered while writing to the Storage device. Your data will not be saved.",
                        new string[] { "Ok" }, 0, MessageBoxIcon.Alert, confirmwarning, null);
            }
        }

        void confirmwarning(IAsyncResult result)
        {
            // Ending the message box completes the asynchronous call. The chosen button is not
            // used.
            Guide.EndShowMessageBox(result);
        }

/// <summary>
/// Metodo para dar los valores incrementales
/// </summary>

void Valoresincrementales()
        {
            // controlstorage is 200 only in the lobby while no Guide screen is open and no device
            // has been chosen yet; otherwise it is 100.
            if (Guide.IsVisible == true || currentGameState != GameState.LOBBY || device != null)
                controlstorage = 100;
            else
                controlstorage = 200;

            
            
          

           
            // This counter ramps by 3 per call in OPCION1 and is capped at 200. Starting from 0,
            // it passes 200 at call 67 and is clamped back to 200.
            if (currentGameState == GameState.OPCION1)
                controlmenuopcion += 3;

            if (controlmenuopcion >= 200)
                controlmenuopcion = 200;

          
            // The lobby has its own ramp counter with the same step of 3 and the same cap of 200.
            if (currentGameState == GameState.LOBBY)
            {
                controlmenuopcion1 += 3;
            }

            if (controlmenuopcion1 >= 200)
                controlmenuopcion1 = 200;

            // The explosion timers count down by one per call and stop at 0. Logicgame emits
            // explosion particles while a timer is 10 or more.
            controlexplosion--;
	        if (controlexplosion <= 0)
                controlexplosion = 0;

            controlexplosion1--;
            if (controlexplosion1 <= 0)
                controlexplosion1 = 0;


            // controlhumo has no lower bound. Logicgame triggers smoke only while this value is 0
            // or above.
            controlhumo--;

            if (currentGameState == GameState.LEVEL_CHANGE)
            {

               // The check comes before the decrement, so cargavalor stops at -1: a value of 0
               // passes the check and becomes -1.
               if (cargavalor >= 0)
                {
                    cargavalor--;

                   
                }

            }

                      
        }
             

        /// <summary>
        /// Update out gun position and orientation.
        /// Call this function once per frame before drawing the gun.
        /// </summary>
        void UpdateWeapon()
        {
            // The bone transforms are copied into weaponTransforms first. The world matrix then
            // places the weapon relative to the camera using the fixed offsets and scale.
            weapon.CopyAbsoluteBoneTransformsTo(weaponTransforms);
            weaponWorldMatrix = camera.WeaponWorldMatrix(WEAPON_X_OFFSET, WEAPON_Y_OFFSET, WEAPON_Z_OFFSET, WEAPON_SCALE);


        }

        /// <summary>
        /// Logic game methods 
        /// </summary>

        void Logicgame()
        {
            
            
            
            // Both pause counters rise by 3 per call and are held at 200.
            controlpause7 += 3;
            if (controlpause7 >= 200)
                controlpause7 = 200;

           
            controlpause8 += 3;
            if (controlpause8 >= 200)
                controlpause8 = 200;

            // A particle is added at each explosion position on every call while its timer is
            // still 10 or more.
            if (controlexplosion >= 10)
                explosionParticles.AddParticle(posicionexplosiones, Vector3.Zero);

            if (controlexplosion1 >= 10)
                explosionParticles.AddParticle(posicionexplosiones1, Vector3.Zero);



            //house1
            if (tiempobombardeo.Seconds == 2 && currentGameState == GameState.LEVEL00)
            {
                // TimeSpan.Seconds is the seconds component, so this runs on every call during any
                // second whose component is 2, such as 0:02 or 1:02. It moves the four house spawn
                // ranges down to Y -20000.
                shipMinPositionhouse = new Vector3(-10000, -20000, -9840);
                shipMaxPositionhouse = new Vector3(10000, -20000, -20000);

                shipMinPositionhouse1 = new Vector3(-10000, -20000, 9840);
                shipMaxPositionhouse1 = new Vector3(10000, -20000, 20000);

                shipMinPositionhouse2 = new Vector3(11500, -20000, -10000);
                shipMaxPositionhouse2 = new Vector3(20000, -20000, 10000);

                shipMinPositionhouse3 = new Vector3(-11500, -20000, -10000);
                shipMaxPositionhouse3 = new Vector3(-20000, -20000, 10000);
            }




            


            // An empty bar outside trial mode ends the stage and moves to the statistics state.
            // The bar is refilled to 1000 and the timer is reset to three minutes.
            if (barra1.Valor <= 0 && Guide.IsTrialMode == false)
            {

                currentGameState = GameState.ESTADISTICAS;
                sky.Visible = false;
                barra1.Visible = false;
                barra1.Valor = 1000;
                timeremain = new TimeSpan(0, 3, 0);
                // spanenemigos cycles 100, 200, 300, 400 and then back to 100, and it selects the
                // level music below.
                if (spanenemigos == 400)
                    spanenemigos = 100;
                else
                    spanenemigos = spanenemigos + 100;

                // Difficulty rises only on the step that lands on 400. For example, 300 becomes
                // 400, which adds two enemy ships and one life, restores health to 100, and raises
                // both ship speeds by 10.
                if (spanenemigos == 400)
                {
                    numEnemyShips = numEnemyShips + 2;
                    vidas = vidas + 1;
                    health = 100;
                    shipMinVelocity = shipMinVelocity + 10;
                    shipMaxVelocity = shipMaxVelocity + 10;

                }


            }


            // In trial mode the stage cycle advances the same way, but the game enters TRIAL and
            // no difficulty increase is applied.
            if (barra1.Valor <= 0 && Guide.IsTrialMode == true)
            {

                currentGameState = GameState.TRIAL;
                sky.Visible = false;
                barra1.Visible = false;
                barra1.Valor = 1000;
                timeremain = new TimeSpan(0, 3, 0);
                if (spanenemigos == 400)
                    spanenemigos = 100;
                else
                    spanenemigos = spanenemigos + 100;
            }

            // Smoke is triggered at the screen point 640, 360 on each call while controlhuma is 0
            // or above.
            if (controlhumo >= 0)
                particleEffect1.Trigger(new Vector2(640, 360));

            // The order of these checks matters. Moving to DEAD1 and restoring health here means
            // the later LEVEL00 death checks cannot fire in the same call.
            if (health <= 0 && vidas >= 2 && currentGameState == GameState.LEVEL00)
            {
                currentGameState = GameState.DEAD1;
                videodeadplayer.Play(Videodead);
                health = 100;
                camera.controleje = 200;
                // This path sets controlhouse1 to 34, while the final-death paths set it to 32.
                controlhouse1 = 34;


                vidas = vidas - 1;

                
            }

            // With one life or fewer left, the game moves to DEAD instead of DEAD1 and does not
            // take a life.
            if (health <= 0 && vidas <= 1 && currentGameState == GameState.LEVEL00)
            {
                currentGameState = GameState.DEAD;
                videodeadplayer.Play(Videodead);

                
                controlhouse1 = 32;  
                camera.controleje = 200;
                health = 100;

                // The house spawn ranges are restored to Y 180, which undoes the lowering done at
                // the two-second mark.
                shipMinPositionhouse = new Vector3(-4070, 180, -9840);
                shipMaxPositionhouse = new Vector3(4500, 180, -20000);

                shipMinPositionhouse1 = new Vector3(-4070, 180, 9840);
                shipMaxPositionhouse1 = new Vector3(4500, 180, 20000);

                shipMinPositionhouse2 = new Vector3(11500, 180, -4070);
                shipMaxPositionhouse2 = new Vector3(20000, 180, 4500);

                shipMinPositionhouse3 = new Vector3(-11500, 180, -4070);
                shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);


            }



            // Losing every house also ends the game in DEAD. Unlike the other death paths, this
            // one leaves health and the timer unchanged.
            if (controlhouse1 <= 0 && currentGameState == GameState.LEVEL00)
            {
                currentGameState = GameState.DEAD;
                videodeadplayer.Play(Videodead);
                controlhouse1 = 32;
                camera.controleje = 200;
                shipMinPositionhouse = new Vector3(-4070, 180, -9840);
                shipMaxPositionhouse = new Vector3(4500, 180, -20000);

                shipMinPositionhouse1 = new Vector3(-4070, 180, 9840);
                shipMaxPositionhouse1 = new Vector3(4500, 180, 20000);

                shipMinPositionhouse2 = new Vector3(11500, 180, -4070);
                shipMaxPositionhouse2 = new Vector3(20000, 180, 4500);

                shipMinPositionhouse3 = new Vector3(-11500, 180, -4070);
                shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);

            }

            //primeros highscore
            if (Score >= highscore1)
            {
                // Because the test uses >=, a tie also updates highlevel1 to the current level.
                // The new record stays in memory until GuardaJuego saves it.
                highscore1 = Score;
                highlevel1 = level;

            }

            // camera.controleje falls by one on every call with no floor, and each death path sets
            // it back to 200.
            camera.controleje--;
            

            // Each stage of the cycle has its own track, and tracks 300 and 400 also require
            // controlpause9 to be 100. When no case matches, for example outside LEVEL00 or while
            // paused, all four tracks are stopped.
            if (currentGameState == GameState.LEVEL00 && spanenemigos == 100 && paused == false)
                nivel00soundinstance.Play();
            else
                if (currentGameState == GameState.LEVEL00 && spanenemigos == 200 && paused == false)
                    nivel01soundinstance.Play();
                else
                    if (currentGameState == GameState.LEVEL00 && spanenemigos == 300 && controlpause9 == 100 && paused == false)
                        nivel02soundinstance.Play();
                    else
                        if (currentGameState == GameState.LEVEL00 && spanenemigos == 400 && controlpause9 == 100 && paused == false)
                            nivel03soundinstance.Play();
                        else
                        {
                            nivel00soundinstance.Stop();
                            nivel01soundinstance.Stop();
                            nivel02soundinstance.Stop();
                            nivel03soundinstance.Stop();                           
                        }

            // Minutes and Seconds are TimeSpan components, so this fires when the remaining time
            // reaches zero or goes below it.
            if (timeremain.Minutes <= 0 && timeremain.Seconds <= 0 && currentGameState == GameState.LEVEL00)
            {
                currentGameState = GameState.DEAD;
                videodeadplayer.Play(Videodead);
                controlhouse1 = 32;
                camera.controleje = 200;

                health = 100;

                shipMinPositionhouse = new Vector3(-4070, 180, -9840);
                shipMaxPositionhouse = new Vector3(4500, 180, -20000);

                shipMinPositionhouse1 = new Vector3(-4070, 180, 9840);
                shipMaxPositionhouse1 = new Vector3(4500, 180, 20000);

                shipMinPositionhouse2 = new Vector3(11500, 180, -4070);
                shipMaxPositionhouse2 = new Vector3(20000, 180, 4500);

                shipMinPositionhouse3 = new Vector3(-11500, 180, -4070);
                shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);
                // This is the only death path that also resets the timer to three minutes.
                timeremain = new TimeSpan(0, 3, 0);
            }

        }
    }
}
