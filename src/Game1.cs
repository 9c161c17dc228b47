/*
 * Holds the shared state of the game class. A plain save record has public fields that mirror the
 * live fields below: flags, the four code digits, camera vectors and a 4-by-3 inventory of item
 * names and counts. Around it sit the storage, input, rendering and gameplay fields that the rest
 * of the partial class reads and writes. The constructor sets up graphics, the content root and
 * gamer services, and subscribes to sign-out so the remembered storage device is dropped when the
 * tracked player leaves. LoadContent here only creates the sprite batch and loads two fonts.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


namespace RE_Attempt
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// XmlSerializer writes each public field as an element named after the field under this
        /// root name, so renaming a field means a file written under the old name no longer fills
        /// it.
        /// </summary>
        [XmlRoot("SaveLevelData")]
        public class SaveGameData
        {
             public bool Save_read_instructions = false;
             /// <summary>
             /// These two have no initializer and so start false, like the live block_broken1 and
             /// block_broken2.
             /// </summary>
             public bool Save_block_broken1, Save_block_broken2;
             public bool saved_computer = false;
             public int storage = 0;
             public bool Save_know_code = false;
             public bool Save_attic_unlock = false;
             public bool Save_closet_key = false;
             public int Save_blue_goalie = 0;
             public int Save_red_goalie = 0;
             public int Save_menu_select = 0;
             public int Save_screen1 = 0;
             public int Save_screen2 = 0;
             public int Save_screen3 = 0;
             public int Save_menu_end = 0;
             public int level = 0;
             /// <summary>
             /// One field per slot of the four-entry code array, which is stored digit by digit
             /// rather than as an array.
             /// </summary>
             public int Save_code1=0, Save_code2=0, Save_code3=0, Save_code4=0;
             /// <summary>
             /// Vector3 is a value type, so new Vector3() is simply (0, 0, 0) until the real
             /// position is copied in.
             /// </summary>
             public Vector3 Save_pos = new Vector3();
             public Vector3 Save_playerdirection = new Vector3();
             public Vector3 Save_lookingat = new Vector3();
             public Vector3 Save_lookingfrom = new Vector3();
             public Vector3 Save_playerup = new Vector3();
             public int Save_camera = 0;
             public bool Save_man_alive = false;

             /// <summary>
             /// Save_countRC holds count[R, C], with row R from 0 to 3 and column C from 0 to 2;
             /// the twelve fields cover the whole 4-by-3 grid.
             /// </summary>
             public int Save_count00 = 0;
             public int Save_count01 = 0;
             public int Save_count02 = 0;
             public int Save_count10 = 0;
             public int Save_count11 = 0;
             public int Save_count12 = 0;
             public int Save_count20 = 0;
             public int Save_count21 = 0;
             public int Save_count22 = 0;
             public int Save_count30 = 0;
             public int Save_count31 = 0;
             public int Save_count32 = 0;
            /// <summary>
            /// The default matches the live equip field, so a fresh record starts with the same
            /// weapon.
            /// </summary>
            public string Save_equip = "Hand Gun";
            public bool Save_has_access_card = false;
            public bool Save_computer_save = false;
            public bool v_attic_unlock = false;
            public bool v_have_8key = false;
            public bool v_closet_key = false;
            public bool v_change2 = false;
            public bool Save_thePlayer = false;
            /// <summary>
            /// The enum is written by name, for example One, and read back the same way.
            /// </summary>
            public PlayerIndex v_myIndex = PlayerIndex.One;
            /// <summary>
            /// v_bagRC mirrors bags[R, C]. A new record starts with Ammo at slot 0,0 and Health at
            /// slot 1,0, with every other slot empty.
            /// </summary>
            public string v_bag00="Ammo", v_bag01 = "", v_bag02 = "";
            public string v_bag10 = "Health", v_bag11 = "", v_bag12 = "";
            public string v_bag20 = "", v_bag21 = "", v_bag22 = "";
            public string v_bag30 = "", v_bag31 = "", v_bag32 = "";


            
        }
        
        SaveLevelData Save;
        bool no_find = true;
        /// <summary>
        /// Remember_Device, know_device, result and ask_once are reset together by the sign-out
        /// handler, so a change to one should be checked against the others.
        /// </summary>
        public StorageDevice Remember_Device;
        bool thePlayer = false;
        PlayerIndex myIndex = PlayerIndex.One;
        /// <summary>
        /// Handle of a pending asynchronous call; sign-out sets it back to null.
        /// </summary>
        IAsyncResult result;
       
        
        
        int memory = 0;
        public bool GameLoadRequested = false;
        public bool GameSaveRequested = false;
        public SignedInGamer gamer =null;
        bool ask_once = false;
        bool know_device = false;
        bool show_new_game = false;
        int loading = 0;
        bool show_help = false;
        bool show_more_games = false;
         Texture2D plot;
        Texture2D more_games;
        Texture2D controls;
        Song music;

        Texture2D inv_8key;
        Texture2D menu_eye;
        Texture2D computer_monitor;
        /// <summary>
        /// Several fields share this line: the win flag and its counter, and the self-destruct flag
        /// with its two float timers.
        /// </summary>
        bool win_game = false; int win_count = 0;float destruct_time = 0f,current_timer=0f;bool destruct = false;
        Texture2D ckey;
        bool have_8key = false;
        int screen1 = 0,screen2=0,screen3=0;
        bool encomplete = false;
        bool block_broken2 = false;
        bool block_broken1 =false;
        
        int show_hopper_die = 0;
        bool pda_on = false; int pda_index = 0;
        Texture2D card;
        Vector2 cpos = new Vector2(0, 0);
        bool cactive = false;
        public float clife = 10; public int cdeadtime = 0;
        int crun = 0;
        string cdir = "x+";
        Vector2 ctarget = new Vector2(0, 0);
        Texture2D[] chris = new Texture2D[15];
        bool surprise1 = false, surprise2 = false;
        int surprise_time = 0;
        int death = 0;
        string killer = "zombie";
        Texture2D handgun;
        Texture2D mgun;
        Texture2D hg_bullets;
        Texture2D bootgun_image;
        Texture2D shells_image;
        Texture2D[] enter = new Texture2D[11];
        SoundEffect[] sounds = new SoundEffect[25];
        Texture2D Front_Texture;
        Texture2D Gold_Border;
        Texture2D laser_image;
        Model laser;
        bool in_menu = true;
        int menu_select = 0;
        int menu_end = 0;
        int blue_goalie = 0;
        int red_goalie = 0;
        bool closet_key = false;
        Texture2D white;
        /// <summary>
        /// Definition for memory code sections.
        /// </summary>
        /// 
        int[] code = new int[4];
        int current_code = 0;
        Vector2 puzzle_pick = new Vector2(0, 0);
        bool computer_save = false;
        bool know_code = false;
        bool attic_unlock = false;

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont title;

        GamePadState current, previous;

        Model[] pickup_model = new Model[3];
        Texture2D[] pickup_texture = new Texture2D[3];

        Matrix view;
        Texture2D man_image;
        string equip = "Hand Gun";

        bool show_inventory = false;
        Vector2 inv = new Vector2(0, 0);
        /// <summary>
        /// bags and count are parallel 4-by-3 grids: bags[r, c] names the item and count[r, c]
        /// holds its amount, using the same indices as the save fields.
        /// </summary>
        string[,] bags = new string[4, 3];
        int[,] count = new int[4, 3];
        
        
        Texture2D[] enemy_image = new Texture2D[3];
        Model[] enemy_model = new Model[16];


        bool has_access_card = false;
        bool look_image = false, wait_image = false;
        int which_image = 0;

        int level = 5;
        /// <summary>
        /// The fixed arrays cap the number of zombies at 25, bullets at 20 and pickups at 20, while
        /// checks and doorways are lists that can grow.
        /// </summary>
        Zombie[] zombies = new Zombie[25];
        Bullet[] bullets = new Bullet[20];
        List<Check> checks = new List<Check>();
        List<Doorway> doorways = new List<Doorway>();
        Pickup[] pickups = new Pickup[20];
        bool door_check = false;
        int which_check = 0;
        bool show_test = false;


        //dialog
        String[] message = new string[5];
        /// <summary>
        /// Runs parallel to message with five lines; clear_messages empties both together.
        /// </summary>
        String[] display_message = new string[5];
        int display_letter = 0;
        int change_on = 0;

        float running = 0;
        int aiming = 0;
        bool firing = false;
        bool show_text = false;

        /// <summary>
        /// 45-degree field of view with a fixed aspect ratio of 2.0 (width twice the height);
        /// anything nearer than 1 or farther than 10000 units is clipped.
        /// </summary>
        Matrix projection =
            Matrix.CreatePerspectiveFieldOfView(
                MathHelper.ToRadians(45.0f), 2.0f, 1.0f, 10000.0f);
        Vector3 lookingat = new Vector3(8f, 0f, 8f);
        /// <summary>
        /// The camera starts 4 units above and 15 units behind its target: (8, 4, 23) minus (8, 0,
        /// 8) gives (0, 4, 15).
        /// </summary>
        Vector3 lookingfrom = new Vector3(8f, 4f, 23f);

        Model[] man = new Model[26];
        int man_model = 0;
        
        
        Vector3 playerUp;
        


        float leftrightRot = 0;

        float movement_speed = 5f;
        float sensibility = 0.025f;
        float rotationSpeed = 0.025f;


        Vector3 pos = new Vector3(10, 0, 2);
        Vector3 playerDirection = new Vector3(0, 0, -1);
        Vector2 map_pos = new Vector2(0, 0);
        /// <summary>
        /// A 150-by-150 grid of integers indexed from 0 to 149 on each axis.
        /// </summary>
        int[,] map = new int[150, 150];

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Adding the gamer services component is what makes SignedInGamer and its sign-out
            // event available during the game.
            Components.Add(new GamerServicesComponent(this));
            SignedInGamer.SignedOut += new EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);
        }

       
        /// <summary>
        /// Acts only when the signed-out gamer is at myIndex and thePlayer is true. It then forgets
        /// the storage device and pending result, and sets ask_once so the device can be requested
        /// again.
        /// </summary>
        void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            if (e.Gamer.PlayerIndex == myIndex && thePlayer)
            {
                know_device = false;
                Remember_Device = null;
                result = null;
                ask_once = true;
                
            }
        }
       
       
       
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // In XNA, base.Initialize initializes the added components and then calls LoadContent.
            base.Initialize();
        }

        int camera = 0;
        /// <summary>
        /// Sets all five slots of both message arrays to the empty string, so later code never sees
        /// a null entry.
        /// </summary>
        public void clear_messages()
        {
            for (int z = 0; z < 5; z++)
            {
                message[z] = ""; display_message[z] = "";
            }
        }
        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
           
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Asset names are resolved under the Content root set in the constructor; a missing
            // asset throws at load time.
            font = Content.Load<SpriteFont>("SpriteFont1");
            title = Content.Load<SpriteFont>("title_font");

        }

        /// <summary>
        /// Room for 88 background textures.
        /// </summary>
        Texture2D[] backgrounds = new Texture2D[88];
    }
}
