/*
 * Runs the per-frame combat simulation. It moves and respawns four groups of enemy craft and four
 * groups of ground targets, drops bombs from the craft, and resolves hits between bombs, targets,
 * the player's position and the player's missiles. UpdateEnemyShips and UpdateMissiles change
 * shared GameObject pools in place, using each object's alive flag both as an in-flight marker and
 * as a signal to respawn on the next pass. Hits update shared counters (Score, health,
 * barra1.Valor, controlhouse1) and set explosion positions, timer fields and the shoot flag, which
 * this file sets but never reads. FireMissile and FireMissile1 take a free object from their pool
 * and aim it by the camera's heading and pitch, and DrawGameObject renders any pooled object with
 * the camera's matrices.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Anti_aircraft_Warfare
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //GRANADAS
        private void UpdateEnemyShips() {
            // The whole update is gated: nothing moves, spawns or collides unless barra1.Valor is
            // still positive and controlgameobject equals exactly 200. TestCollision lowers
            // barra1.Valor by 100 per plane hit, so starting from 300 the third hit brings it to
            // 0, and while it stays there every call returns without doing anything.
            if (barra1.Valor > 0 && controlgameobject == 200)
            {
                
                // Each ship either advances or is respawned. The respawn branch also runs for live
                // ships whenever spanenemigos is below 100, so until that threshold is reached
                // every ship is re-randomized on each call instead of moving.
                foreach(GameObject enemyship in enemyShips)
                {
                    if(enemyship.alive == true && spanenemigos >= 100)
                    {
                        enemyship.position += enemyship.velocity;

                        // A ship whose Z has grown past the camera's Z is marked dead here and
                        // respawned by the else branch on the next call.
                        if ((camera.Position.Z - enemyship.position.Z) < 0)
                            enemyship.alive = false;
                    }
                    else
                    {
                        // Setting alive first means a freshly placed ship already counts as live
                        // for the player-proximity checks later in this same call.
                        enemyship.alive = true;

                        // The respawn point is a uniform pick inside the box from shipMinPosition
                        // to shipMaxPosition, each axis drawn independently; with t = 0.5 on every
                        // axis the ship lands exactly at the box centre.
                        enemyship.position = new Vector3(
                                MathHelper.Lerp(shipMinPosition.X, shipMaxPosition.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition.Y, shipMaxPosition.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition.Z, shipMaxPosition.Z, (float)r.NextDouble()));

                        // Velocity is purely along Z, which matches the Z-only exit test above; X
                        // and Y stay fixed for the ship's whole flight.
                        enemyship.velocity = new Vector3(0f, 0f,
                                MathHelper.Lerp(shipMinVelocity, shipMaxVelocity, (float)r.NextDouble()));
                    }
                }

                //ENEMIGOS CASA
                foreach (GameObject house in enemyhouseShips)
                {
                    // This whole scan repeats once per entry of enemyhouseShips, and each pass
                    // stops at the first ship that reaches the player.
                    foreach(GameObject enemyship in enemyShips)
                    {
                        // Outside LEVEL00 the else branch kills every live ship that is not at the
                        // player point, so in other states ships are respawned on each call and
                        // never get to travel.
                        if (enemyship.alive == true)
                        {
                            // A live ship reaches the player when it is within 50 units of a point
                            // fixed at height 40 and 450 units from the camera along -Z. That ship
                            // gives 100 points and sets shoot.
                            if (Vector3.Distance(enemyship.position, new Vector3(camera.Position.X, 40, camera.Position.Z - 450)) < 50
                                && currentGameState != GameState.ESTADISTICAS)
                            {
                                enemyship.alive = false;
                                Score += 100;
                                shoot = true;                                   
                                break;
                            }
                            else if (currentGameState != GameState.LEVEL00)
                                enemyship.alive = false;
                        }
                        
                    }
                }

                //NUBES
                foreach(GameObject enemyship in enemyShips1)
                {
                    // The second group follows the same pattern with threshold 200, its own spawn
                    // box and velocity along -Z, so the exit test is mirrored: the ship dies once
                    // its Z falls below the camera's.
                    if(enemyship.alive == true && spanenemigos >= 200)
                    {
                        enemyship.position += enemyship.velocity;

                        if ((camera.Position.Z - enemyship.position.Z) > 0)
                            enemyship.alive = false;
                    }
                    else
                    {
                        enemyship.alive = true;

                        enemyship.position = new Vector3(
                                MathHelper.Lerp(shipMinPosition1.X, shipMaxPosition1.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition1.Y, shipMaxPosition1.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition1.Z, shipMaxPosition1.Z, (float)r.NextDouble()));

                        enemyship.velocity = new Vector3(0f, 0f,
                                -MathHelper.Lerp(shipMinVelocity, shipMaxVelocity, (float)r.NextDouble()));
                    }
                }

                // This is the same player-proximity check as for the first group, but it runs once
                // per call instead of once per house entry.
                foreach (GameObject enemyship in enemyShips1)
                {
                    if (enemyship.alive == true)
                    {
                        if (Vector3.Distance(enemyship.position, new Vector3(camera.Position.X, 40, camera.Position.Z - 450)) < 50
                            && currentGameState != GameState.ESTADISTICAS)
                        {
                            enemyship.alive = false;
                            Score += 100;
                            shoot = true;
                            break;
                        }
                        else if (currentGameState != GameState.LEVEL00)
                            enemyship.alive = false;
                    }
                }

                //NUBES ENEMIGAS METEORITO
                foreach (GameObject enemyship in enemyShips2)
                {
                    // The third group moves along +X only, spawns from a third box, starts moving
                    // at spanenemigos 300, and is dropped once its X passes the camera's X.
                    if (enemyship.alive == true && spanenemigos >= 300)
                    {
                        enemyship.position += enemyship.velocity;

                        if ((camera.Position.X - enemyship.position.X) < 0)
                            enemyship.alive = false;
                    }
                    else
                    {
                        enemyship.alive = true;

                        enemyship.position = new Vector3(
                                MathHelper.Lerp(shipMinPosition2.X, shipMaxPosition2.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition2.Y, shipMaxPosition2.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition2.Z, shipMaxPosition2.Z, (float)r.NextDouble()));

                        enemyship.velocity = new Vector3(MathHelper.Lerp(shipMinVelocity, shipMaxVelocity, (float)r.NextDouble()),
                                0, 0);
                    }
                }

                foreach(GameObject enemyship in enemyShips2)
                {
                    if (enemyship.alive == true)
                    {
                        if (Vector3.Distance(enemyship.position, new Vector3(camera.Position.X, 40, camera.Position.Z - 450)) < 50
                            && currentGameState != GameState.ESTADISTICAS)
                        {
                            enemyship.alive = false;
                            Score += 100;
                            shoot = true;
                            break;
                        }
                        else if (currentGameState != GameState.LEVEL00)
                            enemyship.alive = false;
                    }
                }

                //NUBES ENEMIGAS PURPURA
                foreach (GameObject enemyship in enemyShips3)
                {
                    // The fourth group mirrors the third: threshold 400, velocity along -X, and it
                    // is dropped once its X is below the camera's.
                    if (enemyship.alive == true && spanenemigos >= 400)
                    {
                        enemyship.position += enemyship.velocity;

                        if ((camera.Position.X - enemyship.position.X) > 0)
                            enemyship.alive = false;
                    }
                    else
                    {
                        enemyship.alive = true;

                        enemyship.position = new Vector3(
                                MathHelper.Lerp(shipMinPosition3.X, shipMaxPosition3.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition3.Y, shipMaxPosition3.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPosition3.Z, shipMaxPosition3.Z, (float)r.NextDouble()));

                        enemyship.velocity = new Vector3(-MathHelper.Lerp(shipMinVelocity, shipMaxVelocity, (float)r.NextDouble()),
                                0, 0);
                    }
                }

                foreach (GameObject enemyship in enemyShips3)
                {
                    if (enemyship.alive == true)
                    {
                        if (Vector3.Distance(enemyship.position, new Vector3(camera.Position.X, 40, camera.Position.Z - 450)) < 50
                            && currentGameState != GameState.ESTADISTICAS)
                        {
                            enemyship.alive = false;
                            Score += 100;
                            shoot = true;
                            break;
                        }
                        else if (currentGameState != GameState.LEVEL00)
                            enemyship.alive = false;
                    }
                }

                //CASAS

                foreach(GameObject house in enemyhouseShips)
                {
                    // Targets in enemyhouseShips drift by their velocity and are recycled when
                    // their Z passes the camera's Z, in the same way as the first ship group.
                    if (house.alive == true)
                    { 
                        house.position += house.velocity;
                         if((camera.Position.Z - house.position.Z) < 0)
                            house.alive = false;
                    }
                    else if (house.alive == false)
                    {
                        house.alive = true;

                        // Respawn picks a new position only. Velocity keeps whatever value it
                        // already had, so a target's drift carries over between lives.
                        house.position = new Vector3(
                                MathHelper.Lerp(shipMinPositionhouse.X, shipMaxPositionhouse.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse.Y, shipMaxPositionhouse.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse.Z, shipMaxPositionhouse.Z, (float)r.NextDouble()));
                    }
                }

                // Each bomb is tested against every live target in its paired group. Within 2000
                // units, both the target and the bomb are killed and 100 points are added. An
                // explosion is placed at the target's X and Z at height 800, controlexplosion is
                // set to 30, controlhouse1 drops by one, and the scan for that bomb stops. The
                // bomb's alive flag is not tested, so its last position takes part whatever its
                // state.
                foreach (GameObject enemybomb in enemybombShips)
                {
                    foreach (GameObject house in enemyhouseShips)
                    {
                        // In LOBBY every live target outside bomb range is killed, so there the
                        // targets are respawned on each call.
                        if (house.alive == true)
                        {
                            if (Vector3.Distance(house.position, enemybomb.position) < 2000)
                            {
                                house.alive = false;
                                Score += 100;
                                soundexplosionenemy.Play();
                                posicionexplosiones = new Vector3(house.position.X, 800, house.position.Z);
                                enemybomb.alive = false;
                                controlexplosion = 30;
                                controlhouse1 -= 1;
                                break;
                            }
                            else if (currentGameState == GameState.LOBBY)
                                house.alive = false;
                        }
                    }
                }

                // Targets in enemyhouseShips1 have no exit test: once alive, they keep moving
                // until a bomb hits them or the state is LOBBY.
                foreach (GameObject house in enemyhouseShips1)
                {
                    if (house.alive == true)
                    {
                        house.position += house.velocity;
                    }
                    else if (house.alive == false)
                    {
                        house.alive = true;

                        house.position = new Vector3(
                                MathHelper.Lerp(shipMinPositionhouse1.X, shipMaxPositionhouse1.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse1.Y, shipMaxPositionhouse1.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse1.Z, shipMaxPositionhouse1.Z, (float)r.NextDouble()));
                    }
                }

                // Bomb pools and target groups are paired as follows: enemybombShips with
                // enemyhouseShips, enemybombShips1 with enemyhouseShips1, enemybombShips3 with
                // enemyhouseShips2, and enemybombShips2 with enemyhouseShips3. Every pairing
                // lowers the same controlhouse1 counter.
                foreach (GameObject enemybomb in enemybombShips1)
                {
                    foreach (GameObject house in enemyhouseShips1)
                    {
                        if (house.alive == true)
                        {
                            if (Vector3.Distance(house.position, enemybomb.position) < 2000)
                            {
                                house.alive = false;
                                Score += 100;
                                soundexplosionenemy.Play();
                                posicionexplosiones = new Vector3(house.position.X, 800, house.position.Z);
                                enemybomb.alive = false;
                                controlexplosion = 30;
                                controlhouse1 -= 1;
                                break;
                            }
                            else if (currentGameState == GameState.LOBBY)
                                house.alive = false;
                        }
                    }
                }

                foreach (GameObject house in enemyhouseShips2)
                {
                    if (house.alive == true)
                    {
                        house.position += house.velocity;
                    }
                    else if (house.alive == false)
                    {
                        house.alive = true;

                        house.position = new Vector3(
                                MathHelper.Lerp(shipMinPositionhouse2.X, shipMaxPositionhouse2.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse2.Y, shipMaxPositionhouse2.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse2.Z, shipMaxPositionhouse2.Z, (float)r.NextDouble()));
                    }
                }

                // Here the bombs of enemybombShips3 are matched against enemyhouseShips2.
                foreach (GameObject enemybomb in enemybombShips3)
                {
                    foreach (GameObject house in enemyhouseShips2)
                    {
                        if (house.alive == true)
                        {
                            if (Vector3.Distance(house.position, enemybomb.position) < 2000)
                            {
                                house.alive = false;
                                Score += 100;
                                soundexplosionenemy.Play();
                                posicionexplosiones = new Vector3(house.position.X, 800, house.position.Z);
                                enemybomb.alive = false;
                                controlexplosion = 30;
                                controlhouse1 -= 1;
                                break;
                            }
                            else if (currentGameState == GameState.LOBBY)
                                house.alive = false;
                        }

                    }
                }

                foreach (GameObject house in enemyhouseShips3)
                {
                    if (house.alive == true)
                    {
                        house.position += house.velocity;
                    }
                    else if (house.alive == false)
                    {
                        house.alive = true;

                        house.position = new Vector3(
                                MathHelper.Lerp(shipMinPositionhouse3.X, shipMaxPositionhouse3.X, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse3.Y, shipMaxPositionhouse3.Y, (float)r.NextDouble()),
                                MathHelper.Lerp(shipMinPositionhouse3.Z, shipMaxPositionhouse3.Z, (float)r.NextDouble()));
                    }
                }

                // Here the bombs of enemybombShips2 are matched against enemyhouseShips3.
                foreach (GameObject enemybomb in enemybombShips2)
                {
                    foreach (GameObject house in enemyhouseShips3)
                    {
                        if (house.alive == true)
                        {
                            if (Vector3.Distance(house.position, enemybomb.position) < 2000)
                            {
                                house.alive = false;
                                Score += 100;
                                soundexplosionenemy.Play();
                                posicionexplosiones = new Vector3(house.position.X, 800, house.position.Z);
                                enemybomb.alive = false;
                                controlexplosion = 30;
                                controlhouse1 -= 1;
                                break;
                            }
                            else if (currentGameState == GameState.LOBBY)
                                house.alive = false;
                        }

                    }
                }

                //ENEMIGOS GRANADAS

                foreach (GameObject enemyship in enemyShips)
                {
                    // The full bomb pool is walked once for each ship. A dead bomb, or any bomb
                    // once health is below 0, is placed at the current ship's position with a
                    // fresh downward speed, whether or not that ship is alive. Because this
                    // repeats for every ship, a bomb that stays dead is reseated at each ship in
                    // turn and ends at the last one that reset it.
                    foreach (GameObject enemybomb in enemybombShips)
                    {
                        // Health at exactly 0 still lets bombs fly. Starting from 100, four hits
                        // of 25 reach 0 and the fifth brings it to -25; after that, every bomb is
                        // reset on each ship pass and none moves.
                        if (enemybomb.alive == true && health >= 0)
                        {
                            // enemyShips[0] is only read inside this loop, so an empty enemyShips
                            // array skips all bomb handling for this pool.
                            if (enemyship == enemyShips[0]) // once a frame, not once a ship
                                enemybomb.position += enemybomb.velocity;

                            // A bomb below height WEAPON_Z_OFFSET has reached the ground. A second
                            // explosion marker is placed at its X and Z with missilePower as the Y
                            // value, controlexplosion1 is set to 30, and the bomb is freed for
                            // respawn.
                            if (enemybomb.position.Y < WEAPON_Z_OFFSET)
                            {
                                posicionexplosiones1 = new Vector3(enemybomb.position.X, missilePower, enemybomb.position.Z);
                                controlexplosion1 = 30;
                                soundexplosionenemy.Play();
                                enemybomb.alive = false;
                            }
                        }
                        else
                        {
                            enemybomb.alive = true;

                            enemybomb.position = new Vector3(
                                    enemyship.position.X, enemyship.position.Y, enemyship.position.Z);

                            // Bomb velocity has only a Y component, so the bomb's X and Z stay at
                            // the spawning ship's values for its whole fall.
                            enemybomb.velocity = new Vector3(0f,
                                    -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1, (float)r.NextDouble()),
                                    0f);
                        }
                    }

                    //SONIDO DE EXPLOSIÓN ENEMIGO

                    foreach (GameObject enemybomb in enemybombShips)
                    {
                        // This second pass over the same pool resolves hits on the player. A live
                        // bomb within 4000 units of the camera costs 25 health, adds 100 points,
                        // sets controlhumo to 100 and plays the explosion, and then the pass ends.
                        if (enemybomb.alive == true)
                        {
                            if (Vector3.Distance(enemybomb.position, camera.Position) < 4000)
                            {
                                // The Easy, Normal and Hard branches apply identical effects. A
                                // difficulty value outside these three skips the hit and falls
                                // through to the checks below.
                                if(currentdificultadjuego==Dificultadjuego.Easy){
                                enemybomb.alive = false;
                                Score += 100;
                                health -= 25;
                                controlhumo = 100;
                                soundexplosionenemy.Play();
                                break;
                                }else if (currentdificultadjuego == Dificultadjuego.Normal)
                                {
                                enemybomb.alive = false;
                                Score += 100;
                                health -= 25;
                                controlhumo = 100;
                                soundexplosionenemy.Play();
                                break;
                                }else if (currentdificultadjuego == Dificultadjuego.Hard)
                                {
                                enemybomb.alive = false;
                                Score += 100;
                                health -= 25;
                                controlhumo = 100;
                                soundexplosionenemy.Play();
                                break;
                                }
                            }
                            if (currentGameState == GameState.LEVEL00)
                            {
                                // Because bombs never change Z after spawning, this -30000 limit
                                // compares the Z the bomb took from its ship.
                                if (enemybomb.position.Z <= -30000)
                                    enemybomb.alive = false;
                            }
                            // A bomb is also cleared whenever tiempobombardeo.Seconds is 2 or
                            // less; it is then reseated on the next ship's pass or the next call.
                            if (tiempobombardeo.Seconds <= 2)
                                enemybomb.alive = false;
                           // Outside LEVEL00, every live bomb that did not hit the player is
                           // cleared here, so in those states bombs are reseated at ships on every
                           // pass.
                           if (currentGameState != GameState.LEVEL00)
                             enemybomb.alive = false;
                            
                        }
                    }
                }

                //ENEMIGOS GRANADAS NUBES

                foreach (GameObject enemyship in enemyShips1)
                {
                    // This is the same bomb cycle for the second ship group and its pool,
                    // enemybombShips1.
                    foreach (GameObject enemybomb in enemybombShips1)
                    {
                        if (enemybomb.alive == true && health >= 0)
                        {
                            if (enemyship == enemyShips1[0]) // once a frame, not once a ship
                                enemybomb.position += enemybomb.velocity;

                            if (enemybomb.position.Y < WEAPON_Z_OFFSET)
                            {
                                posicionexplosiones1 = new Vector3(enemybomb.position.X, missilePower, enemybomb.position.Z);
                                controlexplosion1 = 30;
                                soundexplosionenemy.Play();
                                enemybomb.alive = false;
                            }
                        }
                        else 
                        {
                            enemybomb.alive = true;

                            enemybomb.position = new Vector3(
                                    enemyship.position.X, enemyship.position.Y, enemyship.position.Z);

                            enemybomb.velocity = new Vector3(0f,
                                    -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1, (float)r.NextDouble()),
                                    0f);
                        }
                    }

                    // This is the player-hit pass for enemybombShips1, with the same effects as
                    // for the first pool.
                    foreach (GameObject enemybomb in enemybombShips1)
                    {
                        if (enemybomb.alive == true)
                        {
                            if (Vector3.Distance(enemybomb.position, camera.Position) < 4000)
                            {
                                if (currentdificultadjuego == Dificultadjuego.Easy)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Normal)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Hard)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }   
                            }
                            if (currentGameState == GameState.LEVEL00)
                            {
                                // The bound for this pool is Z at or above 30000. The other pools
                                // use Z at or below -30000, X at or below -30000, and X at or
                                // above 30000.
                                if (enemybomb.position.Z >= 30000)
                                    enemybomb.alive = false;
                            }
                            if (tiempobombardeo.Seconds <= 2)
                                enemybomb.alive = false;
                            if (currentGameState != GameState.LEVEL00)
                                enemybomb.alive = false;
                            
                        }
                    }
                }

                //ENEMIGOS GRANADAS METEORITO

                foreach (GameObject enemyship in enemyShips2)
                {
                    // This is the third bomb cycle, for enemyShips2 and enemybombShips2. Its range
                    // limit below is on X, which is the axis these ships travel along.
                    foreach (GameObject enemybomb in enemybombShips2)
                    {
                        if (enemybomb.alive == true && health >= 0)
                        {
                            if (enemyship == enemyShips2[0]) // once a frame, not once a ship
                                enemybomb.position += enemybomb.velocity;

                            if (enemybomb.position.Y < WEAPON_Z_OFFSET)
                            {
                                posicionexplosiones1 = new Vector3(enemybomb.position.X, missilePower, enemybomb.position.Z);
                                controlexplosion1 = 30;
                                soundexplosionenemy.Play();
                                enemybomb.alive = false;
                            }
                        }
                        else
                        {
                            enemybomb.alive = true;

                            enemybomb.position = new Vector3(
                                    enemyship.position.X, enemyship.position.Y, enemyship.position.Z);

                            enemybomb.velocity = new Vector3(0f,
                                    -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1, (float)r.NextDouble()),
                                    0f);
                        }
                    }

                    foreach (GameObject enemybomb in enemybombShips2)
                    {
                        if (enemybomb.alive == true)
                        {
                            if (Vector3.Distance(enemybomb.position, camera.Position) < 4000)
                            {
                                if (currentdificultadjuego == Dificultadjuego.Easy)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Normal)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Hard)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                            }
                            if (currentGameState == GameState.LEVEL00)
                            {
                                if (enemybomb.position.X <= -30000)
                                    enemybomb.alive = false;
                            }
                            if (tiempobombardeo.Seconds <= 2)
                                enemybomb.alive = false;
                            if (currentGameState != GameState.LEVEL00)
                                enemybomb.alive = false;
                            
                        }
                    }
                }

                //ENEMIGOS GRANADAS PURPURA

                foreach (GameObject enemyship in enemyShips3)
                {
                    // This is the fourth bomb cycle, for enemyShips3 and enemybombShips3, with its
                    // range limit on X at or above 30000.
                    foreach (GameObject enemybomb in enemybombShips3)
                    {
                        if (enemybomb.alive == true && health >= 0)
                        {
                            if (enemyship == enemyShips3[0]) // once a frame, not once a ship
                                enemybomb.position += enemybomb.velocity;

                            if (enemybomb.position.Y < WEAPON_Z_OFFSET)
                            {
                                posicionexplosiones1 = new Vector3(enemybomb.position.X, missilePower, enemybomb.position.Z);
                                controlexplosion1 = 30;
                                soundexplosionenemy.Play();
                                enemybomb.alive = false;
                            }
                        }
                        else
                        {
                            enemybomb.alive = true;

                            enemybomb.position = new Vector3(
                                    enemyship.position.X, enemyship.position.Y, enemyship.position.Z);

                            enemybomb.velocity = new Vector3(0f,
                                    -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1, (float)r.NextDouble()),
                                    0f);
                        }
                    }

                    foreach (GameObject enemybomb in enemybombShips3)
                    {
                        if (enemybomb.alive == true)
                        {
                            if (Vector3.Distance(enemybomb.position, camera.Position) < 4000)
                            {
                                if (currentdificultadjuego == Dificultadjuego.Easy)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Normal)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                                else if (currentdificultadjuego == Dificultadjuego.Hard)
                                {
                                    enemybomb.alive = false;
                                    Score += 100;
                                    health -= 25;
                                    controlhumo = 100;
                                    soundexplosionenemy.Play();
                                    break;
                                }
                            }
                            if (currentGameState == GameState.LEVEL00)
                            {
                                if (enemybomb.position.X >= 30000)
                                    enemybomb.alive = false;
                            }
                            if (tiempobombardeo.Seconds <= 2)
                                enemybomb.alive = false;
                            if (currentGameState != GameState.LEVEL00)
                                enemybomb.alive = false;
                            
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Draws every mesh of the object's model with the object's world transform and the
        /// camera's view and projection. The foreach casts each effect to BasicEffect, so a model
        /// whose meshes carry another effect type throws InvalidCastException.
        /// </summary>
        private void DrawGameObject(GameObject gameobject)
        {
            // Calcula la matriz de mundo de la nave
            // Dibuja la malla de la nave
            foreach (ModelMesh modelmesh in gameobject.model.Meshes)
            {
                foreach (BasicEffect basiceffect in modelmesh.Effects)
                {
                    basiceffect.EnableDefaultLighting();
                    basiceffect.PreferPerPixelLighting = true;
                    // In row-vector order the model is first rotated (yaw from rotation.Y, pitch
                    // from rotation.X, roll from rotation.Z), then scaled, then moved to its
                    // position. Placing the translation before the scale would scale the position
                    // as well.
                    basiceffect.World =
                        Matrix.CreateFromYawPitchRoll(
                            gameobject.rotation.Y, gameobject.rotation.X, gameobject.rotation.Z) *
                        Matrix.CreateScale(gameobject.scale) *
                        Matrix.CreateTranslation(gameobject.position);
                    basiceffect.Projection = camera.ProjectionMatrix;
                    basiceffect.View = camera.ViewMatrix;
                }
                // Draw follows the effect loop, so every part of the mesh uses the matrices just
                // set.
                modelmesh.Draw();
            }
        }

        //PROYECTILES

        private void UpdateMissiles()
        {
            // Mueve los misiles dependiendo de su velocidad
            // Deshabilita el misil si se ha alejado demasiado
            foreach (GameObject missile in missiles)
            {
                // Only live missiles move, each by its full velocity per call. With the camera
                // still, a missile moving 500 units per call crosses the 20000-unit limit after
                // about 40 calls.
                if (missile.alive == true)
                {
                    missile.position += missile.velocity;
                    // Missiles that leave range are freed for FireMissile and set shoot; only
                    // missiles still in range are tested against planes.
                    if (Vector3.Distance(camera.Position, missile.position) > 20000.0f)
                    {
                        missile.alive = false;
                        shoot = true;
                    }
                    else
                        TestCollision(missile);
                }
            }

            // The second pool uses a wider 35000-unit range but the same plane collision.
            foreach (GameObject missile in missiles1)
            {
                if (missile.alive == true)
                {
                    missile.position += missile.velocity;
                    if (Vector3.Distance(camera.Position, missile.position) > 35000.0f)
                    {
                        missile.alive = false;
                        shoot = true;
                    }
                    else
                        TestCollision1(missile);
                }
            }
        }

        // Un misil que alcanza un avion lo derriba
        private void TestCollision(GameObject missile)
        {
            // Planes are checked across all four groups in the order listed. The first live plane
            // within 2000 units of the missile is destroyed and the method returns, so one missile
            // takes down at most one plane per call.
            foreach (GameObject[] planes in new GameObject[][] { enemyShips, enemyShips1, enemyShips2, enemyShips3 })
            {
                foreach (GameObject plane in planes)
                {
                    if (plane.alive == true && Vector3.Distance(plane.position, missile.position) < 2000)
                    {
                        plane.alive = false;
                        missile.alive = false;
                        Score += 100;
                        shoot = true;
                        soundexplosionenemy.Play();
                        posicionexplosiones = plane.position;
                        controlexplosion = 30;
                        // Each kill lowers barra1.Valor by 100, and that value drives the gate at
                        // the top of UpdateEnemyShips.
                        barra1.Valor -= 100;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The second missile pool shares the plane test unchanged.
        /// </summary>
        private void TestCollision1(GameObject missile)
        {
            TestCollision(missile);
        }

        /// <summary>
        /// Fires the first dead missile in missiles; when all are alive, nothing is fired and no
        /// sound plays.
        /// </summary>
        private void FireMissile()
        {
            // Busca un misil desocupado
            foreach (GameObject missile in missiles)
            {
                // The start point is the camera shifted WEAPON_Z_OFFSET units along world -Z
                // whatever the aim, so a missile fired sideways still begins offset on Z rather
                // than along its path.
                if (missile.alive == false)
                {
                    // Has each missile start moving to its muzzle orientation
                    missile.velocity = GetMissileMuzzleVelocity();
                    // Has the missile start from the camera location
                    missile.position = new Vector3(
                        camera.Position.X,
                        camera.Position.Y,
                        camera.Position.Z - WEAPON_Z_OFFSET);
                    // Heading goes into rotation.X and pitch into rotation.Y. DrawGameObject reads
                    // rotation.Y as yaw and rotation.X as pitch, so the drawn model turns by the
                    // camera pitch around Y and by the heading around X.
                    missile.rotation = new Vector3(
                        camera.HeadingDegrees * MathHelper.Pi / 180,
                        camera.PitchDegrees * MathHelper.Pi / 180,
                        0f);
                    // Enable the missile to start it moving
                    missile.alive = true;

                    firemissile.Play();
                    // Only one missile enabled, so exit
                    return;
                }
            }
        }

        /// <summary>
        /// The aim is Vector3.Forward (0, 0, -1) rotated by yaw = heading and pitch = camera pitch,
        /// converted from degrees to radians, then scaled to length missilePower. With heading 0
        /// and pitch 0 the result is (0, 0, -missilePower); with heading 90 it becomes
        /// (-missilePower, 0, 0).
        /// </summary>
        private Vector3 GetMissileMuzzleVelocity()
        {
            Matrix muzzlerotationmatrix = Matrix.CreateFromYawPitchRoll(
                camera.HeadingDegrees * MathHelper.Pi / 180,
                camera.PitchDegrees * MathHelper.Pi / 180,
                0f);
            // Rotation keeps Forward at unit length, so Normalize leaves the direction unchanged
            // and the speed is exactly missilePower.
            return Vector3.Normalize(
                Vector3.Transform(Vector3.Forward, muzzlerotationmatrix)) *
                missilePower;
        }

        /// <summary>
        /// Uses the same direction as the first pool, rescaled to length missilePower1: with
        /// missilePower 100 and missilePower1 150 the factor is 1.5. If missilePower is 0, the base
        /// vector is zero and the ratio is not finite, so the components come out NaN.
        /// </summary>
        private Vector3 GetMissileMuzzleVelocity1()
        {
            return GetMissileMuzzleVelocity() * (missilePower1 / missilePower);
        }

        /// <summary>
        /// Works like FireMissile for the missiles1 pool, with missilePower1 speed and its own
        /// firing sound.
        /// </summary>
        private void FireMissile1()
        {
            // Busca un misil desocupado
            foreach (GameObject missile in missiles1)
            {
                if (missile.alive == false)
                {
                    // Has each missile start moving to its muzzle orientation
                    missile.velocity = GetMissileMuzzleVelocity1();
                    // Has the missile start from the camera location
                    missile.position = new Vector3(
                        camera.Position.X,
                        camera.Position.Y,
                        camera.Position.Z - WEAPON_Z_OFFSET);
                    missile.rotation = new Vector3(
                        camera.HeadingDegrees * MathHelper.Pi / 180,
                        camera.PitchDegrees * MathHelper.Pi / 180,
                        0f);
                    // Enable the missile to start it moving
                    missile.alive = true;

                    soundfiremissile2.Play();
                    // Only one missile enabled, so exit
                    return;
                }
            }
        }
    }
}
