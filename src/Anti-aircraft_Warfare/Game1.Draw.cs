#region Using Statements
// Normal .NET libraries
using System;

// XNA Graphics and Input specific libraries
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Anti_aircraft_Warfare
{
    #region Using
    using System.Linq;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Storage;
    #endregion
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        #region Drawing
        /// <summary>
        /// Renders one frame for whichever screen currentGameState selects. It first sets up the
        /// sky and barra1 components and lets base.Draw render the drawable components. It then
        /// runs a series of independent state checks, most of which clear the device and draw their
        /// own sprite batches. Menu rows are shown red when their mAlphaValue field is 255 and gold
        /// when it is 180. The LEVEL00 pass draws the 3D scene, enemies, radar, HUD, missiles and
        /// particles. A pause overlay, particle camera updates and the end-of-video handling for
        /// DEAD and DEAD1 follow, and that last step changes state and health from inside Draw.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // These component properties are assigned on every frame before base.Draw, which is
            // where XNA renders drawable game components in ascending DrawOrder. With these
            // values, sky (DrawOrder 1) is drawn before barra1 (DrawOrder 2).
            sky.Visible = true;
            sky.Theta = 5049.5f;
            sky.DrawOrder = 1;
            barra1.Visible = true;
            barra1.DrawOrder = 2;
            // Clearing before base.Draw gives the components a fresh black frame. Most branches
            // below clear again, which throws away whatever the components drew. The LEVEL00 and
            // LEVEL_CHANGE branches do not clear, so component output stays under LEVEL00 and is
            // drawn over by the full-screen background in LEVEL_CHANGE.
            GraphicsDevice.Clear(Color.Black);
            base.Draw(gameTime);
             // The state checks are separate if statements, not an else-if chain. If a later
             // branch changes currentGameState, as DEAD and DEAD1 do, the new state's branch has
             // already been passed, so it is first drawn on the next frame.
             if (currentGameState == GameState.START)
            {
                // controlstorage picks what this screen shows: 100 draws the lobby background with
                // the start prompt, and 200 draws the storage-device notice. Any other value
                // leaves the frame as base.Draw left it.
                if (controlstorage == 100)
                {
                    GraphicsDevice.Clear(Color.Black);
                    // The background and the text use separate Begin/End pairs, so the background
                    // is flushed before the text is submitted. Inside one FrontToBack batch,
                    // sprites that share layer depth 0 have no guaranteed order, so the text could
                    // otherwise end up under the picture.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                    // The rectangle spans the whole window, so the texture is stretched to
                    // windowWidth by windowHeight whatever its own size.
                    spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                    string message = "Press Start to begin...";
                    // Text positions are fixed pixel offsets from the window centre. At 1280x720,
                    // this string starts at (640 - 200, 360) = (440, 360).
                    spriteBatch.DrawString(spritefontstart, message, new Vector2(windowWidth / 2 - 200, windowHeight / 2), Color.Blue);
                    spriteBatch.End();
                }
                if (controlstorage == 200)
                {
                    GraphicsDevice.Clear(Color.Black);
                    // The storage notice has no background texture, so one Deferred batch draws
                    // its three lines in submission order.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                    string message3 = "A valid storage device is ";
                    spriteBatch.DrawString(Puntaje, message3, new Vector2(windowWidth / 2 - 280, windowHeight / 2 - 100), Color.LightBlue);
                    string message4 = "required to play this game: ";
                    spriteBatch.DrawString(Puntaje, message4, new Vector2(windowWidth / 2 - 300, windowHeight / 2 - 50), Color.LightBlue);
                    string message2 = "Press X to continue: ";
                    spriteBatch.DrawString(Puntaje, message2, new Vector2(windowWidth / 2 - 200, windowHeight / 2), Color.LightBlue);

                    spriteBatch.End();
                }
             }
             // The lobby repeats the same storage notice when controlstorage is 200. When
             // controlstorage is 100, it draws the main menu over backgroundlobby. The two checks
             // compare for equality, so at most one of them draws.
             if (currentGameState == GameState.LOBBY)
             {
                 if (controlstorage == 200)
                 {
                     GraphicsDevice.Clear(Color.Black);
                     spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                     string message3 = "A valid storage device is ";
                     spriteBatch.DrawString(Puntaje, message3, new Vector2(windowWidth / 2 - 280, windowHeight / 2 - 100), Color.LightBlue);
                     string message4 = "required to play this game: ";
                     spriteBatch.DrawString(Puntaje, message4, new Vector2(windowWidth / 2 - 300, windowHeight / 2 - 50), Color.LightBlue);
                     string message2 = "Press X to continue: ";
                     spriteBatch.DrawString(Puntaje, message2, new Vector2(windowWidth / 2 - 200, windowHeight / 2), Color.LightBlue);

                     spriteBatch.End();
                 }
                 if (controlstorage == 100)
                 {
                     GraphicsDevice.Clear(Color.Black);
                     spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                     spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                     spriteBatch.End();
                     spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                     // Each menu row is drawn only when its mAlphaValue field is exactly 255 (red)
                     // or 180 (gold); any other value hides that row. Rows are 50 pixels apart,
                     // from centre -100 down to centre +100, all starting 150 pixels left of
                     // centre.
                     if (mAlphaValue15 == 255)
                     {
                         string message = "NEW GAME";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 100), Color.Red);
                     }
                     if (mAlphaValue15 == 180)
                     {
                         string message = "NEW GAME";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 100), Color.Gold);
                     }
                     // The second row depends on Guide.IsTrialMode. The full game shows HIGH SCORE
                     // and a trial shows BUY NOW in the same place, and mAlphaValue16 drives both.
                     if (mAlphaValue16 == 255 && Guide.IsTrialMode == false)
                     {
                         string message = "HIGH SCORE";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50), Color.Red);
                     }
                     if (mAlphaValue16 == 180 && Guide.IsTrialMode == false)
                     {
                         string message = "HIGH SCORE";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50), Color.Gold);
                     }
                     if (mAlphaValue16 == 255 && Guide.IsTrialMode == true)
                     {
                         string message = "BUY NOW";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50), Color.Red);
                     }
                     if (mAlphaValue16 == 180 && Guide.IsTrialMode == true)
                     {
                         string message = "BUY NOW";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50), Color.Gold);
                     }

                     if (mAlphaValue18 == 255)
                     {
                         string message = "HOW TO PLAY";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2), Color.Red);
                     }
                     if (mAlphaValue18 == 180)
                     {
                         string message = "HOW TO PLAY";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2), Color.Gold);
                     }

                     // OTHER GAMES uses mAlphaValue32 and EXIT uses mAlphaValue33. The on-screen
                     // order of rows therefore does not follow the field numbers (15, 16, 18, 32,
                     // 33).
                     if (mAlphaValue32 == 255)
                     {
                         string message = "OTHER GAMES";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 50), Color.Red);
                     }
                     if (mAlphaValue32 == 180)
                     {
                         string message = "OTHER GAMES";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 50), Color.Gold);
                     }
                     if (mAlphaValue33 == 255)
                     {
                         string message = "EXIT";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 100), Color.Red);
                     }
                     if (mAlphaValue33 == 180)
                     {
                         string message = "EXIT";
                         spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 100), Color.Gold);
                     }
                     spriteBatch.End();
                 }
             }

            // OPCION1 draws EASY, NORMAL and HARD over the background texture rather than
            // backgroundlobby. It uses mAlphaValue19 to mAlphaValue21 with the same 255 red / 180
            // gold rule, on rows at centre -100, -50 and 0, 100 pixels left of centre.
            if (currentGameState == GameState.OPCION1)
             {
                 GraphicsDevice.Clear(Color.Black);
                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 // As on the other screens, the full-screen picture is flushed in its own batch
                 // before any text is drawn over it.
                 spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                 spriteBatch.End();

                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 if (mAlphaValue19 == 255)
                 {
                     string message = "EASY";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 100), Color.Red);
                 }
                 if (mAlphaValue19 == 180)
                 {
                     string message = "EASY";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 100), Color.Gold);
                 }
                 if (mAlphaValue20 == 255)
                 {
                     string message = "NORMAL";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 50), Color.Red);
                 }
                 if (mAlphaValue20 == 180)
                 {
                     string message = "NORMAL";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 50), Color.Gold);
                 }
                 if (mAlphaValue21 == 255)
                 {
                     string message = "HARD";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2), Color.Red);
                 }
                 if (mAlphaValue21 == 180)
                 {
                     string message = "HARD";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 100, windowHeight / 2), Color.Gold);
                 }
                 spriteBatch.End();
             }
             // TRIAL shows two prompts, each only when its field equals 180. There is no 255 case
             // here, and the colours are fixed (white for the buy prompt, red for the lobby
             // prompt), so colour does not change with these fields.
             if (currentGameState == GameState.TRIAL)
             {
                 GraphicsDevice.Clear(Color.Black);
                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                 spriteBatch.End();

                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 if (mAlphaValue30 == 180)
                 {
                     string message = "Press X to Buy now";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 100), Color.White);
                 }
                 if (mAlphaValue31 == 180)
                 {
                     string message = "Press B to go Lobby ";
                     spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 50), Color.Red);

                 }

                 spriteBatch.End();
             } 
            // HIGHSCORE prints highscore1 and highlevel1 through string concatenation, which calls
            // their ToString. The two rows are 100 pixels apart, at centre -100 and centre 0.
            if (currentGameState == GameState.HIGHSCORE)
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                string message = "HIGHSCORE:" + highscore1;
                spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 100), Color.AliceBlue);
                string message1 = "LEVEL:" + highlevel1;
                spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 250, windowHeight / 2), Color.AliceBlue);

                spriteBatch.End();
            }
            // OTHER draws the othergames picture full-screen and a back prompt 280 pixels above
            // centre. Two titles in the letrajuegos font sit 280 pixels below centre, one starting
            // 450 left of centre and one 120 right of it.
            if (currentGameState == GameState.OTHER)
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.Draw(othergames, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                string message = "Press B to go Back...";
                spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 210, windowHeight / 2 - 280), Color.Aquamarine);
                string message1 = "Combat tanks";
                spriteBatch.DrawString(letrajuegos, message1, new Vector2(windowWidth / 2 - 450, windowHeight / 2 + 280), Color.Aquamarine);
                string message2 = "The War of the end of the days";
                spriteBatch.DrawString(letrajuegos, message2, new Vector2(windowWidth / 2 + 120, windowHeight / 2 + 280), Color.Aquamarine);

                spriteBatch.End();
            }
            // LEVEL00 is the gameplay pass. It does not clear the device, so the 3D scene is drawn
            // on top of what base.Draw produced this frame.
            if (currentGameState == GameState.LEVEL00)
            {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                spriteBatch.End();

                //this is just a quick way of cleaning up the rendering
                //settings from the spritebatch, changing states in the
                //in-game rendering code.
                GraphicsDevice device = graphics.GraphicsDevice;
                // SpriteBatch changes blending, depth and sampler state while it runs. The model
                // draws below depend on these explicit assignments: blending and alpha test off,
                // and depth testing and depth writes on, so nearer geometry hides farther
                // geometry.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                // AddressU and AddressV wrap, so texture coordinates outside 0..1 repeat on the
                // level model. AddressW applies only to volume textures.
                device.SamplerStates[0].AddressW = TextureAddressMode.Border;
                device.RenderState.DepthBufferWriteEnable = true;
                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;

                // Draw the remaining model here, in the regular manner.
                Vector3 shipPosition = new Vector3(0, shipMaxVelocity1, 0);
                // shipPosition moves the level model up the Y axis by shipMaxVelocity1.
                // shipRotation is zero, so the rotation term in the world matrix leaves the model
                // unturned. The same field also raises the red HUD dot drawn further down.
                float shipRotation = 0f;

                // Copy any parent transforms.
                Matrix[] transforms = new Matrix[Nivel00.Bones.Count];
                // The array is sized to the model's bone count so that
                // CopyAbsoluteBoneTransformsTo can write one absolute matrix per bone. Each mesh
                // then picks its own matrix by ParentBone.Index.
                Nivel00.CopyAbsoluteBoneTransformsTo(transforms);

                // Draw the model, using BasicEffect.
                foreach (ModelMesh mesh in Nivel00.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();
                        // XNA uses row vectors, so the leftmost matrix applies first: the mesh's
                        // bone transform, then the Y rotation, then the translation. Swapping the
                        // order would rotate or move the model around the wrong origin.
                        effect.World = transforms[mesh.ParentBone.Index] *
                            Matrix.CreateRotationY(shipRotation) *
                            Matrix.CreateTranslation(shipPosition);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    // mesh.Draw renders with the effects just configured, so World, View and
                    // Projection must be set on each effect before this call.
                    mesh.Draw();
                }

                // The weapon is placed by weaponTransforms and weaponWorldMatrix, which are not
                // computed in this method. There is no separate rotation or translation step here.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        // With texturing off, the weapon renders with default lighting and its
                        // material colour only.
                        effect.TextureEnabled = false;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] *
                            weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    mesh.Draw();
                }


                // Twelve enemy lists (four each of enemyShips, enemyhouseShips and enemybombShips)
                // are drawn through DrawGameObject. Entries whose alive flag is false stay in the
                // lists but are skipped by this pass.
                foreach (GameObject newEnemy in enemyShips)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }

                foreach (GameObject newEnemy in enemyShips1)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemyShips2)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemyShips3)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }



                foreach (GameObject newEnemy in enemyhouseShips)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }

                foreach (GameObject newEnemy in enemyhouseShips1)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemyhouseShips2)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemyhouseShips3)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }





                // The four enemybombShips lists are drawn like the others, but no radar pass below
                // places them on the radar.
                foreach (GameObject newEnemy in enemybombShips)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemybombShips1)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemybombShips2)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }
                foreach (GameObject newEnemy in enemybombShips3)
                {
                    if (newEnemy.alive)
                    {
                        DrawGameObject(newEnemy);
                    }
                }


                // radarfondo is drawn centred on RadarCenterPos, using RadarImageCenter as the
                // origin and tinted grey at alpha 150. Its scale is RadarScreenRadius divided by
                // half of RadarImage's height, so a texture of that height spans the radar's
                // diameter. All radar sprites use layer depth 0.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // Draw Radar Center..    
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0f, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * 0.5f), SpriteEffects.None, 0f);

                //render enemy units to the radar, by scaling down the position of enemies to radar postion
                // and by subtracting its relative postion with player's camera position tominus 
                foreach (GameObject enemy in enemyShips)
                {
                    // The contact's offset from the camera is taken on the horizontal X/Z plane. Y
                    // is ignored, so height affects neither the blip's position nor the range
                    // test.
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    // Only contacts closer than 50000 world units on that plane get a blip. The
                    // check runs over every entry in the list.
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 50000)
                    {
                        // The offset is scaled by RadarScreenRadius/RadarRange, rotated by the
                        // camera heading (degrees times pi/180 gives radians), then moved to the
                        // radar centre. With a ratio of 0.002 and zero heading, an offset of
                        // (10000, -5000) becomes (20, -10), which is 20 pixels right of and 10
                        // pixels above RadarCenterPos.
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        // With origin (0,0), the blip's top-left corner, not its centre, sits on
                        // the computed point.
                        spriteBatch.Draw(Enemytankimage, shipPos, null, Color.White, 0f,new Vector2(0, 0), scale, SpriteEffects.None, 0);
                        // The sweep sound plays while a contact is between 45000 and 50000 units
                        // away and the game is not paused. Play is called on every frame and for
                        // every contact in that band.
                        if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 50000 && Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) >= 45000 && paused == false)
                        {
                            radarspaninstance.Play();
                        }
                    }
                }
                // enemyShips1 to enemyShips3 repeat the same projection and blip. For these lists
                // the sound band tops out at 49900 instead of 50000.
                foreach (GameObject enemy in enemyShips1)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 50000)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Enemytankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                        if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 49900 && Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) >= 45000 && paused == false)
                        {
                            radarspaninstance.Play();
                        }
                    }
                }
                foreach (GameObject enemy in enemyShips2)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 50000)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Enemytankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                        if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 49900 && Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) >= 45000 && paused == false)
                        {
                            radarspaninstance.Play();
                        }
                    }
                }
                foreach (GameObject enemy in enemyShips3)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 50000)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Enemytankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                        if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 49900 && Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) >= 45000 && paused == false)
                        {
                            radarspaninstance.Play();
                        }
                    }
                }



                // The enemyhouseShips lists use Friendtankimage and a range of 55000. They also
                // require position.Y to be zero or above, so an object below Y = 0 drops off the
                // radar. No sound is played for these contacts.
                foreach (GameObject enemy in enemyhouseShips)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 55000  && enemy.position.Y >= 0)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        // These blips use the same scale-rotate-offset steps as the enemyShips
                        // blips, so both kinds of blip share one radar frame.
                        spriteBatch.Draw(Friendtankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    }
                }

                foreach (GameObject enemy in enemyhouseShips2)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 55000 && enemy.position.Y >= 0)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Friendtankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    }
                }

                foreach (GameObject enemy in enemyhouseShips3)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 55000 && enemy.position.Y >= 0)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Friendtankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    }
                }

                foreach (GameObject enemy in enemyhouseShips1)
                {
                    Vector2 shipPos = new Vector2((enemy.position.X - camera.Position.X), (enemy.position.Z - camera.Position.Z));
                    if (Vector2.Distance(new Vector2(enemy.position.X, enemy.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) < 55000 && enemy.position.Y >= 0)
                    {
                        shipPos *= RadarScreenRadius / RadarRange;
                        shipPos = Vector2.Transform(shipPos, Matrix.CreateRotationZ(camera.HeadingDegrees * (float)Math.PI / 180));
                        shipPos += RadarCenterPos;

                        float scale = 1;
                        spriteBatch.Draw(Friendtankimage, shipPos, null, Color.White, 0f, new Vector2(0, 0), scale, SpriteEffects.None, 0);
                    }
                }


                spriteBatch.End();

                // HUD text is drawn in its own batch after the radar, in black at x = 150, with
                // rows 50 pixels apart from y = 50 to y = 250.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);

                string message4 = "LIVES: " + vidas;
                spriteBatch.DrawString(Puntaje, message4, new Vector2(150, 50), Color.Black);
                string message = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, message, new Vector2(150, 100), Color.Black);
                string message1 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, message1, new Vector2(150, 150), Color.Black);
                string message2 = "SCORE: " + Score;
                spriteBatch.DrawString(Puntaje, message2, new Vector2(150, 200), Color.Black);
                // The time row is built from the Minutes and Seconds components of timeremain,
                // joined with a colon.
                string message3 = "TIME: " + timeremain.Minutes + ":" + timeremain.Seconds;
                spriteBatch.DrawString(Puntaje, message3, new Vector2(150, 250), Color.Black);

                string message5 = ".";
                // The single red dot sits 5 pixels left of the horizontal centre and
                // shipMaxVelocity1 pixels above the vertical centre, so it moves with the same
                // value that raises the level model.
                spriteBatch.DrawString(Puntaje, message5, new Vector2(windowWidth / 2 - 5, windowHeight / 2 - shipMaxVelocity1), Color.Red);

                spriteBatch.End();

                // Missiles are drawn after the sprite batches. Those batches used SaveState, so
                // each End restored the 3D states captured at its Begin before these model draws
                // run.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missiles1)
                {
                    if (missile.alive)
                    {
                        DrawGameObject(missile);
                    }
                }

                // The particle renderers run last in this pass, so their effects are submitted
                // after the models and HUD.
                particleRenderer.RenderEffect(particleEffect);

                particleRenderer1.RenderEffect(particleEffect1);
            }
           
            // The pause overlay is checked after all state branches. It applies only when
            // controlpause9 is 200 and the state is not one of the four listed.
            if (controlpause9 == 200 && currentGameState != GameState.LOBBY &&
                currentGameState != GameState.OPCION1 &&
                currentGameState != GameState.ESTADISTICAS &&
                currentGameState != GameState.OPCION2)
            {
                // This DarkGray clear throws away everything drawn earlier this frame, including
                // the whole LEVEL00 scene, so a paused game shows only the overlay.
                GraphicsDevice.Clear(Color.DarkGray);
                // The title uses additive blending, so its gold is added to the grey background
                // rather than replacing it.
                spriteBatch.Begin(SpriteBlendMode.Additive, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                string message = "PAUSE...";
                spriteBatch.DrawString(Puntaje, message, new Vector2(windowWidth / 2 - 40, windowHeight / 2 - 150), Color.Gold);
                spriteBatch.End();


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // The pause rows RESUME, EXIT GAME, AXIS NORMAL and AXIS INVERTED use
                // mAlphaValue22, 23, 27 and 28 with the 255 red / 180 gold rule. They are placed
                // 50 pixels apart from centre -100, 120 pixels left of centre.
                if (mAlphaValue22 == 255)
                {
                    string message1 = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 100), Color.Red);
                }
                if (mAlphaValue22 == 180)
                {
                    string message1 = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 100), Color.Gold);
                }
                if (mAlphaValue23 == 255)
                {
                    string message1 = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 50), Color.Red);
                }
                if (mAlphaValue23 == 180)
                {
                    string message1 = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 50), Color.Gold);
                }
                if (mAlphaValue27 == 255)
                {
                    string message1 = "AXIS NORMAL";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2), Color.Red);
                }
                if (mAlphaValue27 == 180)
                {
                    string message1 = "AXIS NORMAL";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2), Color.Gold);
                }
                if (mAlphaValue28 == 255)
                {
                    string message1 = "AXIS INVERTED";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 + 50), Color.Red);
                }
                if (mAlphaValue28 == 180)
                {
                    string message1 = "AXIS INVERTED";
                    spriteBatch.DrawString(spritefontmenu, message1, new Vector2(windowWidth / 2 - 120, windowHeight / 2 + 50), Color.Gold);
                }
                spriteBatch.End();
            }


        
                // This runs on every frame whatever the state. All five particle systems receive
                // the same pair: a translation of -25 on Y as the first argument and the camera's
                // combined view-projection matrix as the second.
                Matrix projectionMatrix = Matrix.CreateTranslation(0, -25, 0);
                explosionParticles.SetCamera(projectionMatrix, camera.ViewProjectionMatrix);
                explosionSmokeParticles.SetCamera(projectionMatrix, camera.ViewProjectionMatrix);
                projectileTrailParticles.SetCamera(projectionMatrix, camera.ViewProjectionMatrix);
                smokePlumeParticles.SetCamera(projectionMatrix, camera.ViewProjectionMatrix);
                fireParticles.SetCamera(projectionMatrix, camera.ViewProjectionMatrix);


            
            // ESTADISTICAS shows the mission result. Estadisticas1 is used for the title and
            // Estadisticas2 for Score, level and the gold continue prompt, on rows at centre -150,
            // -100, -60 and -10.
            if (currentGameState == GameState.ESTADISTICAS)
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                string message = "MISSION STATS";
                spriteBatch.DrawString(Estadisticas1, message, new Vector2(windowWidth / 2 - 170, windowHeight / 2 - 150), Color.White);
                string message1 = "Score: " + Score;
                spriteBatch.DrawString(Estadisticas2, message1, new Vector2(windowWidth / 2 - 110, windowHeight / 2 - 100), Color.White);
                string message2 = "Level: " + level;
                spriteBatch.DrawString(Estadisticas2, message2, new Vector2(windowWidth / 2 - 110, windowHeight / 2 - 60), Color.White);
                string message3 = "Press A to continue...: ";
                spriteBatch.DrawString(Estadisticas2, message3, new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 10), Color.Gold);


                spriteBatch.End();
            }
             if (currentGameState == GameState.DEAD)
             {
                 GraphicsDevice.Clear(Color.Black);
                 // While the video is Playing, GetTexture returns the player's current frame,
                 // which is then stretched across the whole window.
                 if (videodeadplayer.State.Equals(Microsoft.Xna.Framework.Media.MediaState.Playing))
                 {
                     _texture2D = videodeadplayer.GetTexture();
                     spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                     spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                     spriteBatch.End();
                     _texture2D = videodeadplayer.GetTexture();
                     spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                     spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                     spriteBatch.End();
                 }

                 // When the video reaches Stopped, health is reset to 100, the state becomes LOBBY
                 // and nivel04soundinstance starts. The LOBBY branch already ran in this call, so
                 // the lobby first appears on the next frame. A video that is Paused matches
                 // neither check and leaves only the black clear.
                 if (videodeadplayer.State.Equals(Microsoft.Xna.Framework.Media.MediaState.Stopped))
                 {
                     health = 100;
                     currentGameState = GameState.LOBBY;

                     nivel04soundinstance.Play();
                     
                     
                 }
            }
            // DEAD1 uses the same videodeadplayer. When it stops, the game returns to LEVEL00 with
            // health 100 and no sound; lives, score and level are not changed here.
            if (currentGameState == GameState.DEAD1)
            {
                GraphicsDevice.Clear(Color.Black);
                if (videodeadplayer.State.Equals(Microsoft.Xna.Framework.Media.MediaState.Playing))
                {
                    _texture2D = videodeadplayer.GetTexture();
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                    spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                    spriteBatch.End();
                    _texture2D = videodeadplayer.GetTexture();
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                    spriteBatch.Draw(_texture2D, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                    spriteBatch.End();
                }

                if (videodeadplayer.State.Equals(Microsoft.Xna.Framework.Media.MediaState.Stopped))
                {
                    health = 100;
                    currentGameState = GameState.LEVEL00;


                }
            }
            // OPCION3 shows backgroundhelp full-screen with a green back prompt 280 pixels above
            // centre.
            if (currentGameState == GameState.OPCION3)
             {
                 GraphicsDevice.Clear(Color.Black);
                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 spriteBatch.Draw(backgroundhelp, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                 spriteBatch.End();

                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 string message = "Press B to go back...: ";
                 spriteBatch.DrawString(spritefontmenu, message, new Vector2(windowWidth / 2 - 210, windowHeight / 2 - 280), Color.Green);


                 spriteBatch.End();
             }
             // LEVEL_CHANGE does not clear the device. It relies on backgroundlobby, drawn first
             // and full-screen in the batch below, to cover the frame.
             if (currentGameState == GameState.LEVEL_CHANGE)
             {


                 // Deferred sorting draws sprites in the order they are submitted. This branch
                 // depends on that: the gold letters go first, and any blue letter submitted later
                 // lands exactly on its gold copy.
                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                 spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                 string message = "L";
                 // Each letter is a separate string at its own X offset, from -220 to +150, so
                 // each one can be recoloured on its own.
                 spriteBatch.DrawString(spriteloading, message, new Vector2(windowWidth / 2 - 220, windowHeight / 2 - 60), Color.Gold);
                 string message1 = "O";
                 spriteBatch.DrawString(spriteloading, message1, new Vector2(windowWidth / 2 - 170, windowHeight / 2 - 60), Color.Gold);
                 string message2 = "A";
                 spriteBatch.DrawString(spriteloading, message2, new Vector2(windowWidth / 2 - 90, windowHeight / 2 - 60), Color.Gold);
                 string message3 = "D";
                 spriteBatch.DrawString(spriteloading, message3, new Vector2(windowWidth / 2 - 20, windowHeight / 2 - 60), Color.Gold);
                 string message4 = "I";
                 spriteBatch.DrawString(spriteloading, message4, new Vector2(windowWidth / 2 + 40, windowHeight / 2 - 60), Color.Gold);
                 string message5 = "N";
                 spriteBatch.DrawString(spriteloading, message5, new Vector2(windowWidth / 2 + 80, windowHeight / 2 - 60), Color.Gold);
                 string message6 = "G...";
                 spriteBatch.DrawString(spriteloading, message6, new Vector2(windowWidth / 2 + 150, windowHeight / 2 - 60), Color.Gold);



                 // As cargavalor falls, the letters turn blue from left to right at thresholds 130
                 // apart, from 870 down to 90. At cargavalor 500, L, O and A are blue (500 is at
                 // most 870, 740 and 610), while D onward stays gold because 500 is above 480.
                 if (cargavalor <= 870)
                 {
                     string message10 = "L";
                     spriteBatch.DrawString(spriteloading, message10, new Vector2(windowWidth / 2 - 220, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 740)
                 {
                     string message11 = "O";
                     spriteBatch.DrawString(spriteloading, message11, new Vector2(windowWidth / 2 - 170, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 610)
                 {
                     string message12 = "A";
                     spriteBatch.DrawString(spriteloading, message12, new Vector2(windowWidth / 2 - 90, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 480)
                 {
                     string message13 = "D";
                     spriteBatch.DrawString(spriteloading, message13, new Vector2(windowWidth / 2 - 20, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 350)
                 {
                     string message14 = "I";
                     spriteBatch.DrawString(spriteloading, message14, new Vector2(windowWidth / 2 + 40, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 220)
                 {
                     string message15 = "N";
                     spriteBatch.DrawString(spriteloading, message15, new Vector2(windowWidth / 2 + 80, windowHeight / 2 - 60), Color.Blue);
                 }
                 if (cargavalor <= 90)
                 {
                     string message16 = "G...";
                     spriteBatch.DrawString(spriteloading, message16, new Vector2(windowWidth / 2 + 150, windowHeight / 2 - 60), Color.Blue);
                 }
                 spriteBatch.End();



                 // The start prompt goes in its own batch and appears only once cargavalor has
                 // reached 0 or below.
                 spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                 if (cargavalor <= 0)
                 {
                     string message7 = "Press A to begin...";
                     spriteBatch.DrawString(spritefontmenu, message7, new Vector2(windowWidth / 2 - 220, windowHeight / 2), Color.Red);
                 }


                 spriteBatch.End();


               }

              }
        #endregion
        }



    }
