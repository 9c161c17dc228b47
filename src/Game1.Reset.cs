/*
 * Restores the game to its starting state and manages fixed-size pools of pickups, zombies and
 * bullets. reset_game moves the player back to the start and refills the inventory grid. It then
 * marks every pool slot free by writing a template object into it, refills the zombie and pickup
 * pools through Add_Zombie and Add_Pickup, clears many story, puzzle, menu and camera fields, and
 * finally calls Set_Level(0). The Add_ methods share one scheme: scan from index 0 for the first
 * slot flagged free (on, active, or an empty bullet type) and overwrite it, so the pools must be
 * cleared before they are refilled. Random_Sound plays one entry of sounds, picked at random from
 * an inclusive index range.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
namespace RE_Attempt
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The steps run in a fixed order: clear the pools, add entries, deactivate the extra
        /// zombie slots, reset the scalar fields, and load level 0 last.
        /// </summary>
        public void reset_game()
        {
            // Only X and Z of the player position are set here; Y keeps whatever value it already
            // had.
            pos.X = 10.0f;
            pos.Z = 4f;
            // The bounds 4 and 3 are written in by hand. They must match the dimensions of bags
            // and count, or the loop either throws an index error or leaves some slots uncleared.
            for (int i = 0; i < 4; i++)
            {
                for (int ii = 0; ii < 3; ii++)
                {
                    bags[i, ii] = "";
                    count[i, ii] = 0;
                }
            }
            // bags holds item names and count holds the matching quantities at the same indices.
            // The starting kit is a hand gun in [0,0] and 8 HG Bullets in [1,0].
            bags[0, 0] = "Hand Gun";
            bags[1, 0] = "HG Bullets";
            count[1, 0] = 8;
            clear_messages();

            // This template is written into every zombie slot so that the slots read as free
            // before the Add_Zombie calls below.
            Zombie temp = new Zombie("zombie", new Vector2(2, 30), 0, false, new Vector2(4, 29),0,0);
            for (int i = 0; i < zombies.Count(); i++)
            {
                zombies[i] = temp;
                temp.on = false;
            } 

            // Add_Bullet treats a bullet whose type is the empty string as a free slot, so filling
            // the pool with this template frees every bullet.
            Bullet btemp = new Bullet(new Vector3(0, 0, 0), 0, "");
            for (int i = 0; i < bullets.Count(); i++)
            {
                bullets[i] = btemp;
            }

            // Each pickup slot is overwritten and its active flag cleared, which lets Add_Pickup
            // reuse slots starting from index 0.
            Pickup ptemp = new Pickup(new Vector3(0, 0, 0), "",0,0);
            for (int i = 0; i < pickups.Count(); i++)
            {
                pickups[i] = ptemp;
                pickups[i].active = false;
            }

            // Seventeen zombies are added here. Add_Zombie always takes the lowest free slot, so
            // the order of these calls decides their indices, and the deactivation loop further
            // down depends on that.
            temp = new Zombie("zombie", new Vector2(36, 31), 0, false, new Vector2(36, 30),0,1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(30, 9), 0, false, new Vector2(30, 10),0,1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(23, 2), 0, false, new Vector2(24, 2),2,2);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(2,2), 0, false, new Vector2(2, 3), 2, 2);
            Add_Zombie(temp);            
            temp = new Zombie("zombie", new Vector2(27, 20), 0, false, new Vector2(26, 20), 1,3);
            Add_Zombie(temp);
            temp = new Zombie("zombie", new Vector2(45,19), 0, false, new Vector2(44,19), 1,3);
            Add_Zombie(temp);
            temp = new Zombie("zombie", new Vector2(12, 19), 0, false, new Vector2(10, 19), 3, 4);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(28, 16), 0, false, new Vector2(28,17), 6, 5);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(13, 33), 0, false, new Vector2(12, 33), 6, 6);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(44, 41), 0, false, new Vector2(45, 41), 6, 6);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(45, 13), 0, false, new Vector2(44, 13), 6, 6);
            Add_Zombie(temp);
            temp = new Zombie("boss", new Vector2(15, 25), 0, false, new Vector2(44, 13), 7, 7);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(45, 3), 0, false, new Vector2(44, 3), 8, 8);
            Add_Zombie(temp);
            temp = new Zombie("zombie", new Vector2(80, 3), 0, false, new Vector2(81, 3), 8, 10);
            Add_Zombie(temp);
            temp = new Zombie("zombie", new Vector2(90, 3), 0, false, new Vector2(91, 3), 8, 11);
            Add_Zombie(temp);
            temp = new Zombie("zombie", new Vector2(100, 3), 0, false, new Vector2(101, 3), 8, 12);
            Add_Zombie(temp);
            temp = new Zombie("brute", new Vector2(20, 4), 0, false, new Vector2(19, 4), 9, 1);
            Add_Zombie(temp);


            //0,(-3,0,0) base
            Pickup p1 = new Pickup(new Vector3(0, -3, 0), "HG Bullets", 3, 0);
            Add_Pickup(p1);
            //1,(11, -4, 23) second level father room
            p1 = new Pickup(new Vector3(11, -4, 23), "HG Bullets", 3, 0);
            Add_Pickup(p1);
            //2,(30, -1, 3) upper odd level
            p1 = new Pickup(new Vector3(30, -1, 3), "HG Bullets", 3, 0);
            Add_Pickup(p1);
            //3,(14, -2, 22) private bath bonus
            p1 = new Pickup(new Vector3(14, -2, 22), "HG Bullets", 3, 3);
            Add_Pickup(p1);     
            //4,(56, -4.5, 2) upper floor with spikes
            p1 = new Pickup(new Vector3(56, -4.5f, 2), "HG Bullets", 9, 5);
            Add_Pickup(p1);
            //5,(51, -4.5, 23)
            p1 = new Pickup(new Vector3(51, -4.5f, 23), "HG Bullets", 9, 5);
            Add_Pickup(p1);
            //6,(44, -4.5, 14)
            p1 = new Pickup(new Vector3(44, -4.5f, 14), "HG Bullets", 9, 5);
            Add_Pickup(p1);
            
            //7,(58, 0, 8) dining room
            p1 = new Pickup(new Vector3(58, 0, 8), "Machine Gun Chip", 0, 5);
            Add_Pickup(p1);
            
            //8,(6, -4.5, 40) bottom floor corner
            p1 = new Pickup(new Vector3(6, -4.5f, 40), "HG Bullets", 12, 6);
            Add_Pickup(p1);
            //9,(50, -4.5, 40) 
            p1 = new Pickup(new Vector3(50, -4.5f, 40), "HG Bullets", 12, 6);
            Add_Pickup(p1);
            
            //10,(0, 4, 2) attic
            p1 = new Pickup(new Vector3(0, 4, 2), "Shotgun Chip", 0, 8);
            Add_Pickup(p1);
            //11,(11,-5,4) base
            p1 = new Pickup(new Vector3(11,-5,4), "Shotgun Shells", 6,8);
            Add_Pickup(p1);
            //12,(25,-5,4) base
            p1 = new Pickup(new Vector3(25, -5, 4), "Shotgun Shells", 6,8);
            Add_Pickup(p1);
                             // Eight more zombies are added after the pickups. If the first
                             // seventeen filled indices 0 to 16, these eight land at 17 to 24.
                             temp = new Zombie("zombie", new Vector2(6, 20), 0, false, new Vector2(6, 21),0,1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(2, 2), 0, false, new Vector2(2, 3), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(3, 31), 0, false, new Vector2(3, 32), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(10, 31), 0, false, new Vector2(10, 30), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(15, 31), 0, false, new Vector2(15, 30), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(37, 14), 0, false, new Vector2(36, 14), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(13, 32), 0, false, new Vector2(13, 33), 0, 1);
            Add_Zombie(temp);
                      temp = new Zombie("zombie", new Vector2(10, 30), 0, false, new Vector2(10, 29), 0, 1);
            Add_Zombie(temp);

            // Clears on for every slot from index 17 to the end, which covers the eight zombies
            // just added. Their data stays in the array, but Add_Zombie now sees those slots as
            // free and may overwrite them.
            for (int i = 17; i < zombies.Count(); i++)
            {
                zombies[i].on = false;
            } 
            win_game = false;
            win_count = 0;
            current_timer = 0;
            destruct_time = 0;
            destruct = false;
            have_8key = false;
            encomplete = false;
            screen1 = 0;
            screen2 = 0;
            screen3 = 0;
            show_hopper_die = 0;
            block_broken2 = false;
            block_broken1 = false;
            pda_index = 0;
            pda_on = false;
            cdeadtime = 0;
            cpos = new Vector2(0, 0);
            cactive = false;
            clife = 10f;
            crun = 0;
            cdir = "x+";
            ctarget = new Vector2(0, 0);
            surprise1 = false;
            surprise2 = false;
            surprise_time = 0;
            death = 0;
            menu_end = 0;
            blue_goalie = 0;
            red_goalie = 0;
            closet_key = false;
            // All four entries of code are zeroed together with current_code.
            code[0] = code[1] = code[2] = code[3] = 0;
            current_code = 0;
            puzzle_pick.X = 0;
            puzzle_pick.Y = 0;
            computer_save = false;
            know_code =false;
            attic_unlock = false;
            // equip starts on the same item name that was placed in bags[0,0].
            equip = "Hand Gun";
            show_inventory = false;
            inv = new Vector2(0, 0);
            has_access_card = false;
            look_image = false;
            wait_image = false;
            which_image = 0;
            level = 0;
            door_check = false;
            which_check = 0;
            show_test = false;
            display_letter = 0;
            change_on = 0;
            running = 0;
            aiming = 0;
            firing = false;
            show_text = false;
            man_model = 0;
            leftrightRot = 0;
            playerDirection.X = 0;
            playerDirection.Y = 0;
            // The player starts facing along negative Z.
            playerDirection.Z = -1;
            camera = 0;  

            // Called last, after level and all other fields are reset, so anything it reads
            // already holds its starting value.
            Set_Level(0);   
        }
        /// <summary>
        /// Stores p in the first inactive slot and marks it active. If every slot is active, the
        /// loop ends and the pickup is dropped without any error.
        /// </summary>
        public void Add_Pickup(Pickup p)
        {
            for (int i = 0; i < pickups.Count(); i++){
                if (!pickups[i].active){
                    pickups[i] = p;
                    pickups[i].active = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Works the same way as Add_Pickup but checks on. Example: if slots 0 and 1 are on and
        /// slot 2 is off, z goes into slot 2. If every slot is on, z is discarded.
        /// </summary>
        public void Add_Zombie(Zombie z)
        {
            for (int i = 0; i < zombies.Count(); i++){
                if (!zombies[i].on){
                    zombies[i] = z;
                    zombies[i].on = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Has no active flag. A slot counts as taken as long as its bullet's type is non-empty, so
        /// a bullet added with an empty type would leave its slot still free. If no slot is free, b
        /// is dropped.
        /// </summary>
        public void Add_Bullet(Bullet b)
        {
            for (int i = 0; i < bullets.Count(); i++)
            {
                if (bullets[i].type == "")
                {
                    bullets[i] = b;      
                    return;              
                }
            }
        }
        public void Random_Sound(int start, int end)
        {
            Random r = new System.Random();
            // Random.Next excludes its upper bound, so end+1 makes end reachable. For example,
            // Random_Sound(2, 4) plays sounds[2], sounds[3] or sounds[4]. end must be a valid
            // index into sounds.
            int next = r.Next(start, end+1);
            sounds[next].Play();
        }
    }
}
