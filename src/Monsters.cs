/*
 * Defines the game's enemies, item pickups, doorways, inspectable spots and projectiles. Zombie's
 * constructor picks stats from a type string. Each Update call then advances a per-type state
 * machine: common zombies and brutes alternate between idling and walking to a random nearby
 * point, and the boss runs a timed hover cycle, each choosing a sprite index per step. Zombie
 * positions are 2D on the ground plane, while future_position and Bullet work in 3D, turning
 * around the vertical axis. Pickup, Doorway and Check only hold what their constructors store.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RE_Attempt
{
    /// <summary>
    /// Serves three enemy kinds chosen by the type string: "zombie", "brute" and "boss"; any other
    /// string keeps the field defaults and Update changes nothing for it.
    /// </summary>
    public class Zombie
    {
        //parameters
        public Vector2 pos;
        public bool on = false;
        public int dead_time = 100;
        /// <summary>
        /// Index of the sprite frame to draw; the zombie uses 0–2, the brute 7–9 and the boss
        /// 14–15.
        /// </summary>
        public int zombie_image = 1;
        public float leftrightRot = 0;
        public Vector2 target = new Vector2(0,0);
        public float target_leftrightRot = 0;
        public float speed = 0.03f;
        public float rotationSpeed = 0.025f;
        public float sensibility = 0.025f;
        public bool active = false;
        /// <summary>
        /// Counts down while idle; for the boss it instead drives a repeating 500-step cycle.
        /// </summary>
        public int decision_timer = 0;
        public int max_decision_timer = 100;
        public float life = 2;
        public float zombie_run = 0;
        /// <summary>
        /// Replaced in the constructor by a generator seeded from the caller, so the same seed
        /// gives the same sequence of wander choices.
        /// </summary>
        public Random RandomSource = new Random();
        public int level = 0;

        public string type = "";
        public int zombie_texture = 0;

        /// <summary>
        /// Vertical offset: the brute bobs it between about -0.5 and 0.5, and the boss raises and
        /// lowers it in steps of 1.
        /// </summary>
        public float hover = 0;
        public int hover_dir = 0;

        public Zombie(string ntype,Vector2 npos, float lr,bool act, Vector2 targ, int nlevel, int seed)
        {
            type = ntype;
            on = true;
            RandomSource = new Random(seed);
            pos = npos;
            leftrightRot = lr;
            active = act;
            target = targ;

            level = nlevel;
            hover = 0;
            hover_dir = 0;

            if (type == "zombie")
            {
                zombie_image = 0;
                speed = 0.03f;
                life = 2;
                zombie_texture = 0;
            }
            if (type == "brute")
            {
                speed = 0.06f;
                zombie_image = 7;
                life = 6;
                zombie_texture = 1;
            }
            // The boss keeps the default speed and starts active with the timer at 450, so its
            // first cycle is shorter than the 500 it restarts at.
            if (type == "boss")
            {
                hover = 2;
                life = 10000;
                zombie_texture = 2;
                zombie_image = 14;
                decision_timer = 450;
                active = true;
            }
        }

        public void Update()
        {
            
            #region Boss
            if (type == "boss")
            {
                if (active)
                {
                    if (life > 0)
                    {
                        // Worked cycle: from 450 the timer falls to 0, with hover rising by 1 on
                        // each of the 50 steps from 150 to 101. The reset to 500 then lowers hover
                        // by 1 on the 50 steps from 500 to 451, so hover swings between 2 and 52.
                        decision_timer--;
                        if (decision_timer <= 0)
                        {
                            decision_timer = 500;
                        }
                        // Image 15 shows during two 50-step windows per cycle, image 14 otherwise.
                        if ((decision_timer > 400 && decision_timer <= 450) || (decision_timer > 150 && decision_timer <= 200))
                        {
                            zombie_image = 15;
                        }
                        else { zombie_image = 14; }

                        if (decision_timer > 450) { hover -= 1; }
                        if (decision_timer > 100 && decision_timer <= 150) { hover += 1; }
                    }
                    else
                    {
                        // Once life is spent the boss sinks one unit per step; from hover 2 it
                        // takes 103 steps to pass -100 and turn inactive, after which Update no
                        // longer touches it.
                        hover -= 1;
                        if (hover < -100) { active = false; }
                    }
                }
            }
            #endregion
            #region Zombie
            if (type == "zombie")
            {
                if (!active)
                {
                    zombie_image = 0;
                    // While idle, leftrightRot eases toward target_leftrightRot by 0.01 per step,
                    // and the check below snaps it once within 0.01, since fixed steps could
                    // otherwise overshoot back and forth.
                    if (target_leftrightRot != leftrightRot)
                    {
                        if (leftrightRot < target_leftrightRot) { leftrightRot += .01f; }
                        else { leftrightRot -= .01f; }
                    }
                    if (leftrightRot >= target_leftrightRot - .01f && leftrightRot <= target_leftrightRot + .01f) { target_leftrightRot = leftrightRot; }

                    decision_timer -= 1;
                    if (decision_timer <= 0)
                    {
                        decision_timer = max_decision_timer;
                        // Next(0, 2) yields 0 or 1. Both stop any turning: 0 keeps standing for
                        // another full timer, while 1 picks a target up to 10 units away on each
                        // axis (Next(-10, 11) gives -10 to 10) and starts walking.
                        int rand = RandomSource.Next(0, 2);
                        if (rand == 0)
                        {
                            target_leftrightRot = leftrightRot;
                        }
                        if (rand == 1)
                        {
                            target_leftrightRot = leftrightRot;
                            target = new Vector2(pos.X + RandomSource.Next(-10, 11), pos.Y + RandomSource.Next(-10, 11));
                            active = true;
                        }
                    }
                }
                else
                {
                    // The walk animation advances 0.5 per step and wraps after passing 40, a cycle
                    // of about 80 steps showing images 1, 0, 2, 0 in quarters.
                    zombie_run += .5f;
                    if (zombie_run > 40) { zombie_run = 0; }
                    if (zombie_run < 10) { zombie_image = 1; }
                    else if (zombie_run >= 10 && zombie_run < 20) { zombie_image = 0; }
                    else if (zombie_run >= 20 && zombie_run < 30) { zombie_image = 2; }
                    else { zombie_image = 0; }

                    // The timer only drops here while above max_decision_timer; otherwise it keeps
                    // the value set when the walk began, so the next idle phase waits a full
                    // max_decision_timer.
                    if (decision_timer > max_decision_timer) { decision_timer -= 1; }

                    // Nudging the target off pos keeps toTarget from being a zero vector, which
                    // Normalize would turn into NaN components.
                    if (target == pos) { target.X += 1; }
                    Vector2 toTarget = target - pos;
                    toTarget.Normalize();
                    leftrightRot = (float)Math.Atan2(toTarget.Y, toTarget.X);
                    // At 0.03 per step, a 10-unit walk takes up to about 333 steps; it ends once
                    // pos is within 1 unit of the target on both axes.
                    pos += toTarget * speed;
                    if (pos.X < target.X + 1 && pos.X > target.X - 1 && pos.Y < target.Y + 1 && pos.Y > target.Y - 1) { active = false; }
                }
            }
            #endregion
            #region Brute
            if (type == "brute")
            {
                // Bobbing runs whether or not the brute walks: hover climbs 0.02 per step to 0.5,
                // then falls to -0.5, about 25 steps up from 0 and 50 per swing after that.
                if (hover_dir == 0) { hover += .02f; if (hover >= .5) { hover_dir = 1; } }
                else { hover -= .02f; if (hover <= -.5) { hover_dir = 0; } }

                if (!active)
                {
                    zombie_image = 7;
                    if (target_leftrightRot != leftrightRot)
                    {
                        if (leftrightRot < target_leftrightRot) { leftrightRot += .01f; }
                        else { leftrightRot -= .01f; }
                    }
                    if (leftrightRot >= target_leftrightRot - .01f && leftrightRot <= target_leftrightRot + .01f) { target_leftrightRot = leftrightRot; }

                    decision_timer -= 1;
                    if (decision_timer <= 0)
                    {
                        decision_timer = max_decision_timer;
                        int rand = RandomSource.Next(0, 2);
                        if (rand == 0)
                        {
                            target_leftrightRot = leftrightRot;
                        }
                        if (rand == 1)
                        {
                            target_leftrightRot = leftrightRot;
                            target = new Vector2(pos.X + RandomSource.Next(-10, 11), pos.Y + RandomSource.Next(-10, 11));
                            active = true;
                        }
                    }
                }
                else
                {
                    // The brute animates twice as fast as the zombie, cycling images 8, 7, 9, 7
                    // over about 41 steps, and moves 0.06 per step.
                    zombie_run += 1f;
                    if (zombie_run > 40) { zombie_run = 0; }
                    if (zombie_run < 10) { zombie_image = 8; }
                    else if (zombie_run >= 10 && zombie_run < 20) { zombie_image = 7; }
                    else if (zombie_run >= 20 && zombie_run < 30) { zombie_image = 9; }
                    else { zombie_image = 7; }

                    if (decision_timer > max_decision_timer) { decision_timer -= 1; }

                    if (target == pos) { target.X += 1; }
                    Vector2 toTarget = target - pos;
                    toTarget.Normalize();
                    leftrightRot = (float)Math.Atan2(toTarget.Y, toTarget.X);
                    pos += toTarget * speed;
                    if (pos.X < target.X + 1 && pos.X > target.X - 1 && pos.Y < target.Y + 1 && pos.Y > target.Y - 1) { active = false; }
                }
            }
            #endregion
        }

        /// <summary>
        /// Predicts where one step along a local direction would put the zombie, without moving it.
        /// vectorToAdd is turned by leftrightRot about the vertical axis and its height dropped,
        /// and its X and Z are scaled by speed and added to the 2D pos. pos.Y maps to Z at a fixed
        /// height of 1, so (0,0,-1) with leftrightRot 0 and pos (5,5) gives (5, 1, 4.97).
        /// </summary>
        public Vector3 future_position(Vector3 vectorToAdd)
        {
            Vector3 futurePosition = new Vector3(0, 0, 0);
            // This is how much I should move
            Matrix rotationMatrix = Matrix.CreateRotationY(leftrightRot);
            //The direction i am walking towards
            Vector3 heading = Vector3.Transform(vectorToAdd, rotationMatrix);
            heading.Y = 0;
            Vector2 cur_pos = pos + speed * new Vector2(heading.X, heading.Z);
            futurePosition = new Vector3(cur_pos.X, 1f, cur_pos.Y);
            return futurePosition;
        }
    }
    /// <summary>
    /// An item placed in a level; model and texture are indices chosen from name.
    /// </summary>
    public class Pickup
    {
        public Vector3 pos;//position
        public string name;
        public int count;
        public bool active;
        public int level;

        public int model;
        public int texture;

        public Pickup(Vector3 npos, string names, int ncount, int nlevel)
        {
            level = nlevel;
            active = true;
            pos = npos;
            name = names;
            count = ncount;
            // Unknown names leave model and texture at 0, the same indices as HG Bullets; both
            // chips share index 1.
            switch (name)
            {
                case "HG Bullets":
                    model = 0;
                    texture = 0;
                    break;
                case "Machine Gun Chip":
                    model = 1;
                    texture = 1;
                    break;
                case "Shotgun Chip":
                    model = 1;
                    texture = 1;
                    break;
                case "Shotgun Shells":
                    model = 2;
                    texture = 2;
                    break;
            }
        }

    }
    class Doorway
    {
        public Vector2 pos;
        public string[] message = new string[5];
        /// <summary>
        /// Position and level index this doorway leads to.
        /// </summary>
        public Vector2 dest;
        public int level_dest;
        public Doorway(Vector2 npos, string[] mess, Vector2 ndest, int nlevel)
        {
            pos = npos;
            // mess must hold at least five entries; they are copied one by one into this object's
            // own array, so later changes to the caller's array don't reach it.
            for (int n = 0; n < 5; n++) { message[n] = mess[n]; }
            dest = ndest;
            level_dest = nlevel;
        }
    }
    /// <summary>
    /// An inspectable spot with five message lines; the constructor leaves look_image off and
    /// which_image at 0.
    /// </summary>
    class Check
    {
        public Vector2 pos;
        public string[] message = new string[5];
        public bool look_image = false;
        public int which_image = 0;
        public Check(Vector2 npos, string[] mess)
        {
            pos = npos;
            // Same five-entry copy as Doorway, with the same minimum length on mess.
            for(int n=0;n<5;n++){message[n] = mess[n];}
        }
    }
    public class Bullet
    {
        public Vector3 pos;
        public float leftrightRot;
        public float damage;
        public string type;
        public float speed;

        public int dead_time = 0;

        public Bullet(Vector3 npos, float lr, string t)
        {
            pos = npos;
            leftrightRot = lr;
            type = t;

            // Only "laser" sets speed and damage; any other type keeps speed 0 and never moves in
            // Update.
            switch (type)
            {
                case "laser":
                    speed = 2f;
                    damage = 1;
                    break;
            }
        }

        public void Update()
        {
            switch (type)
            {
                case "laser":
                    {
                        // Forward is -Z turned by leftrightRot about the vertical axis; with
                        // leftrightRot 0, each call lowers pos.Z by 2.
                        Matrix rotationMatrix = Matrix.CreateRotationY(leftrightRot);
                        //The direction i am walking towards
                        Vector3 heading = Vector3.Transform(new Vector3(0, 0, -1), rotationMatrix );
                        pos += speed * heading;
                    }
                    break;
            }
        }
    }
}
