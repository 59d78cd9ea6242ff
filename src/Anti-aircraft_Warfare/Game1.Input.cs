/*
 * Reads the gamepads of all four player indexes and a few keyboard keys, and turns presses into
 * changes of state shared on Game1: currentGameState, the pause flags, the menu highlights
 * mAlphaValue15 to mAlphaValue33, the camera aiming mode and the four enemyShips arrays. Menus
 * work by highlight: the option whose mAlphaValue is 255 is the one A acts on, and the others sit
 * at 180. Starting a game or moving past a level rebuilds the enemy arrays and spawn boxes.
 * Leaving LEVEL_CHANGE saves through the device chosen by the asynchronous Guide storage selector.
 * Blocks run top to bottom within one call, so a state set by an early block is already seen by
 * the blocks after it.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace Anti_aircraft_Warfare
{
    
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all its work is side effects on Game1 fields.
        /// Most blocks loop over PlayerIndex.One to Four, but many test usuarioconectado rather
        /// than i, so every pass of those loops repeats the same test and only a state change or a
        /// break stops the repeat.
        /// </summary>
        void ProcessKeyboard()
{
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			// Start is ignored until lobbyarranque is at least 1000; this branch sets it to 500,
			// so a held Start cannot enter again until the value is raised.
			if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed && lobbyarranque >= 1000)
			{
				// The pad that pressed Start becomes the pad that most later blocks read.
				usuarioconectado = i;
				// SignedInGamers is indexed by pad; null means no profile is signed in on that
				// pad, which leads to the sign-in branch instead of the lobby.
				SignedInGamer player = Gamer.SignedInGamers[i];
				if (player != null)
				{
					currentGameState = GameState.LOBBY;
		
					// A selector is only requested when the Guide is closed and no connected
					// device is held, so a device that is still connected is reused.
					if (Guide.IsVisible == false && (device == null || device.IsConnected == false))
					{
						lobbyarranque = 500;
						device = null;
						// Run an asynchronous request for a storage device
						stateobj = "GetDevice for Player One";
						// The call returns at once and GetLoadingDevice runs later, so device is
						// still null here; controlstorage becomes 200, and every lobby A handler
						// needs controlstorage at 100.
						Guide.BeginShowStorageDeviceSelector(usuarioconectado, GetLoadingDevice, null);
						//Devuelto el control aquí lo primero cuando elegimos/confirmamos la opción
						controlstorage = 200;
					}

					// Set again outside the device branch so Start is locked out whether or not a
					// selector was opened.
					lobbyarranque=500;
					nivel04soundinstance.Play();
					sonidomenuinstancia.Play(); 
					controlmenuopcion1 = 100;
					controlmenuopcion = 100;
					mAlphaValue23 = 180;//se activa la opción 2 y se desactiva la opción 4 del menú de pausa
					controlpause9 = 100;//detecta para entrar en menú de pausa
					paused = false;//vacía la variable de pausa
					pausedForGuide = false;
					menupause = false;
					mAlphaValue15 = 255;//Activa la opción OPCJUEGO
					
					sonidomenuinstancia.Play();
					
					controlpause8 = 100;//permetir entrar en menú de pausa
					
				}
				else if (Guide.IsVisible == false)
				{
					// Asks for one profile without requiring an online account; nothing else
					// changes, so the player has to press Start again after signing in.
					Guide.ShowSignIn(1, false);
				}
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			// X in the lobby opens the storage selector again for the case where device is still
			// null after Start.
			if (GamePad.GetState(i).Buttons.X == ButtonState.Pressed && device == null && currentGameState == GameState.LOBBY && Guide.IsVisible == false)
			{
			usuarioconectado=i;
			device = null;
				// Run an asynchronous request for a storage device
				stateobj = "GetDevice for Player One";
				Guide.BeginShowStorageDeviceSelector(usuarioconectado, GetLoadingDevice, stateobj);

			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			//Detect exiting the game.
			if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && (currentGameState == GameState.OPCION1 || currentGameState == GameState.HIGHSCORE || currentGameState == GameState.OTHER || currentGameState == GameState.TRIAL))
			{
				currentGameState = GameState.LOBBY;
				controlmenuopcion = 100;
				mAlphaValue15 = 255;
				mAlphaValue16 = 180;
				mAlphaValue17 = 180;
				mAlphaValue18 = 180;
				mAlphaValue19 = 255;
				mAlphaValue20 = 180;
				mAlphaValue21 = 180;
				mAlphaValue32 = 180;
			// Health is restored so a later game does not start with a damaged value.
			health=100;
			
// House spawn boxes go back to their far edges at 20000; starting a new game narrows the far z
// edge of the first two boxes to 12000.
shipMinPositionhouse= new Vector3(-4070, 180, -9840);	
shipMaxPositionhouse= new Vector3(4500, 180, -20000);

shipMinPositionhouse1=new Vector3(-4070, 180, 9840); 
shipMaxPositionhouse1= new Vector3(4500, 180, 20000);		
	
shipMinPositionhouse2= new Vector3(11500, 180, -4070); 	
shipMaxPositionhouse2= new Vector3(20000, 180, 4500);
	
shipMinPositionhouse3= new Vector3(-11500, 180, -4070);	
shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);
			}
		}
			
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			//Detect exiting the game.
			if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION2)
			{
				currentGameState = GameState.LOBBY;
				controlmenuopcion = 100;
			mAlphaValue15 = 255;
				mAlphaValue16 = 180;
				mAlphaValue17 = 180;
				mAlphaValue18 = 180;
				mAlphaValue19 = 255;
				mAlphaValue20 = 180;
				mAlphaValue21 = 180;
				break;
			}
		}
			
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			// OPCION3 returns with mAlphaValue32 dimmed and mAlphaValue19 untouched, and
			// controlhelp is reset.
			if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION3)
			{
				currentGameState = GameState.LOBBY;
				controlmenuopcion = 100;
				mAlphaValue15 = 255;
				mAlphaValue16 = 180;
				mAlphaValue17 = 180;
				mAlphaValue18 = 180;
				mAlphaValue32 = 180;
				mAlphaValue20 = 180;
				mAlphaValue21 = 180;
				controlhelp = 100;
				break;
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
// A on the pad or the keyboard starts a new game only while the first lobby option is lit,
// controlmenuopcion1 is 200 and controlstorage is 100. Setting LEVEL_CHANGE makes the later passes
// fail, so the setup runs once per call.
if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.A))  && currentGameState == GameState.LOBBY && mAlphaValue15 == 255 && controlmenuopcion1 == 200 && controlstorage == 100) 
			{
				// cargavalor must reach 0 or below before A can leave LEVEL_CHANGE; it is set to
				// 800 here and to 840 from the statistics screen.
				cargavalor=800;
				mAlphaValue19 = 255;//activa sólo la opción 1 del menú
			level=1;
			Score = 0;
				currentGameState = GameState.LEVEL_CHANGE;//cambia el valor de la variable para cambiar el juego
			// Two ships in each of four arrays, so level 1 has eight aircraft in all.
			numEnemyShips = 2;
			
	camera.controleje = 200;

// One enemy spawn box per side, all between heights 2000 and 10000: z from -60000 to -75000, z
// from 90000 to 150000, x from -75000 to -140000, and x from 105000 to 150000.
shipMinPosition= new Vector3(-4070, 2000, -60000);	
shipMaxPosition= new Vector3(4500, 10000, -75000);

shipMinPosition1=new Vector3(-4070, 2000, 90000); 
shipMaxPosition1= new Vector3(4500, 10000, 150000);		
	
shipMinPosition2= new Vector3(-75000, 2000, -4070); 	
shipMaxPosition2= new Vector3(-140000, 10000, 4500);
	
shipMinPosition3= new Vector3(105000, 2000, -4070);	
shipMaxPosition3 = new Vector3(150000, 10000, 4500);
				
// Only the max corner of this first house box is set here; its min keeps whatever value it already
// had.
shipMaxPositionhouse= new Vector3(4500, 180, -12000);

shipMinPositionhouse1=new Vector3(-4070, 180, 9840); 
shipMaxPositionhouse1= new Vector3(4500, 180, 12000);		
	
shipMinPositionhouse2= new Vector3(11500, 180, -4070); 	
shipMaxPositionhouse2= new Vector3(20000, 180, 4500);
	
shipMinPositionhouse3= new Vector3(-11500, 180, -4070);	
shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);
			
// Set to 34 here and to 32 near the end of this block, so 32 is the value later code sees.
controlhouse1 = 34; 
		nivel04soundinstance.Stop();
			vidas = 3;
				// Each array gets numEnemyShips new GameObjects with the same model and scale
				// 0.10. All share the -PiOver2 turn about x and differ only in the z turn (0, Pi,
				// PiOver2, -PiOver2), which gives each group its own heading.
				enemyShips = new GameObject[numEnemyShips];
				health = 100;
				camera.Rotate(0, 0);
				
		for (int i2 = 0; i2 < numEnemyShips; i2++)
			{ 
				enemyShips[i2] = new GameObject();
				// ContentManager caches assets by name, so the repeated loads return the one model
				// already loaded.
				enemyShips[i2].model = this.Content.Load<Model>("Models\\Aviones");
				enemyShips[i2].scale = 0.10f;
				enemyShips[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, 0);
				

			}
			
			enemyShips1 = new GameObject[numEnemyShips];
			
			
			for (int i2 = 0; i2 < numEnemyShips; i2++)
			{ 
				enemyShips1[i2] = new GameObject();
				enemyShips1[i2].model = this.Content.Load<Model>("Models\\Aviones");
				enemyShips1[i2].scale = 0.10f;
				enemyShips1[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.Pi);
				

			} 
		
		enemyShips2 = new GameObject[numEnemyShips];
			
		for (int i2 = 0; i2 < numEnemyShips; i2++)
			{ 
				enemyShips2[i2] = new GameObject();
				enemyShips2[i2].model = this.Content.Load<Model>("Models\\Aviones");
				enemyShips2[i2].scale = 0.10f;
				enemyShips2[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.PiOver2);
				

			} 
			
			enemyShips3 = new GameObject[numEnemyShips];
			
			for (int i2 = 0; i2 < numEnemyShips; i2++)
			{ 
				enemyShips3[i2] = new GameObject();
				enemyShips3[i2].model = this.Content.Load<Model>("Models\\Aviones");
				enemyShips3[i2].scale = 0.10f;
				enemyShips3[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, -MathHelper.PiOver2);
				

			} 
			// At 100, the rebuild and growth blocks that need spanenemigos at 400 do not run, so
			// the first level keeps two ships per array.
			spanenemigos = 100;
			controlmusica = 200;//musica de vuelta 
			currentdificultadjuego = Dificultadjuego.Normal;
			// The 45 to 60 speed range is the level-1 baseline; later levels that meet the
			// spanenemigos check add shipMaxVelocity1 to both ends.
			shipMinVelocity = 45; 
			shipMaxVelocity = 60;
			mAlphaValue20 = 180;
			sonidomenuinstancia.Play();
			camera.Position = new Vector3(0.0f, 100.0f, 0.0f);	
			
			controlgameobject =200;
			// Both timers are set again when the level really starts, leaving LEVEL_CHANGE.
			tiempobombardeo = new TimeSpan(0, 0, 0);
			mAlphaValue21 = 180;
			controlhoused = 200;
			controlhouse1 = 32; 
			barra1.Valor = 1000;
			sonidomenuinstancia.Play();
			timeremain = new TimeSpan(0, 3, 0);
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			// The other lobby options act on A only while their own highlight is 255:
			// mAlphaValue18 opens OPCION3, mAlphaValue32 opens OTHER and mAlphaValue33 exits.
			if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue18 == 255 && controlstorage == 100)
			{
			sonidomenuinstancia.Play();
				currentGameState = GameState.OPCION3; 	
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue32 == 255 && controlstorage == 100) 
			{
			sonidomenuinstancia.Play();
				currentGameState = GameState.OTHER; 	
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue33 == 255 && controlstorage == 100)
			{
			sonidomenuinstancia.Play();
				// Exit requests shutdown of the game loop; the rest of this call still runs.
				Exit();
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			//If the option is selected, the game check if the player is taking a trial version of the game and can accesss the upgrade marketplace.
			
			if (GamePad.GetState(i).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue16 == 255 && Guide.IsTrialMode == true)
			{
				SignedInGamer player = Gamer.SignedInGamers[i];
				
				sonidomenuinstancia.Play();

				// The marketplace needs a Live profile; otherwise a one-button alert is shown,
				// guarded by IsVisible since only one Guide dialog can be open at a time.
				if (player != null && player.IsSignedInToLive)
				{
					Guide.ShowMarketplace(i);
					
				}
				else
				{
					if (!Guide.IsVisible)
					{
					    string title = "AA-Warfare";
    					string description = "You must sign In with a live profile that is allowed to purchase content";
						string[] textoescrito = new string[] { "Ok" };
						// Button 0, Ok, is the default; confirmwarning is called when the box
						// closes.
						Guide.BeginShowMessageBox(title, description, textoescrito, 0, MessageBoxIcon.Alert, confirmwarning, null);
						
					}
				}
			
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			//If the option is selected, the game check if the player is taking the full version of the game
			if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue16 == 255 && Guide.IsTrialMode == false)
			{
				currentGameState = GameState.HIGHSCORE;
				sonidomenuinstancia.Play();
			} 
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		// Here A only plays the menu sound; the move out of LEVEL_CHANGE happens in the A block
		// near the end of the method.
		if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LEVEL_CHANGE && cargavalor <= 0) 
			{
				sonidomenuinstancia.Play();
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			//Change level. Continue.
			if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.ESTADISTICAS) 
			{
				sonidomenuinstancia.Play();
				currentGameState = GameState.LEVEL_CHANGE;
				level++;
				cargavalor=840;
	camera.controleje = 200;	
	// With spanenemigos at 400 the arrays are rebuilt at the current count; the count only grows
	// when A leaves LEVEL_CHANGE, which rebuilds them again at the new size.
	if (spanenemigos == 400 ){
enemyShips = new GameObject[numEnemyShips];
				for (int i2 = 0; i2 < numEnemyShips; i2++)
				{ 
					enemyShips[i2] = new GameObject();
					enemyShips[i2].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips[i2].scale = 0.10f;
					enemyShips[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, 0);
				

				}
				
				enemyShips1 = new GameObject[numEnemyShips];
				
				for (int i2 = 0; i2 < numEnemyShips; i2++)
				{ 
					enemyShips1[i2] = new GameObject();
					enemyShips1[i2].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips1[i2].scale = 0.10f;
					enemyShips1[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.Pi);
					
				} 
				
				enemyShips2 = new GameObject[numEnemyShips];	
			
				for (int i2 = 0; i2 < numEnemyShips; i2++)
				{ 
					enemyShips2[i2] = new GameObject();
					enemyShips2[i2].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips2[i2].scale = 0.10f;
					enemyShips2[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.PiOver2);
					

				} 
			
				enemyShips3 = new GameObject[numEnemyShips];
			
				for (int i2 = 0; i2 < numEnemyShips; i2++)
				{ 
					enemyShips3[i2] = new GameObject();
					enemyShips3[i2].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips3[i2].scale = 0.10f;
					enemyShips3[i2].rotation = new Vector3(-MathHelper.PiOver2, 0, -MathHelper.PiOver2);
					

				} 	
				}
			
			}
		}

		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		// Down in the pause menu moves the highlight around a ring of four options, 22 to 23 to 27
		// to 28 and back to 22; if none is lit, 22 is lit first. The else-if chain means the first
		// lit option in that order decides the step.
		if ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0)
			&& currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.OPCIONTUTORIAL && currentGameState != GameState.OPCION2
			&& paused == true) 
		{
		
		// A step needs PRESIONABAJO at 50 and sets it to 100, so further steps wait until it is 50
		// again.
		if (mAlphaValue22 == 180 && mAlphaValue23 == 180 && mAlphaValue27 == 180 && mAlphaValue28 == 180 && PRESIONABAJO == 50)
		{ mAlphaValue22 = 255; 
		key_Down_press = false;
		PRESIONABAJO = 100;}
		else if (mAlphaValue22 == 255 && PRESIONABAJO == 50)
		{mAlphaValue23 = 255;
		mAlphaValue22 = 180;
		key_Down_press = false;
		PRESIONABAJO = 100;}
		else if (mAlphaValue23 == 255 && PRESIONABAJO == 50)
		{mAlphaValue27 = 255;
		mAlphaValue23 = 180;
		key_Down_press = false;
		PRESIONABAJO = 100;}
		else if (mAlphaValue27 == 255 && PRESIONABAJO == 50)
		{mAlphaValue28 = 255;
		mAlphaValue27 = 180;
		key_Down_press = false;
		PRESIONABAJO = 100;}
		else if (mAlphaValue28 == 255 && PRESIONABAJO == 50)
		{mAlphaValue22 = 255;
		mAlphaValue28 = 180;
		key_Down_press = false;
		PRESIONABAJO = 100;}
		// The break ends the loop on the first pass that meets the outer test, so one call makes
		// at most one step.
		break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		// Up walks the same ring backwards, 22 to 28, 28 to 27, 27 to 23 and 23 to 22, gated by
		// PRESIONARRIBA the same way; with no option lit nothing moves.
		if ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0)
			&& currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.OPCIONTUTORIAL && currentGameState != GameState.OPCION2
			&& paused == true) 
		{
		if (mAlphaValue22 == 255 && PRESIONARRIBA == 50)
		{mAlphaValue28 = 255;
		mAlphaValue22 = 180;
		key_Up_press = false;
		PRESIONARRIBA = 100;}
		else if (mAlphaValue23 == 255 && PRESIONARRIBA == 50)
		{mAlphaValue22 = 255;
		mAlphaValue23 = 180;
		key_Up_press = false;
		PRESIONARRIBA = 100;}
		else if (mAlphaValue28 == 255 && PRESIONARRIBA == 50)
		{mAlphaValue27 = 255;
		mAlphaValue28 = 180;
		key_Up_press = false;
		PRESIONARRIBA = 100;}
		else if (mAlphaValue27 == 255 && PRESIONARRIBA == 50)
		{mAlphaValue23 = 255;
		mAlphaValue27 = 180;
		key_Up_press = false;
		PRESIONARRIBA = 100;}
		break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		// Start opens the pause menu during play only while controlpause9 is 100 and controlpause8
		// is 200; setting controlpause9 to 200 closes this path on the next call.
		if (GamePad.GetState(usuarioconectado).Buttons.Start == ButtonState.Pressed && controlpause9 == 100 && controlpause8== 200 && currentGameState != GameState.OPCION1 && currentGameState != GameState.LOBBY && currentGameState != GameState.HIGHSCORE && currentGameState != GameState.OPCIONTUTORIAL
		&& currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1)
		{
			controlpause9 = 200;//menú
			paused = true;
			pausedForGuide = true;//menú
			menupause = true;//menú
			controlmusica = 100;//menú
			sonidomenuinstancia.Play();
			
			// With controlpause7 at 100, the resume block below, which needs 200, cannot fire in
			// the same call on the same press.
			controlpause7 = 100;//detecta para volver a entrar en menú de pausa
			mAlphaValue22 = 255;//menú, OPCION1
			mAlphaValue23 = 180;//menú, OPCION2 la desactivamos, porque se nos activa una vez que vamos al menú del juego a jugar el nivel00 y lo salimos
			mAlphaValue24 = 180;//menú, OPCION4 la desactivamos,ponula tenemos oculta se activa cuando salimos del menú e iramos a jugar,se coloca aquí, porque la inicializamos para acceder a ella
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		// This reads pad i, so any pad's Start can resume. controlpause8 goes back to 100, and
		// opening the menu again needs it at 200.
		if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed && controlpause7 == 200 && controlpause9 == 200 && currentGameState != GameState.OPCION1 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCIONTUTORIAL
		&& currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.LOBBY)
		{
				controlpause9 = 100;//salir del menú
				paused = false;
				pausedForGuide = false;
				menupause = false;
				controlmusica = 200;
				sonidomenuinstancia.Play();
				
				controlpause8 = 100;//permitir entrar en menú de pausa
				break;
		}
		}
		
		
		
		
		
		// A in the pause menu acts on the lit option, checked in the order 22, 23, 27, 28. Each
		// branch sets paused to false, so only the first match runs.
		if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.A)))
		{
			
			//Continue game.
			if (paused == true && controlpause9 == 200 && mAlphaValue22 == 255)
			{
				controlpause9 = 100;//salir del menú
				paused = false;
				pausedForGuide = false;
				menupause = false;
				controlmusica = 200;
				sonidomenuinstancia.Play();
				
				controlpause8 = 100;//permitir entrar en menú de pausa
			}	
			
			//Exit Game
			if (paused == true && controlpause9 == 200 && mAlphaValue23 == 255)
			{
				// Leaving to the lobby restores the same house spawn boxes as the B exit from the
				// option screens.
				currentGameState = GameState.LOBBY;
				
shipMinPositionhouse= new Vector3(-4070, 180, -9840);	
shipMaxPositionhouse= new Vector3(4500, 180, -20000);

shipMinPositionhouse1=new Vector3(-4070, 180, 9840); 
shipMaxPositionhouse1= new Vector3(4500, 180, 20000);		
	
shipMinPositionhouse2= new Vector3(11500, 180, -4070); 	
shipMaxPositionhouse2= new Vector3(20000, 180, 4500);
	
shipMinPositionhouse3= new Vector3(-11500, 180, -4070);	
shipMaxPositionhouse3 = new Vector3(-20000, 180, 4500);
						nivel04soundinstance.Play();
				controlmenuopcion1 = 100;
controlmenuopcion = 100;
mAlphaValue23 = 180;//se activa la opción 2 y se desactiva la opción 4 del menú de pausa
				controlpause9 = 100;//salir del menú
				controlmusica = 200;
				paused = false;
				pausedForGuide = false;
				menupause = false;
				mAlphaValue15 = 255;//Activa la opción OPCJUEGO
				sonidomenuinstancia.Play();
				
				controlpause8 = 100;//permetir entrar en menú de pausa

			}
			
			// Both remaining options resume play and dim all four highlights; they differ only in
			// camera.controlaxis, 200 for mAlphaValue27 and 100 for mAlphaValue28.
			if (paused == true && controlpause9 == 200 && mAlphaValue27 == 255)
			{
				controlpause9 = 100;//salir del menú
				paused = false;
				pausedForGuide = false;
				menupause = false;
				controlmusica = 200;
				sonidomenuinstancia.Play();
				
				controlpause8 = 100;//permitir entrar en menú de pausa
				camera.controlaxis = 200;
				mAlphaValue22 = 180;
			mAlphaValue23 = 180;
			mAlphaValue27 = 180;
			mAlphaValue28 = 180;
			}
			
			
			//Cannons axis control.
			if (paused == true && controlpause9 == 200 && mAlphaValue28 == 255)
			{
				controlpause9 = 100;//salir del menú
				paused = false;
				pausedForGuide = false;
				menupause = false;
				controlmusica = 200;
				sonidomenuinstancia.Play();
				
				controlpause8 = 100;//permitir entrar en menú de pausa
				camera.controlaxis = 100;
				mAlphaValue22 = 180;
			mAlphaValue23 = 180;
			mAlphaValue27 = 180;
			mAlphaValue28 = 180;
			}

		}
		
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		// The right trigger fires FireMissile1 and the left fires FireMissile, but J passes both
		// tests; because the first test breaks, J always fires FireMissile1.
		if (((Keyboard.GetState().IsKeyDown(Keys.J) ) || GamePad.GetState(i).Triggers.Right > 0.0) && 				  	  (currentGameState!= GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.OPCIONTUTORIAL && currentGameState != GameState.OPCION2 && currentGameState != GameState.OPCION3 && currentGameState != GameState.OTHER && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS ) 
		&& controlpause9 == 100 && shoot == true && currentGameState != GameState.DEAD && currentGameState != GameState.DEAD1 && currentGameState != GameState.TRIAL && paused == false)
		{ 
			FireMissile1();
			particleEffect.Trigger(new Vector2(640, 360));
			// Firing needs shoot to be true and clears it, so one shot is fired per time shoot is
			// set again.
			shoot = false;
			break;
		}
		
		if (((Keyboard.GetState().IsKeyDown(Keys.J) ) || GamePad.GetState(i).Triggers.Left > 0.0) && 				  	  (currentGameState!= GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.OPCIONTUTORIAL && currentGameState != GameState.OPCION2 && currentGameState != GameState.OPCION3 && currentGameState != GameState.OTHER && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS ) 
		&& controlpause9 == 100 && shoot == true && currentGameState != GameState.DEAD && currentGameState != GameState.DEAD1 && currentGameState != GameState.TRIAL && paused == false)
		{ 
			FireMissile();
			particleEffect.Trigger(new Vector2(640, 360));
			shoot = false;
			break;
		}
		}
		
		
		
		//Axis for horizontal and vertical shoot cannon, add 29/07/2013	
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			
		// Each of these eight loops checks one stick or d-pad direction in pad order and breaks at
		// the first pad moving that way. Movement on usuarioconectado sets 200 and movement first
		// found on another pad sets 100. Later loops override earlier ones, so the last direction
		// that moves decides.
		if (GamePad.GetState(i).ThumbSticks.Right.X < 0.0f)
		{
				if (i == usuarioconectado)
					camera.controlgamepad = 200;//apuntado manual con cámara	
				else
					camera.controlgamepad = 100;//apuntado automático con cámara
			break;
		}
		
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		if (GamePad.GetState(i).ThumbSticks.Right.X > 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		
		if (GamePad.GetState(i).ThumbSticks.Right.Y > 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		
		if (GamePad.GetState(i).ThumbSticks.Right.Y < 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		if ( GamePad.GetState(i).DPad.Up == ButtonState.Pressed || GamePad.GetState(i).ThumbSticks.Left.Y > 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{	
		
		if (GamePad.GetState(i).DPad.Down == ButtonState.Pressed || GamePad.GetState(i).ThumbSticks.Left.Y < 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			
			break;
		}
		}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		if ( GamePad.GetState(i).DPad.Right == ButtonState.Pressed || GamePad.GetState(i).ThumbSticks.Left .X > 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			
			break;
		}
		}
		
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
		
		if ( GamePad.GetState(i).DPad.Left == ButtonState.Pressed || GamePad.GetState(i).ThumbSticks.Left.X < 0.0f)
		{
			if (i == usuarioconectado)
				camera.controlgamepad = 200;//apuntado manual con cámara	
			else
				camera.controlgamepad = 100;//apuntado automático con cámara
			
			break;
		}
		}
		
		//If you are stopped, the game begins a new level
		if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.A)) && currentGameState == GameState.LEVEL_CHANGE && cargavalor <=0) 
			{
				currentGameState = GameState.LEVEL00;
			camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
			tiempobombardeo = new TimeSpan(0, 0, 0);
			timeremain = new TimeSpan(0, 3, 0);
			
			if (device != null && device.IsConnected)
			{
		SaveGameData(device);
			}
		controlgameobject = 200;
		camera.Rotate(0, 0);
			// When spanenemigos is 400, both ends of the speed range rise by shipMaxVelocity1 and
			// each array gains two ships. For example, 45 to 60 with 2 ships becomes 45 plus v to
			// 60 plus v with 4 ships, then all four arrays are rebuilt at that size.
			if (spanenemigos == 400 ){
			shipMinVelocity+=shipMaxVelocity1;
			shipMaxVelocity+=shipMaxVelocity1;
			numEnemyShips+=2;
enemyShips = new GameObject[numEnemyShips];
				for (int i = 0; i < numEnemyShips; i++)
				{ 
					enemyShips[i] = new GameObject();
					enemyShips[i].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips[i].scale = 0.10f;
					enemyShips[i].rotation = new Vector3(-MathHelper.PiOver2, 0, 0);
				

				}
				
				enemyShips1 = new GameObject[numEnemyShips];
				
				for (int i = 0; i < numEnemyShips; i++)
				{ 
					enemyShips1[i] = new GameObject();
					enemyShips1[i].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips1[i].scale = 0.10f;
					enemyShips1[i].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.Pi);
					
				} 
				
				enemyShips2 = new GameObject[numEnemyShips];	
			
				for (int i = 0; i < numEnemyShips; i++)
				{ 
					enemyShips2[i] = new GameObject();
					enemyShips2[i].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips2[i].scale = 0.10f;
					enemyShips2[i].rotation = new Vector3(-MathHelper.PiOver2, 0, MathHelper.PiOver2);
					

				} 
			
				enemyShips3 = new GameObject[numEnemyShips];
			
				for (int i = 0; i < numEnemyShips; i++)
				{ 
					enemyShips3[i] = new GameObject();
					enemyShips3[i].model = this.Content.Load<Model>("Models\\Aviones");
					enemyShips3[i].scale = 0.10f;
					enemyShips3[i].rotation = new Vector3(-MathHelper.PiOver2, 0, -MathHelper.PiOver2);
					

				} 	
				}
			}
		
		for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
		{
			
			//If you are in game of the trial version, he can access to the marketplace pressing the button X. The game displays a white background with the message of advertising.
			if (GamePad.GetState(i).Buttons.X == ButtonState.Pressed)
			{
				// X during TRIAL in trial mode opens the marketplace for that pad's profile, with
				// the same sign-in alert as the lobby option.
				if (currentGameState == GameState.TRIAL && Guide.IsTrialMode == true)
				{
				SignedInGamer player = Gamer.SignedInGamers[i];
				if (player != null && player.IsSignedInToLive)
				{
					Guide.ShowMarketplace(i);
				}
				else
				{
					if (!Guide.IsVisible)
					{
					    string title = "AA-Warfare";
    					string description = "You must sign In with a live profile that is allowed to purchase content";
						string[] textoescrito = new string[] { "Ok" };
						Guide.BeginShowMessageBox(title, description, textoescrito, 0, MessageBoxIcon.Alert, confirmwarning, null);
					}
				} 
				} 
			}

			// Checked on every pass whether or not a button is pressed: once IsTrialMode is false,
			// the TRIAL screen gives way to ESTADISTICAS.
			if (currentGameState == GameState.TRIAL && !Guide.IsTrialMode)
			{
				currentGameState = GameState.ESTADISTICAS;
			}
		}
		}
		
    }
}
