/*
 * Loads every texture, model, song and sound effect the game uses through the shared
 * ContentManager, stores each one in a fixed field or array slot of Game1, and resets the starting
 * game state in the same pass. load_stuff starts the looping background song. It then wipes the 4
 * by 3 inventory grid and seeds it with a handgun and eight handgun bullets. Last, it fills the
 * zombie, bullet and pickup pools with inactive template entries. The order of assignments sets
 * what each array index means, and calling it again restarts the music and resets inventory and
 * pools, while ContentManager returns its cached assets for names it has already loaded.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace RE_Attempt
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Must run after Content is usable and after every target array has been allocated. The
        /// highest indices written are 87 for backgrounds, 25 for man, 24 for sounds, 15 for
        /// enemy_model, 14 for chris, 10 for enter and 2 for enemy_image and the pickup arrays, so
        /// each array needs at least one more slot than its highest index.
        /// </summary>
        public void load_stuff()
        {
            // Asset names are relative to the content root and must match the built asset names
            // exactly, including spaces and subfolders such as bedroom/ or blockking/; a wrong
            // name throws when it is loaded.
            plot = Content.Load<Texture2D>("plot");
            controls = Content.Load<Texture2D>("controls");
            more_games = Content.Load<Texture2D>("more_games");
            menu_eye = Content.Load<Texture2D>("menu_eye");
            computer_monitor = Content.Load<Texture2D>("computer_monitor");
            inv_8key = Content.Load<Texture2D>("8key_small");
            // The music is loaded as a Song, which MediaPlayer plays, unlike the SoundEffect
            // entries further down.
            music=Content.Load<Song>("Sounds/music");
            // Stopping first ends whatever MediaPlayer was already playing. IsRepeating is a
            // MediaPlayer-wide setting, so setting it just after Play still makes this song loop.
            MediaPlayer.Stop();
            MediaPlayer.Play(music);
            MediaPlayer.IsRepeating = true;
            // Clears the inventory grid, where bags holds item names and count the quantity for
            // the same [i, j] slot; the cleared values are an empty string and 0. The bounds 4 and
            // 3 are hard-coded, so both arrays must be at least 4 by 3.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bags[i, j] = "";
                    count[i, j] = 0;
                }
            }
            // Starting inventory: the handgun sits in [0,0] with its count left at 0, and the
            // bullets sit in [1,0] with a count of 8. The clearing loop has to run first so that
            // items left from an earlier call do not remain beside these.
            bags[0, 0] = "Hand Gun";
            bags[1, 0] = "HG Bullets";
            count[1, 0] = 8;
            ckey = Content.Load<Texture2D>("ckey");
            card = Content.Load<Texture2D>("card");
            // Pickup models and textures are paired by index: 0 is hgammo, 1 is chip and 2 is
            // shells. Slots 0 and 2 both load the asset named red, as laser_image does later, and
            // ContentManager caches by name, so all three receive the same Texture2D instance.
            pickup_model[0] = Content.Load<Model>("hgammo");
            pickup_texture[0] = Content.Load<Texture2D>("red");
            pickup_model[1] = Content.Load<Model>("chip");
            pickup_texture[1] = Content.Load<Texture2D>("chip_image");
            pickup_model[2] = Content.Load<Model>("shells");
            pickup_texture[2] = Content.Load<Texture2D>("red");
            // chris holds 15 frames in two runs: indices 0 to 8 are bad1 to bad9 and indices 9 to
            // 14 are chris_die1 to chris_die6, so the die frames start at index 9.
            chris[0] = Content.Load<Texture2D>("bedroom/bad1");
            chris[1] = Content.Load<Texture2D>("bedroom/bad2");
            chris[2] = Content.Load<Texture2D>("bedroom/bad3");
            chris[3] = Content.Load<Texture2D>("bedroom/bad4");
            chris[4] = Content.Load<Texture2D>("bedroom/bad5");
            chris[5] = Content.Load<Texture2D>("bedroom/bad6");
            chris[6] = Content.Load<Texture2D>("bedroom/bad7");
            chris[7] = Content.Load<Texture2D>("bedroom/bad8");
            chris[8] = Content.Load<Texture2D>("bedroom/bad9");
            chris[9] = Content.Load<Texture2D>("bedroom/chris_die1");
            chris[10] = Content.Load<Texture2D>("bedroom/chris_die2");
            chris[11] = Content.Load<Texture2D>("bedroom/chris_die3");
            chris[12] = Content.Load<Texture2D>("bedroom/chris_die4");
            chris[13] = Content.Load<Texture2D>("bedroom/chris_die5");
            chris[14] = Content.Load<Texture2D>("bedroom/chris_die6");
            // sounds holds 25 effects at indices 0 to 24, and an effect is identified only by its
            // position here. Inserting a sound in the middle shifts every later index, so append
            // new sounds at the end. Related variants sit together, for example zombie_die_1 to 4
            // at 8 to 11 and brute_see1 to 4 at 18 to 21.
            sounds[0] = Content.Load<SoundEffect>("Sounds/beep");
            sounds[1] = Content.Load<SoundEffect>("Sounds/buzzer");
            sounds[2] = Content.Load<SoundEffect>("Sounds/click");
            sounds[3] = Content.Load<SoundEffect>("Sounds/handgun");
            sounds[4] = Content.Load<SoundEffect>("Sounds/see_1");
            sounds[5] = Content.Load<SoundEffect>("Sounds/see_2");
            sounds[6] = Content.Load<SoundEffect>("Sounds/see_3");
            sounds[7] = Content.Load<SoundEffect>("Sounds/see_4");
            sounds[8] = Content.Load<SoundEffect>("Sounds/zombie_die_1");
            sounds[9] = Content.Load<SoundEffect>("Sounds/zombie_die_2");
            sounds[10] = Content.Load<SoundEffect>("Sounds/zombie_die_3");
            sounds[11] = Content.Load<SoundEffect>("Sounds/zombie_die_4");
            sounds[12] = Content.Load<SoundEffect>("Sounds/real_evil");
            sounds[13] = Content.Load<SoundEffect>("Sounds/dead");
            sounds[14] = Content.Load<SoundEffect>("Sounds/chris_bang");
            sounds[15] = Content.Load<SoundEffect>("Sounds/chris_roar");
            sounds[16] = Content.Load<SoundEffect>("Sounds/chrisdie");
            sounds[17] = Content.Load<SoundEffect>("Sounds/pop_sound");
            sounds[18] = Content.Load<SoundEffect>("Sounds/brute_see1");
            sounds[19] = Content.Load<SoundEffect>("Sounds/brute_see2");
            sounds[20] = Content.Load<SoundEffect>("Sounds/brute_see3");
            sounds[21] = Content.Load<SoundEffect>("Sounds/brute_see4");
            sounds[22] = Content.Load<SoundEffect>("Sounds/brute_dead");
            sounds[23] = Content.Load<SoundEffect>("Sounds/jump_sound");
            sounds[24] = Content.Load<SoundEffect>("Sounds/breach");
            // Item icons are kept in separate fields instead of an array. HG Bullets is an asset
            // name containing a space, matching the item name seeded into bags above.
            handgun = Content.Load<Texture2D>("hand_gun");
            hg_bullets = Content.Load<Texture2D>("HG Bullets");
            mgun = Content.Load<Texture2D>("mgun");
            shells_image = Content.Load<Texture2D>("shells_image");
            bootgun_image = Content.Load<Texture2D>("bootgun_image");
            clear_messages();
            Front_Texture = Content.Load<Texture2D>("Front_Texture");
            Gold_Border = Content.Load<Texture2D>("Gold_Border");
            white = Content.Load<Texture2D>("white");
            laser_image = Content.Load<Texture2D>("red");
            laser = Content.Load<Model>("laser");
            // enemy_image has one entry per enemy kind (0 zombie, 1 brute, 2 boss). enemy_model
            // stores each kind's frames back to back: 0 to 6 hold zombie, zombie_walk1 and 2, and
            // zombie_die1 to 4; 7 to 13 hold brute_1 to 3 and brute_die1 to 4; 14 and 15 hold boss
            // and boss2. Each kind's frames therefore start at offsets 0, 7 and 14.
            enemy_image[0]=Content.Load<Texture2D>("zombie_image");
            enemy_model[0] = Content.Load<Model>("zombie");
            enemy_model[1] = Content.Load<Model>("zombie_walk1");
            enemy_model[2] = Content.Load<Model>("zombie_walk2");
            enemy_model[3] = Content.Load<Model>("zombie_die1");
            enemy_model[4] = Content.Load<Model>("zombie_die2");
            enemy_model[5] = Content.Load<Model>("zombie_die3");
            enemy_model[6] = Content.Load<Model>("zombie_die4");
            enemy_image[1] = Content.Load<Texture2D>("brute_image");
            enemy_model[7] = Content.Load<Model>("brute_1");
            enemy_model[8] = Content.Load<Model>("brute_2");
            enemy_model[9] = Content.Load<Model>("brute_3");
            enemy_model[10] = Content.Load<Model>("brute_die1");
            enemy_model[11] = Content.Load<Model>("brute_die2");
            enemy_model[12] = Content.Load<Model>("brute_die3");
            enemy_model[13] = Content.Load<Model>("brute_die4");
            enemy_image[2] = Content.Load<Texture2D>("boss_image");
            enemy_model[14] = Content.Load<Model>("boss");
            enemy_model[15] = Content.Load<Model>("boss2");
            // man packs the player's model sets into one 26-entry array: 0 is man, 1 to 4 are the
            // walk models, 5 to 11 the aim models, 12 to 19 the mgun models and 20 to 25 the boot
            // models. A frame in a set is found by adding its position to the set's start offset.
            man[0] = Content.Load<Model>("man");
            man[1] = Content.Load<Model>("man_walk_1");
            man[2] = Content.Load<Model>("man_walk_2");
            man[3] = Content.Load<Model>("man_walk_3");
            man[4] = Content.Load<Model>("man_walk_4");
            man[5] = Content.Load<Model>("man_aim_1");
            man[6] = Content.Load<Model>("man_aim_2");
            man[7] = Content.Load<Model>("man_aim_3");
            man[8] = Content.Load<Model>("man_aim_4");
            man[9] = Content.Load<Model>("man_aim_5");
            man[10] = Content.Load<Model>("man_aim_6");
            man[11] = Content.Load<Model>("man_aim_7");
            man[12] = Content.Load<Model>("man_mgun1");
            man[13] = Content.Load<Model>("man_mgun2");
            man[14] = Content.Load<Model>("man_mgun3");
            man[15] = Content.Load<Model>("man_mgun4");
            man[16] = Content.Load<Model>("man_mgun5");
            man[17] = Content.Load<Model>("man_mgun6");
            man[18] = Content.Load<Model>("man_mgun7");
            man[19] = Content.Load<Model>("man_mgun8");
            man[20] = Content.Load<Model>("boot_1");
            man[21] = Content.Load<Model>("boot_2");
            man[22] = Content.Load<Model>("boot_3");
            man[23] = Content.Load<Model>("boot_4");
            man[24] = Content.Load<Model>("boot_5");
            man[25] = Content.Load<Model>("boot_6");
            man_image= Content.Load<Texture2D>("man_image");
            // backgrounds holds 88 textures at indices 0 to 87. They are mostly room images
            // grouped by area, with overlay layers such as the _foreground and _backwall images
            // and close-up images like wallet, note or closet_key stored among them. Position
            // alone identifies an image, so add new entries after index 87 to keep the existing
            // indices stable.
            backgrounds[0] = Content.Load<Texture2D>("family_A");
            backgrounds[1] = Content.Load<Texture2D>("family_A_tv");
            backgrounds[2] = Content.Load<Texture2D>("family_B");
            backgrounds[3] = Content.Load<Texture2D>("hall_A");
            backgrounds[4] = Content.Load<Texture2D>("hall_A_wall");
            backgrounds[5] = Content.Load<Texture2D>("hall_B");
            backgrounds[6] = Content.Load<Texture2D>("hall_B_rails");
            backgrounds[7] = Content.Load<Texture2D>("kitchen_A");
            backgrounds[8] = Content.Load<Texture2D>("kitchen_A_chair");
            backgrounds[9] = Content.Load<Texture2D>("kitchen_B");
            backgrounds[10] = Content.Load<Texture2D>("kitchen_B_foreground");
            backgrounds[11] = Content.Load<Texture2D>("kitchen_C");
            backgrounds[12] = Content.Load<Texture2D>("dining_C");
            backgrounds[13] = Content.Load<Texture2D>("dining_A");
            backgrounds[14] = Content.Load<Texture2D>("basement_A");
            backgrounds[15] = Content.Load<Texture2D>("basement_C");
            backgrounds[16] = Content.Load<Texture2D>("basement_B");
            backgrounds[17] = Content.Load<Texture2D>("basement_C2");
            backgrounds[18] = Content.Load<Texture2D>("office_B");
            backgrounds[19] = Content.Load<Texture2D>("office_A");
            backgrounds[20] = Content.Load<Texture2D>("office_A2");
            backgrounds[21] = Content.Load<Texture2D>("uphall_B");
            backgrounds[22] = Content.Load<Texture2D>("uphall_B2");
            backgrounds[23] = Content.Load<Texture2D>("uphall_A");
            backgrounds[24] = Content.Load<Texture2D>("uphall_B3");
            backgrounds[25] = Content.Load<Texture2D>("uphall_C");
            backgrounds[26] = Content.Load<Texture2D>("office2");
            backgrounds[27] = Content.Load<Texture2D>("hall_7");
            backgrounds[28] = Content.Load<Texture2D>("basement_8");
            backgrounds[29] = Content.Load<Texture2D>("wallet");
            backgrounds[30] = Content.Load<Texture2D>("note");
            backgrounds[31] = Content.Load<Texture2D>("Basement_Computer");
            backgrounds[32] = Content.Load<Texture2D>("hall_B_backwall");
            backgrounds[33] = Content.Load<Texture2D>("family_B_backwall");
            backgrounds[34] = Content.Load<Texture2D>("kitchen_A_backwall");
            backgrounds[35] = Content.Load<Texture2D>("dining_C_backwall");
            backgrounds[36] = Content.Load<Texture2D>("dining_A_backwall");
            backgrounds[37] = Content.Load<Texture2D>("basement_A_backwall");
            backgrounds[38] = Content.Load<Texture2D>("attic_A");
            backgrounds[39] = Content.Load<Texture2D>("attic_A_foreground");
            backgrounds[40] = Content.Load<Texture2D>("attic_B");
            backgrounds[41] = Content.Load<Texture2D>("attic_B_foreground");
            backgrounds[42] = Content.Load<Texture2D>("attic_C");
            backgrounds[43] = Content.Load<Texture2D>("attic_C_foreground");
            backgrounds[44] = Content.Load<Texture2D>("kings");
            backgrounds[45] = Content.Load<Texture2D>("blue_man_1");
            backgrounds[46] = Content.Load<Texture2D>("blue_man_2");
            backgrounds[47] = Content.Load<Texture2D>("blue_man_3");
            backgrounds[48] = Content.Load<Texture2D>("red_man_1");
            backgrounds[49] = Content.Load<Texture2D>("red_man_2");
            backgrounds[50] = Content.Load<Texture2D>("red_man_3");
            backgrounds[51] = Content.Load<Texture2D>("closet_key");
            backgrounds[52] = Content.Load<Texture2D>("bedroom/bed_A");
            backgrounds[53] = Content.Load<Texture2D>("bedroom/bed_A_foreground");
            backgrounds[54] = Content.Load<Texture2D>("bedroom/bed_B");
            backgrounds[55] = Content.Load<Texture2D>("bedroom/bed_C");
            backgrounds[56] = Content.Load<Texture2D>("bedroom/meds");
            backgrounds[57] = Content.Load<Texture2D>("bedroom/pda");
            backgrounds[58] = Content.Load<Texture2D>("blockking/block_A1");
            backgrounds[59] = Content.Load<Texture2D>("blockking/block_A2");
            backgrounds[60] = Content.Load<Texture2D>("blockking/block_B");
            backgrounds[61] = Content.Load<Texture2D>("blockking/block_D");
            backgrounds[62] = Content.Load<Texture2D>("blockking/block_D_foreground");
            backgrounds[63] = Content.Load<Texture2D>("blockking/block_E");
            backgrounds[64] = Content.Load<Texture2D>("blockking/block_E_foreground");
            backgrounds[65] = Content.Load<Texture2D>("blockking/block_F");
            backgrounds[66] = Content.Load<Texture2D>("green_portal");
            backgrounds[67] = Content.Load<Texture2D>("blockking/block2_A");
            backgrounds[68] = Content.Load<Texture2D>("blockking/block2_B");
            backgrounds[69] = Content.Load<Texture2D>("blockking/block2_C");
            backgrounds[70] = Content.Load<Texture2D>("blockking/upper left");
            backgrounds[71] = Content.Load<Texture2D>("blockking/upper right");
            backgrounds[72] = Content.Load<Texture2D>("blockking/bottom left");
            backgrounds[73] = Content.Load<Texture2D>("blockking/bottom right1");
            backgrounds[74] = Content.Load<Texture2D>("blockking/bottom right2");
            backgrounds[75] = Content.Load<Texture2D>("blockking/bottom right2_foreground");
            backgrounds[76] = Content.Load<Texture2D>("downstairs_closet");
            backgrounds[77] = Content.Load<Texture2D>("en/en_1");
            backgrounds[78] = Content.Load<Texture2D>("en/en_2");
            backgrounds[79] = Content.Load<Texture2D>("en/en_3");
            backgrounds[80] = Content.Load<Texture2D>("en/en_4");
            backgrounds[81] = Content.Load<Texture2D>("en/en_5");
            backgrounds[82] = Content.Load<Texture2D>("8key");
            backgrounds[83] = Content.Load<Texture2D>("garageA");
            backgrounds[84] = Content.Load<Texture2D>("garageA_foreground");
            backgrounds[85] = Content.Load<Texture2D>("garageB");
            backgrounds[86] = Content.Load<Texture2D>("panel1");
            backgrounds[87] = Content.Load<Texture2D>("panel2");
            // enter holds enter_1 to enter_11 from the bedroom folder at indices 0 to 10.
            enter[0] = Content.Load<Texture2D>("bedroom/enter_1");
            enter[1] = Content.Load<Texture2D>("bedroom/enter_2");
            enter[2] = Content.Load<Texture2D>("bedroom/enter_3");
            enter[3] = Content.Load<Texture2D>("bedroom/enter_4");
            enter[4] = Content.Load<Texture2D>("bedroom/enter_5");
            enter[5] = Content.Load<Texture2D>("bedroom/enter_6");
            enter[6] = Content.Load<Texture2D>("bedroom/enter_7");
            enter[7] = Content.Load<Texture2D>("bedroom/enter_8");
            enter[8] = Content.Load<Texture2D>("bedroom/enter_9");
            enter[9] = Content.Load<Texture2D>("bedroom/enter_10");
            enter[10] = Content.Load<Texture2D>("bedroom/enter_11");
            
            // One template Zombie is built and written into every slot of zombies, and its on flag
            // is cleared inside the loop. If Zombie is a class, every slot refers to this same
            // object. If it is a struct, each slot gets a copy taken at the moment of assignment.
            // zombies.Count() is the System.Linq extension, which on an array returns its Length,
            // so the loop covers every slot.
            Zombie zo = new Zombie("zombie", new Vector2(2, 30), 0, false, new Vector2(4, 29),0,0);
            for (int i = 0; i < zombies.Count(); i++)
            {
                zombies[i] = zo;
                zo.on = false;
            }
            
            // Every bullet slot receives the same blank bullet, placed at the origin with 0 and an
            // empty string, which resets the whole pool.
            Bullet blank_bullet = new Bullet(new Vector3(0, 0, 0), 0, "");
            for (int i = 0; i < bullets.Count(); i++ )
            {
                bullets[i] = blank_bullet;
            }
            
            // Every pickup slot gets the same template at the origin, and active is then cleared
            // through each slot, so the pool starts with no pickup active whether Pickup is a
            // class or a struct.
            Pickup p = new Pickup(new Vector3(0,0,0), "", 0,0);
            for (int i = 0; i < pickups.Count(); i++)
            {
                pickups[i] = p;
                pickups[i].active = false;
            }
        }
    }
}
