/*
 * Runs per-frame enemy behaviour and drawing on the shared Game1 state. chris_ai walks one enemy
 * across a grid plane toward a waypoint, kills the player on contact, and once clife is spent
 * plays a death countdown that gives the player the '8' Key and opens a message. draw_chris reads
 * the crun counter and cdir direction that chris_ai writes to pick a sprite frame, then places it
 * for camera 52, 54 or 55. zombie_ai walks the zombies list and handles the "zombie", "brute" and
 * "boss" types: contact kills, chasing the player, bouncing off map cells marked -1, death
 * animations, and the boss's teleport and door event. All three treat the player's pos.X and pos.Z
 * as the same plane as an enemy's X and Y.
 */
namespace RE_Attempt
{
    using System;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    public partial class Game1 : Game
    {
        /// <summary>
        /// The enemy lives on a flat plane: cpos.X and cpos.Y are compared with the player's pos.X
        /// and pos.Z, and ctarget is the waypoint it walks to, one axis at a time.
        /// </summary>
        public void chris_ai()
        {
            // While clife is positive the enemy hunts. Otherwise the else branch runs the death
            // countdown on cdeadtime.
            if (clife > 0)
            {
                // Contact test: the player is inside an open square of half-width 1.5 around cpos.
                // It sets death to 100 and records the killer, and it is checked before any
                // movement this frame.
                if (pos.X < cpos.X + 1.5f && pos.X > cpos.X - 1.5f && pos.Z < cpos.Y + 1.5f && pos.Z > cpos.Y - 1.5f)
                {
                    death = 100; killer = "chris"; sounds[13].Play();
                }
                // hit wall
                if (ctarget.Y <= 13 && ctarget.X > 3 && cpos.X <= 3 && cpos.Y > 13)
                {
                    // While the enemy is in the region X <= 3, Y > 13 and the waypoint lies at Y
                    // <= 13 with X > 3, the waypoint's Y is pulled to 13. The enemy then heads for
                    // row 13 instead of the player's row.
                    ctarget.Y = 13;
                }
                // The waypoint is replaced only when the enemy is within 0.2 of it on both axes.
                // The enemy therefore follows the player in legs, not continuously. Example: cpos
                // (5, 10) and ctarget (5.1, 10.15) both pass, so ctarget becomes the player's
                // current (pos.X, pos.Z).
                if (cpos.X >= ctarget.X - 0.2f && cpos.X <= ctarget.X + 0.2f && cpos.Y >= ctarget.Y - 0.2f && cpos.Y <= ctarget.Y + 0.2f)
                {
                    ctarget.X = pos.X;
                    ctarget.Y = pos.Z;
                }
                // After this block crun is always in 1..30: 1 decrements to 0, which wraps to 30.
                // draw_chris relies on that range for its three 10-frame animation bands. A
                // starting value of 0 becomes 30 on the first call.
                crun--;
                if (crun <= 0)
                {
                    crun = 30;
                }
                // A step happens only when crun is a multiple of 3 (30, 27, ..., 3), which is 10
                // frames out of every 30. At 0.15 per step the enemy covers 1.5 units per 30-frame
                // cycle.
                if (crun % 3 == 0)
                {
                    // X is corrected first, and Y only once X is within 0.1 of the target. The 0.1
                    // dead zone stops jitter, because a 0.15 step from just outside it lands
                    // inside it. cdir keeps its last value on frames with no step, and draw_chris
                    // reads it.
                    if (cpos.X < ctarget.X - 0.1f)
                    {
                        cdir = "x+";
                        cpos.X += 0.15f;
                    }
                    else if (cpos.X > ctarget.X + 0.1f)
                    {
                        cdir = "x-";
                        cpos.X -= 0.15f;
                    }
                    else if (cpos.Y > ctarget.Y + 0.1f)
                    {
                        cdir = "y-";
                        cpos.Y -= 0.15f;
                    }
                    else if (cpos.Y < ctarget.Y - 0.1f)
                    {
                        cdir = "y+";
                        cpos.Y += 0.15f;
                    }
                }
            }
            else
            {
                // Death countdown: cdeadtime rises by one per call, and the sound fires on the
                // call that finds it at exactly 2. draw_chris derives the death frame from the
                // same counter.
                if (cdeadtime == 2)
                {
                    sounds[16].Play();
                }
                cdeadtime++;
                // Once cdeadtime passes 100, the enemy is switched off through cactive and the
                // reward is given.
                if (cdeadtime > 100)
                {
                    cactive = false;
                    Add_Item("'8' Key", 0);
                    show_text = true;
                    have_8key = true;
                    checks[3].message[0] = "The insane hockey guy dropped";
                    checks[3].message[1] = "a strange looking key with an";
                    checks[3].message[2] = "8 ball attached to it by a";
                    checks[3].message[3] = "chain.";
                    checks[3].message[4] = "You take the '8' key.";
                    // Selects image 82 and check 3 for display, clears door_check, and sets
                    // display_letter to -1 before the text is shown.
                    look_image = true;
                    which_image = 82;
                    door_check = false;
                    show_text = true;
                    which_check = 3;
                    display_letter = -1;
                }
            }
        }
        /// <summary>
        /// Chooses one frame from the chris texture array and draws it only when camera is 52, 54
        /// or 55; for any other camera nothing is drawn. A living enemy's frame comes from cdir and
        /// crun. A dead one's frame comes from cdeadtime and is the same for every camera.
        /// </summary>
        public void draw_chris()
        {
            // Defaults to frame 0, used if cdir matches none of the four directions.
            int curimage = 0;
            if (clife <= 0)
            {
                // Death frame is 8 plus cdeadtime in whole tens, capped at 14. Example: cdeadtime
                // 37 gives (37 - 7) / 10 = 3, so frame 11. From 60 upward the frame stays at 14.
                curimage = 8 + (cdeadtime - cdeadtime % 10) / 10;
                if (curimage > 14)
                {
                    curimage = 14;
                }
            }
            bool fliph = false;
            // Camera 52: the screen X comes from cpos.Y, and the size grows with cpos.X. This
            // gives a larger sprite as X rises.
            if (camera == 52)
            {
                if (clife > 0)
                {
                    // crun 1-10, 11-20 and 21-30 select the first, second and third frame of a set
                    // of three. Since crun counts down, the set plays third, second, first. Here
                    // y+ uses frames 3-5, y- uses 3-5 mirrored, x+ uses 0-2 and x- uses 6-8.
                    if (cdir == "y+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 5;
                        }
                    }
                    if (cdir == "y-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            fliph = true;
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            fliph = true;
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            fliph = true;
                            curimage = 5;
                        }
                    }
                    if (cdir == "x+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 0;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 1;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 2;
                        }
                    }
                    if (cdir == "x-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 6;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 7;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 8;
                        }
                    }
                    // grow adds to the width, twice that to the height, and a quarter of it to the
                    // top edge. Example: cpos (4, 10) gives grow 40, screen X 800 - (450 + 100) =
                    // 250, top -20, and the texture size plus 40 by 80. The origin is half the
                    // texture width at the top, so X marks the horizontal centre.
                    int grow = (int)(cpos.X * 10);
                    if (!fliph)
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.Y * 45) + 100), -30 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                    }
                    else
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.Y * 45) + 100), -30 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.FlipHorizontally, 1);
                    }
                }
                else
                {
                    // Dead enemy: same placement as the living case, never mirrored, using the
                    // death frame chosen above.
                    int grow = (int)(cpos.X * 10);
                    spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.Y * 45) + 100), -30 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                }
            }
            // Camera 54: the screen X comes from cpos.X with a 250 offset, and grow = (20 -
            // cpos.Y) * 5, so the sprite grows as Y falls. Example: cpos (6, 12) gives grow 40, X
            // 800 - (270 + 250) = 280, top -10 + 10 = 0.
            if (camera == 54)
            {
                if (clife > 0)
                {
                    // Frame sets for this camera: y+ uses 6-8, y- uses 0-2, x+ uses 3-5 and x-
                    // uses 3-5 mirrored, with the same crun bands as camera 52.
                    if (cdir == "y+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 6;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 7;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 8;
                        }
                    }
                    if (cdir == "y-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 0;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 1;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 2;
                        }
                    }
                    if (cdir == "x+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 5;
                        }
                    }
                    if (cdir == "x-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            fliph = true;
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            fliph = true;
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            fliph = true;
                            curimage = 5;
                        }
                    }
                    int grow = (int)(((20 - cpos.Y) * 5));
                    if (!fliph)
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.X * 45) + 250), -10 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                    }
                    else
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.X * 45) + 250), -10 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.FlipHorizontally, 1);
                    }
                }
                else
                {
                    // Dead enemy under camera 54: same placement, not mirrored.
                    int grow = (int)(((20 - cpos.Y) * 5));
                    spriteBatch.Draw(chris[curimage], new Rectangle(800 - ((int)(cpos.X * 45) + 250), -10 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                }
            }
            // Camera 55: 800 - (800 - v) reduces to cpos.Y * 45 + 100, so screen X grows with Y,
            // the mirror of camera 52. grow = (17 - cpos.X) * 5 on a base of -60. Example: cpos
            // (9, 4) gives X 280, grow 40, top -50. When cpos.X exceeds 17, grow goes negative and
            // the sprite shrinks.
            if (camera == 55)
            {
                if (clife > 0)
                {
                    // Frame sets here: y+ uses 3-5 mirrored, y- uses 3-5, x+ uses 6-8 and x- uses
                    // 0-2.
                    if (cdir == "y+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            fliph = true;
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            fliph = true;
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            fliph = true;
                            curimage = 5;
                        }
                    }
                    if (cdir == "y-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 3;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 4;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 5;
                        }
                    }
                    if (cdir == "x+")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 6;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 7;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 8;
                        }
                    }
                    if (cdir == "x-")
                    {
                        if (crun > 0 && crun <= 10)
                        {
                            curimage = 0;
                        }
                        if (crun > 10 && crun <= 20)
                        {
                            curimage = 1;
                        }
                        if (crun > 20 && crun <= 30)
                        {
                            curimage = 2;
                        }
                    }
                    int grow = (int)(((17 - cpos.X) * 5));
                    if (!fliph)
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - (800 - ((int)(cpos.Y * 45) + 100)), -60 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                    }
                    else
                    {
                        spriteBatch.Draw(chris[curimage], new Rectangle(800 - (800 - ((int)(cpos.Y * 45) + 100)), -60 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.FlipHorizontally, 1);
                    }
                }
                else
                {
                    int grow = (int)(((17 - cpos.X) * 5));
                    spriteBatch.Draw(chris[curimage], new Rectangle(800 - (800 - ((int)(cpos.Y * 45) + 100)), -60 + grow / 4, chris[curimage].Width + grow, chris[curimage].Height + grow * 2), new Rectangle(0, 0, chris[curimage].Width, chris[curimage].Height), Color.White, 0, new Vector2(chris[curimage].Width / 2, 0), SpriteEffects.None, 1);
                }
            }
        }
        /// <summary>
        /// Handles every entry of zombies by index, each call advancing each active enemy on the
        /// current level by one frame. For "zombie" and "brute", a dead_time of exactly 100 means
        /// alive, and any lower value means a death animation that only counts down. For "boss",
        /// life decides. Entries of any other type are skipped.
        /// </summary>
        public void zombie_ai()
        {
            for (int count = 0; count < zombies.Count(); count++)
            {
                // Entries are handled only if they are on the current level and still on. Clearing
                // on at the end of a death animation removes an entry from all further processing
                // without removing it from the list.
                if (zombies[count].level == level && zombies[count].on)
                {
                    if (zombies[count].type == "zombie")
                    {
                        // Alive zombie: it checks contact, refreshes its target, and tests for
                        // walls, then Update moves it. Once dead_time drops below 100 this branch
                        // is never taken again.
                        if (zombies[count].dead_time == 100)
                        {
                            // DEADLY
                            if (pos.X < zombies[count].pos.X + 0.75f && pos.X > zombies[count].pos.X - 0.75f && pos.Z < zombies[count].pos.Y + 0.75f && pos.Z > zombies[count].pos.Y - 0.75f)
                            {
                                // Contact kill inside an open square of half-width 0.75 around the
                                // zombie, tested against its position before this frame's move.
                                death = 100; killer = "zombie"; sounds[13].Play();
                            }
                            // TARGET
                            if (zombies[count].decision_timer <= zombies[count].max_decision_timer)
                            {
                                // The target is refreshed only while decision_timer is at most
                                // max_decision_timer. A wall bounce below pushes it 40 above, and
                                // this method never lowers it, so chasing resumes only once
                                // something else brings it back down.
                                Vector2 player = new Vector2(pos.X, pos.Z);
                                // Sight is a square of half-width 12 around the zombie, not a
                                // circle. Inside it the target snaps to the player and the zombie
                                // is marked active.
                                if (player.X < zombies[count].pos.X + 12 && player.X > zombies[count].pos.X - 12 && player.Y < zombies[count].pos.Y + 12 && player.Y > zombies[count].pos.Y - 12)
                                {
                                    // The sound plays only when the target jumps by more than 3
                                    // units, such as on first sighting or after a random wander
                                    // target. It does not repeat every frame while the player is
                                    // being tracked.
                                    if (Vector2.Distance(zombies[count].target, player) > 3)
                                    {
                                        Random_Sound(4, 7);
                                    }
                                    zombies[count].target = player;
                                    zombies[count].active = true;
                                }
                            }
                            // WALLS
                            int posX = (int)(zombies[count].pos.X) - (int)zombies[count].pos.X % 1;
                            // posX and posY are the zombie's cell, its coordinates truncated
                            // toward zero. Example: (12.7, 40.2) gives cell (12, 40).
                            int posY = (int)(zombies[count].pos.Y) - (int)zombies[count].pos.Y % 1;
                            // future_position is given a forward offset of -speed along Z. Its X
                            // and Z are then checked against grid cells, with Z standing for the
                            // grid's second index as the inline comment notes.
                            Vector3 future = zombies[count].future_position(new Vector3(0f, 0f, -zombies[count].speed));
                            bool done = false;
                            // Scans the 3x3 block of cells around posX and posY, skipping indices
                            // outside 0..119 so map is never read out of range.
                            for (int ox = posX - 1; ox < posX + 2; ox++) // check neighboring
                            {
                                for (int oy = posY - 1; oy < posY + 2; oy++)
                                {
                                    if (ox >= 0 && ox < 120 && oy >= 0 && oy < 120)
                                    {
                                        // A cell blocks if it holds -1. If the zombie's own
                                        // position is outside 0..119 on either axis, every
                                        // in-range neighbour counts as blocking, which drives it
                                        // back.
                                        if (map[ox, oy] == -1 || zombies[count].pos.X < 0 || zombies[count].pos.Y < 0 || zombies[count].pos.X > 119f || zombies[count].pos.Y > 119)
                                        {
                                            // The look-ahead point hits a blocking cell when it
                                            // lies within 1 unit of that cell's index on both
                                            // axes, an inclusive box 2 units wide.
                                            if (future.X >= ox - 1 && future.X <= ox + 1 && future.Z >= oy - 1 && future.Z <= oy + 1) // Z and Y inverted
                                            {
                                                // Bouncing first raises decision_timer to max + 40,
                                                // which stops the chase refresh above from
                                                // overriding the wander target set next.
                                                zombies[count].decision_timer = zombies[count].max_decision_timer + 40;
                                                // Steps back against the direction to the target by
                                                // (target - pos) * speed, so a far target means a
                                                // bigger step. Example: pos (10, 10), target (14,
                                                // 10), speed 0.05 gives pos (9.8, 10).
                                                zombies[count].pos -= (zombies[count].target - zombies[count].pos) * zombies[count].speed;
                                                Random r = new Random();
                                                // Next's upper bound is exclusive, so the new wander
                                                // target is offset by -10 to 10 whole units on each
                                                // axis.
                                                zombies[count].target = new Vector2(zombies[count].pos.X + r.Next(-10, 11), zombies[count].pos.Y + r.Next(-10, 11));
                                                zombies[count].target_leftrightRot = zombies[count].leftrightRot;

                                                // The look-ahead is recomputed after the step back.
                                                // If it still hits the same cell, the heading is
                                                // left unchanged. Otherwise the zombie turns to face
                                                // the new target, with leftrightRot set from Atan2
                                                // of the direction.
                                                future = zombies[count].future_position(new Vector3(0f, 0f, -zombies[count].speed));
                                                if (future.X >= ox - 1 && future.X <= ox + 1 && future.Z >= oy - 1 && future.Z <= oy + 1)
                                                { }
                                                else
                                                {
                                                    Vector2 dir = zombies[count].target - new Vector2(zombies[count].pos.X, zombies[count].pos.Y);
                                                    dir.Normalize();
                                                    zombies[count].leftrightRot = (float)Math.Atan2(dir.Y, dir.X);
                                                    zombies[count].active = true;
                                                }
                                                // done leaves all three loops, so at most one bounce
                                                // happens per zombie per frame, for the first
                                                // blocking cell met in scan order.
                                                done = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (done)
                                    {
                                        break;
                                    }
                                }
                                if (done)
                                {
                                    break;
                                }
                            }

                            // Update runs only for living zombies, after the target, timer and any
                            // bounce are set, so the move uses this frame's decisions.
                            zombies[count].Update();
                        }
                        else
                        {
                            // Dying: dead_time drops by one per frame, and the death sound plays
                            // on the second frame of dying, at 98.
                            zombies[count].dead_time--;
                            if (zombies[count].dead_time == 98)
                            {
                                Random_Sound(8, 11);
                            }
                            // Death frames: 99-91 show image 3, 90-81 image 4, 80-71 image 5, and
                            // 70 down to 0 image 6. At 0 the entry is switched off, so the whole
                            // death runs 100 frames. Update is not called while dying, so the body
                            // stays where it fell.
                            if (zombies[count].dead_time > 90)
                            {
                                zombies[count].zombie_image = 3;
                            }
                            else if (zombies[count].dead_time > 80)
                            {
                                zombies[count].zombie_image = 4;
                            }
                            else if (zombies[count].dead_time > 70)
                            {
                                zombies[count].zombie_image = 5;
                            }
                            else
                            {
                                zombies[count].zombie_image = 6;
                            }
                            if (zombies[count].dead_time <= 0)
                            {
                                zombies[count].on = false;
                            }
                        }
                    }
                    // BRUTE
                    if (zombies[count].type == "brute")
                    {
                        // Brute follows the zombie logic with a larger reach. The contact square
                        // has half-width 1 and sight half-width 20, the target must jump over 10
                        // units before its sound plays, and it uses its own sounds and death
                        // frames.
                        if (zombies[count].dead_time == 100)
                        {
                            // DEADLY
                            if (pos.X < zombies[count].pos.X + 1 && pos.X > zombies[count].pos.X - 1 && pos.Z < zombies[count].pos.Y + 1 && pos.Z > zombies[count].pos.Y - 1)
                            {
                                death = 100; killer = "brute"; sounds[13].Play();
                            }
                            // TARGET
                            if (zombies[count].decision_timer <= zombies[count].max_decision_timer)
                            {
                                Vector2 player = new Vector2(pos.X, pos.Z);
                                if (player.X < zombies[count].pos.X + 20 && player.X > zombies[count].pos.X - 20 && player.Y < zombies[count].pos.Y + 20 && player.Y > zombies[count].pos.Y - 20)
                                {
                                    if (Vector2.Distance(zombies[count].target, player) > 10)
                                    {
                                        Random_Sound(18, 21);
                                    }
                                    zombies[count].target = player;
                                    zombies[count].active = true;
                                }
                            }
                            // WALLS
                            int posX = (int)(zombies[count].pos.X) - (int)zombies[count].pos.X % 1;
                            int posY = (int)(zombies[count].pos.Y) - (int)zombies[count].pos.Y % 1;
                            Vector3 future = zombies[count].future_position(new Vector3(0f, 0f, -zombies[count].speed));
                            bool done = false;
                            for (int ox = posX - 1; ox < posX + 2; ox++) // check neighboring
                            {
                                for (int oy = posY - 1; oy < posY + 2; oy++)
                                {
                                    if (ox >= 0 && ox < 120 && oy >= 0 && oy < 120)
                                    {
                                        // Same wall test and bounce as the zombie: the -1 cells,
                                        // out-of-range position rule, 2-unit box, step back and
                                        // random wander target within -10 to 10.
                                        if (map[ox, oy] == -1 || zombies[count].pos.X < 0 || zombies[count].pos.Y < 0 || zombies[count].pos.X > 119f || zombies[count].pos.Y > 119)
                                        {
                                            if (future.X >= ox - 1 && future.X <= ox + 1 && future.Z >= oy - 1 && future.Z <= oy + 1) // Z and Y inverted
                                            {
                                                zombies[count].decision_timer = zombies[count].max_decision_timer + 40;
                                                zombies[count].pos -= (zombies[count].target - zombies[count].pos) * zombies[count].speed;
                                                Random r = new Random();
                                                zombies[count].target = new Vector2(zombies[count].pos.X + r.Next(-10, 11), zombies[count].pos.Y + r.Next(-10, 11));
                                                zombies[count].target_leftrightRot = zombies[count].leftrightRot;

                                                future = zombies[count].future_position(new Vector3(0f, 0f, -zombies[count].speed));
                                                if (future.X >= ox - 1 && future.X <= ox + 1 && future.Z >= oy - 1 && future.Z <= oy + 1)
                                                { }
                                                else
                                                {
                                                    Vector2 dir = zombies[count].target - new Vector2(zombies[count].pos.X, zombies[count].pos.Y);
                                                    dir.Normalize();
                                                    zombies[count].leftrightRot = (float)Math.Atan2(dir.Y, dir.X);
                                                    zombies[count].active = true;
                                                }
                                                done = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (done)
                                    {
                                        break;
                                    }
                                }
                                if (done)
                                {
                                    break;
                                }
                            }

                            // Update runs only while the brute is alive, after this frame's
                            // decisions.
                            zombies[count].Update();
                        }
                        else
                        {
                            // Brute death: the same 100-frame countdown and sound timing as the
                            // zombie, but with images 10 to 13 over the same bands and a single
                            // fixed sound.
                            zombies[count].dead_time--;
                            if (zombies[count].dead_time == 98)
                            {
                                sounds[22].Play();
                            }
                            if (zombies[count].dead_time > 90)
                            {
                                zombies[count].zombie_image = 10;
                            }
                            else if (zombies[count].dead_time > 80)
                            {
                                zombies[count].zombie_image = 11;
                            }
                            else if (zombies[count].dead_time > 70)
                            {
                                zombies[count].zombie_image = 12;
                            }
                            else
                            {
                                zombies[count].zombie_image = 13;
                            }
                            if (zombies[count].dead_time <= 0)
                            {
                                zombies[count].on = false;
                            }
                        }
                    }
                    // BOSS
                    if (zombies[count].type == "boss")
                    {
                        // Boss behaviour while life is positive is driven by decision_timer
                        // milestones, which this method only reads. Contact kills only when hover
                        // is 2, over a square of half-width 8.
                        if (zombies[count].life > 0)
                        {
                            // DEADLY
                            if (zombies[count].hover == 2 && pos.X < zombies[count].pos.X + 8 && pos.X > zombies[count].pos.X - 8 && pos.Z < zombies[count].pos.Y + 8 && pos.Z > zombies[count].pos.Y - 8)
                            {
                                death = 100; killer = "boss"; sounds[13].Play();
                            }
                            // SOUND
                            if (zombies[count].decision_timer == 150)
                            {
                                // The warning sound plays on the exact frame decision_timer equals
                                // 150.
                                sounds[23].Play();
                            }
                            // TELEPORT
                            if (zombies[count].decision_timer == 100)
                            {
                                // At decision_timer 100 the boss jumps to the player's position,
                                // clamped to 5..55 on both axes. Example: player at (60, 3) places
                                // it at (55, 5).
                                zombies[count].pos.X = pos.X;
                                zombies[count].pos.Y = pos.Z;
                                if (zombies[count].pos.X < 5)
                                {
                                    zombies[count].pos.X = 5;
                                }
                                if (zombies[count].pos.X > 55)
                                {
                                    zombies[count].pos.X = 55;
                                }
                                if (zombies[count].pos.Y < 5)
                                {
                                    zombies[count].pos.Y = 5;
                                }
                                if (zombies[count].pos.Y > 55)
                                {
                                    zombies[count].pos.Y = 55;
                                }
                            }
                            // DIVE
                            if (zombies[count].decision_timer > 200 && zombies[count].decision_timer < 250)
                            {
                                // While decision_timer is strictly between 200 and 250, the target
                                // follows the player every frame.
                                zombies[count].target = new Vector2(pos.X, pos.Z);
                            }
                        }
                        // Unlike zombies and brutes, the boss is updated whether or not it still
                        // has life.
                        zombies[count].Update();

                        // Hopper Door
                        if (zombies[count].pos.X > 38 && zombies[count].pos.Y > 33 && zombies[count].hover == 2)
                        {
                            // Door event: after the move, the boss is past X 38 and Y 33 while
                            // hover is 2. A player inside the region X > 33, Z > 27 dies with an
                            // empty killer name.
                            if (pos.X > 33 && pos.Z > 27)
                            {
                                death = 100; killer = ""; sounds[13].Play();
                            }
                            else
                            {
                                // If the player is outside that region, the boss's life is set to
                                // 0, block_broken2 is set and show_hopper_die starts at 200.
                                block_broken2 = true;
                                show_hopper_die = 200;
                                sounds[17].Play();
                                zombies[count].life = 0;
                                // Marks cells 33..59 by 27..59 as -1. That is the value the zombie
                                // and brute wall checks treat as blocking, so the area becomes a
                                // wall for them.
                                for (int ox = 33; ox < 60; ox++)
                                {
                                    for (int oy = 27; oy < 60; oy++)
                                    {
                                        map[ox, oy] = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
