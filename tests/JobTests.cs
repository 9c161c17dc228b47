/*
 * Each test builds a frame-by-frame script on a Play, runs the real game until the script empties,
 * then reads Game1's private fields by reflection and checks what one job should leave behind.
 * Queued steps run in order, one or more per frame. A Do placed after a Press therefore sees the
 * frame in which the release was read. Tests that need a save first call SaveGame, which writes
 * one into a fresh temporary folder. Because that folder path is static, the next Play built with
 * keepSaves uses the same folder.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace RE_Attempt.Tests
{
    /// <summary>One test for each job of ../shared/JOBS.md, through the real game and the virtual pad.</summary>
    public class JobTests
    {
        /// <summary>Writes a save with the game's own DoSaveGame, after 'prepare' changed the state.</summary>
        internal static void SaveGame(System.Action<Play> prepare)
        {
            // A fresh Play, so the save lands in a new temporary folder, which the following
            // keepSaves Play then reads.
            var p = new Play();
            p.InGame(0, 10, 4).Do(() =>
            {
                // prepare runs inside the script, after InGame has reset the game and placed the
                // player at (10, 4) on level 0, so its changes are what DoSaveGame writes; the
                // device is the game's own Remember_Device, picked during Claim.
                prepare(p);
                p.Game.DoSaveGame(p.Get<StorageDevice>("Remember_Device"));
            }).Run();
            // Run returns only after the game has exited, so this checks the file left on disk.
            Assert.True(File.Exists(Play.SaveFile));
        }

        [Fact]
        public void Job01_A_claims_the_controller_loads_content_and_starts_music()
        {
            var p = new Play();
            // Ten idle frames first: the assert expects no player to be claimed before any button
            // is pressed; Claim's A press then claims pad One.
            p.Wait(10).Do(() => Assert.False(p.Get<bool>("thePlayer"))).Claim().Run();
            Assert.True(p.Get<bool>("thePlayer"));
            Assert.Equal(PlayerIndex.One, p.Get<PlayerIndex>("myIndex"));
            Assert.Equal(2, p.Get<int>("loading"));
            // MediaPlayer is static, so this reads the music state the finished game left behind.
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
        }

        [Fact]
        public void Job02_a_device_is_picked_and_a_save_enables_Continue()
        {
            var p = new Play();
            // With an empty temporary folder there is no save, so no_find is set, and the asserts
            // expect pushing up to stop the cursor at entry 1 rather than 0.
            p.Claim().Hold(Axis.LeftY, Play.Up, 2).Run();
            Assert.True(p.Get<bool>("know_device"));
            Assert.NotNull(p.Get<StorageDevice>("Remember_Device"));
            Assert.True(p.Get<bool>("no_find"));
            Assert.Equal(1, p.Get<int>("menu_select"));

            // SaveGame switches to a new temporary folder that holds a save; keepSaves makes this
            // Play use it, and Down then Up now lands on 0.
            SaveGame(s => { });
            p = new Play(keepSaves: true);
            p.Claim().Hold(Axis.LeftY, Play.Down, 2).Hold(Axis.LeftY, Play.Up, 2).Run();
            Assert.False(p.Get<bool>("no_find"));
            Assert.Equal(0, p.Get<int>("menu_select"));
        }

        [Fact]
        public void Job03_menu_cursor_screens_and_quit()
        {
            var p = new Play();
            p.Claim();
            // Five downs from entry 0 would reach 5; the assert expects 4, so the cursor stops at
            // the last entry.
            for (int i = 0; i < 5; i++) p.Hold(Axis.LeftY, Play.Down, 2);
            // Two ups from 4 reach 2, which opens help, and one down reaches 3, which opens more
            // games; the last down returns to 4, where A quits, and the trailing Wait(100) keeps a
            // step queued.
            p.Do(() => Assert.Equal(4, p.Get<int>("menu_select")))
             .Hold(Axis.LeftY, Play.Up, 2).Hold(Axis.LeftY, Play.Up, 2)
             .Press(Btn.A).Do(() => Assert.True(p.Get<bool>("show_help")))
             .Press(Btn.A).Do(() => Assert.False(p.Get<bool>("show_help")))
             .Hold(Axis.LeftY, Play.Down, 2)
             .Press(Btn.A).Do(() => Assert.True(p.Get<bool>("show_more_games")))
             .Press(Btn.A).Do(() => Assert.False(p.Get<bool>("show_more_games")))
             .Hold(Axis.LeftY, Play.Down, 2).Press(Btn.A).Wait(100);
            // gameQuits true makes Run assert that steps remained, which holds only if the game
            // exited on its own before the Wait ran out.
            p.Run(gameQuits: true);
            Assert.Equal(4, p.Get<int>("menu_select"));
        }

        [Fact]
        public void Job04_New_Game_fades_shows_the_story_and_starts_level_0()
        {
            var p = new Play();
            // Right after the press the assert expects menu_end at 199; the script then waits for
            // the story screen, with the menu gone and menu_end at 0, and A leaves it.
            p.Claim().Press(Btn.A).Do(() => Assert.Equal(200 - 1, p.Get<int>("menu_end")))
             .Until(() => p.Get<bool>("show_new_game"))
             .Do(() => Assert.True(p.Get<bool>("in_menu") == false && p.Get<int>("menu_end") == 0))
             .Press(Btn.A).Run();
            Assert.False(p.Get<bool>("show_new_game"));
            Assert.Equal(0, p.Get<int>("level"));
            // reset_game's starting state, as these asserts expect: spot (10, 4), Hand Gun in the
            // first slot and 8 HG Bullets in the second.
            Assert.Equal(new Vector3(10, 0, 4), p.Pos);
            Assert.Equal("Hand Gun", p.Bags[0, 0]);
            Assert.Equal("HG Bullets", p.Bags[1, 0]);
            Assert.Equal(8, p.Counts[1, 0]);
        }

        [Fact]
        public void Job05_Continue_restores_the_save_in_the_basement()
        {
            // The save carries 6 shells, the closet key and the Shotgun equipped; with a save
            // present, the first A on the menu picks entry 0, Continue, where Job02 shows the
            // cursor rests.
            SaveGame(s => { s.Game.Add_Item("Shotgun Shells", 6); s.Set("closet_key", true); s.Set("equip", "Shotgun"); });
            var p = new Play(keepSaves: true);
            p.Claim().Press(Btn.A).Until(() => !p.Get<bool>("in_menu")).Run();
            Assert.Equal(1, p.Get<int>("level"));
            Assert.Equal(33, p.Pos.X);
            Assert.Equal(15, p.Pos.Z);
            // The shells sit in the third slot because reset_game fills the first two with the
            // Hand Gun and its bullets before prepare adds them.
            Assert.Equal("Shotgun Shells", p.Bags[2, 0]);
            Assert.Equal(6, p.Counts[2, 0]);
            Assert.True(p.Get<bool>("closet_key"));
            Assert.Equal("Shotgun", p.Get<string>("equip"));
            // prepare never set know_code; the test expects Continue to leave it true.
            Assert.True(p.Get<bool>("know_code"));
        }

        [Fact]
        public void Job06_stick_walks_turns_is_stopped_by_walls_and_moves_the_camera()
        {
            var p = new Play();
            // Facing South, which is +Z, from (10, 10) under camera 0; holding the stick up for 30
            // frames walks toward larger Z and into camera 2's area.
            p.InGame(0, 10, 10, Play.South)
             .Do(() => Assert.Equal(0, p.Get<int>("camera")))
             .Hold(Axis.LeftY, Play.Up, 30)
             .Do(() =>
             {
                 Assert.True(p.Pos.Z > 12);
                 Assert.Equal(2, p.Get<int>("camera"));
                 Assert.Equal(new Vector3(8, 0, 21), p.Get<Vector3>("lookingat"));
                 // Moved back to (10, 4) facing North, which is -Z, for the turn and wall checks.
                 p.Place(10, 4, Play.North);
             })
             .Hold(Axis.LeftX, Play.Right, 5)
             .Do(() => { Assert.True(p.Get<float>("leftrightRot") < 0); p.Set("leftrightRot", 0f); })
             .Hold(Axis.LeftY, Play.Up, 60).Run();
            // The asserts expect the wall to hold the player at Z 1 after 60 frames of walking,
            // with X still 10 to three decimals.
            Assert.Equal(1, p.Pos.Z);
            Assert.Equal(10, p.Pos.X, 3);
        }

        [Fact]
        public void Job07_examine_shows_the_picture_types_the_text_and_takes_the_answer()
        {
            var p = new Play();
            int typed = 0;
            // Facing South at (29, 17.5): the first A opens picture 29 with look_image set, and
            // the second A closes it.
            p.InGame(0, 29, 17.5f, Play.South).Press(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("look_image") && p.Get<int>("which_image") == 29))
             .Press(Btn.A).Wait(5)
             .Do(() => typed = p.Get<string[]>("display_message")[0].Length)
             .Press(Btn.A)
             .Do(() => Assert.Equal("A wallet is sitting open on the", p.Get<string[]>("display_message")[0]))
             .Press(Btn.A).Run();
            Assert.InRange(typed, 1, 10);
            Assert.False(p.Get<bool>("show_text"));
            // Yes puts the card into the third slot, after reset_game's Hand Gun and HG Bullets.
            Assert.True(p.Get<bool>("has_access_card"));
            Assert.Equal("Computer Access Card", p.Bags[2, 0]);
        }

        [Fact]
        public void Job08_a_doorway_moves_the_player_on_yes_only()
        {
            var p = new Play();
            // The first A opens the doorway question; after the second A, B answers no, which must
            // leave the level and the spot unchanged and close the text.
            p.InGame(0, 22, 32.5f, Play.South).Press(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("door_check")))
             .Press(Btn.A).Press(Btn.B)
             .Do(() => Assert.True(p.Get<int>("level") == 0 && p.Pos.Z == 32.5f && !p.Get<bool>("show_text")))
             .Press(Btn.A).Press(Btn.A).Press(Btn.A).Run();
            Assert.Equal(1, p.Get<int>("level"));
            Assert.Equal(new Vector3(44, 0, 7), p.Pos);
            // doorways is read as a plain IList because only its count is checked; the asserts
            // expect level 1 to have two.
            Assert.Equal(2, p.Get<System.Collections.IList>("doorways").Count);
        }

        [Fact]
        public void Job09_picking_up_ammo_reports_it_and_stacks_it()
        {
            var p = new Play();
            // Starting ammo is 8, so finding 3 makes 11 in the second slot, and pickup 1 turns
            // inactive.
            p.InGame(0, 11, 21.5f, Play.South).Press(Btn.A).Run();
            Assert.Equal("You found 3 HG Bullets.", p.Get<string[]>("display_message")[0]);
            Assert.Equal(11, p.Counts[1, 0]);
            Assert.False(p.Get<Pickup[]>("pickups")[1].active);
        }

        [Fact]
        public void Job10_inventory_cursor_stays_in_the_grid_and_A_equips_a_weapon()
        {
            var p = new Play();
            // With slots 0 and 1 taken, the Machine Gun Chip lands at column 2, row 0 as a Machine
            // Gun, where the test later equips it.
            p.InGame(0, 10, 4).Do(() => p.Game.Add_Item("Machine Gun Chip", 0)).Press(Btn.Y)
             .Do(() => Assert.True(p.Get<bool>("show_inventory")));
            // Four rounds of right and down from (0, 0) would reach (4, 4); the assert expects (3,
            // 2), so the cursor stops at the grid's last column and row.
            for (int i = 0; i < 4; i++) p.Hold(Axis.LeftX, Play.Right, 2).Press(Btn.DDown);
            p.Do(() => Assert.Equal(new Vector2(3, 2), p.Get<Vector2>("inv")))
             .Press(Btn.DLeft).Press(Btn.DUp).Press(Btn.DUp).Press(Btn.DUp)
             .Do(() => Assert.Equal(new Vector2(2, 0), p.Get<Vector2>("inv")))
             .Press(Btn.A).Press(Btn.Start).Run();
            Assert.Equal("Machine Gun", p.Get<string>("equip"));
            Assert.False(p.Get<bool>("show_inventory"));
        }

        [Fact]
        public void Job11_each_gun_spends_its_ammo_and_two_hand_gun_hits_kill_a_zombie()
        {
            var p = new Play();
            Zombie z = null;
            p.InGame(0, 10, 10).Do(() =>
            {
                // Zombie 0 is moved 7 units ahead: the player at (10, 10) faces North, toward (10,
                // 3). With slots filled in order, the chips take row 0, columns 2 and 3, and the 2
                // shells go to column 0, row 1.
                z = p.Zombies[0];
                z.pos = new Vector2(10, 3);
                p.Game.Add_Item("Machine Gun Chip", 0);
                p.Game.Add_Item("Shotgun Chip", 0);
                p.Game.Add_Item("Shotgun Shells", 2);
            })
             .Stick(Axis.LeftTrigger, short.MaxValue).Wait(55)
             .Hold(Axis.RightTrigger, short.MaxValue, 1)
             .Do(() => Assert.True(z.life == 1 && p.Counts[1, 0] == 7))
             .Wait(15).Hold(Axis.RightTrigger, short.MaxValue, 1)
             .Do(() => Assert.True(z.life <= 0 && z.dead_time < 100 && p.Counts[1, 0] == 6))
             .Until(() => z.zombie_image == 6)
             .Until(() => !z.on)
             .Do(() => p.Set("equip", "Machine Gun")).Wait(55)
             .Hold(Axis.RightTrigger, short.MaxValue, 20)
             .Do(() => Assert.InRange(p.Counts[1, 0], 1, 4))
             .Do(() => p.Set("equip", "Shotgun")).Wait(60)
             .Hold(Axis.RightTrigger, short.MaxValue, 1)
             .Do(() => Assert.Equal(4, p.Get<Bullet[]>("bullets").Count(b => b.type == "laser")))
             .Stick(Axis.LeftTrigger, short.MinValue).Wait(1).Run();
            // Of the 2 shells at column 0, row 1, one is left after the single shot.
            Assert.Equal(1, p.Counts[0, 1]);
        }

        [Fact]
        public void Job12_a_zombie_catches_the_player_and_A_returns_to_the_menu()
        {
            var p = new Play();
            // A zombie 2 units ahead reaches the player with no input, and the script waits until
            // death reads 100.
            p.InGame(0, 10, 10).Do(() => p.Zombies[0].pos = new Vector2(10, 8))
             .Until(() => p.Get<int>("death") == 100)
             .Do(() => Assert.Equal("zombie", p.Get<string>("killer")))
             .Press(Btn.A).Do(() => Assert.True(p.Get<int>("death") > 1))
             .Until(() => p.Get<int>("death") == 1)
             .Press(Btn.A).Run();
            Assert.True(p.Get<bool>("in_menu"));
            Assert.Equal(0, p.Get<int>("death"));
        }

        [Fact]
        public void Job13_the_code_2287_unlocks_the_attic_and_the_computer_saves()
        {
            var p = new Play();
            // Set_Level runs again after has_access_card is set, and the 5 shells give the save
            // file an item to check.
            p.InGame(1, 33, 15).Do(() => { p.Set("has_access_card", true); p.Game.Set_Level(1); p.Game.Add_Item("Shotgun Shells", 5); })
             .Examine(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("computer_save")))
             .Press(Btn.DRight).Press(Btn.A).Press(Btn.A)
             .Press(Btn.DDown).Press(Btn.DDown).Press(Btn.A)
             .Press(Btn.DLeft).Press(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("know_code")))
             .Press(Btn.A).Do(() => Assert.True(p.Get<bool>("attic_unlock")))
             .Press(Btn.A).Until(() => p.Get<int>("memory") == 2 && !p.Get<bool>("GameSaveRequested"))
             .Press(Btn.B).Run();
            Assert.False(p.Get<bool>("computer_save"));
            // The save is XML, so searching the raw text for the elements shows that the shells
            // and the attic flag reached disk.
            string xml = File.ReadAllText(Play.SaveFile);
            Assert.Contains("<save_bag3>Shotgun Shells</save_bag3>", xml);
            Assert.Contains("<save_attic_unlock>true</save_attic_unlock>", xml);
        }

        [Fact]
        public void Job14_goalies_screens_and_the_PDA()
        {
            var p = new Play();
            // Each goalie screen is driven by a fixed count of A presses ending with B; afterwards
            // the asserts expect blue_goalie at 1 and, from (5, 20), red_goalie at 2.
            p.InGame(3, 11, 8, Play.South)
             .Press(Btn.A).Press(Btn.A).Press(Btn.A).Press(Btn.A)
             .Press(Btn.A).Press(Btn.A).Press(Btn.B)
             .Do(() => { Assert.Equal(1, p.Get<int>("blue_goalie")); p.Place(5, 20); })
             .Press(Btn.A).Press(Btn.A).Press(Btn.A).Press(Btn.A)
             .Press(Btn.A).Press(Btn.A).Press(Btn.A)
             .Press(Btn.A).Press(Btn.A).Press(Btn.B)
             .Do(() => Assert.Equal(2, p.Get<int>("red_goalie")))
             .Until(() => p.Get<bool>("show_text") && p.Get<int>("which_image") == 51)
             .Press(Btn.A).Press(Btn.A).Press(Btn.A)
             .Do(() =>
             {
                 Assert.True(p.Get<bool>("closet_key"));
                 Assert.Equal("Closet Key", p.Bags[2, 0]);
                 p.Set("level", 8);
                 p.Game.Set_Level(8);
             });
            // Each spot on level 8 at Z 2.5 gets 3, 3 and 1 rounds of three A presses; foreach
            // gives each iteration its own x, so each queued Do places the player at its own spot.
            foreach (var (x, times) in new[] { (122, 3), (132, 3), (142, 1) })
            {
                p.Do(() => p.Place(x, 2.5f));
                for (int i = 0; i < times; i++) p.Press(Btn.A).Press(Btn.A).Press(Btn.A);
            }
            p.Do(() =>
            {
                // After the last round, encomplete is set and the asserts expect the player moved
                // to (10, 0, 3).
                Assert.True(p.Get<bool>("encomplete"));
                Assert.Equal(new Vector3(10, 0, 3), p.Pos);
                // The open text and picture are cleared by hand, so that the PDA examine on level
                // 4 starts with no screen open.
                p.Set("show_text", false);
                p.Set("look_image", false);
                p.Set("level", 4);
                p.Game.Set_Level(4);
                p.Place(2, 19.5f, Play.South);
            })
             .Examine(Btn.A).Do(() => Assert.True(p.Get<bool>("pda_on")));
            // Four rights from index 0 end at 3, one more than needed, so the index stops at 3; A
            // then closes the PDA and resets the index to 0.
            for (int i = 0; i < 4; i++) p.Hold(Axis.LeftX, Play.Right, 2);
            p.Do(() => Assert.Equal(3, p.Get<int>("pda_index"))).Press(Btn.A).Run();
            Assert.False(p.Get<bool>("pda_on"));
            Assert.Equal(0, p.Get<int>("pda_index"));
        }

        [Fact]
        public void Job15_the_bedroom_villain_wakes_and_ten_hits_give_the_8_key()
        {
            var p = new Play();
            // Four extra bullets make 12, enough for the ten shots below; walking East until
            // surprise1, then back until cactive, brings the villain to (17, 1).
            p.InGame(4, 11, 5, Play.East).Do(() => p.Game.Add_Item("HG Bullets", 4))
             .Stick(Axis.LeftY, Play.Up).Until(() => p.Get<bool>("surprise1")).Stick(Axis.LeftY, 0)
             .Until(() => p.Get<int>("surprise_time") == 0)
             .Stick(Axis.LeftY, Play.Down).Until(() => p.Get<bool>("cactive")).Stick(Axis.LeftY, 0)
             .Do(() => Assert.Equal(new Vector2(17, 1), p.Get<Vector2>("cpos")))
             .Until(() => p.Get<int>("surprise_time") == 0)
             .Do(() => p.Place(2, 3, Play.East))
             .Stick(Axis.LeftTrigger, short.MaxValue).Wait(55);
            // Ten single shots, 12 frames apart; afterwards the asserts expect clife at or below
            // 0.
            for (int i = 0; i < 10; i++) p.Hold(Axis.RightTrigger, short.MaxValue, 1).Wait(12);
            p.Stick(Axis.LeftTrigger, short.MinValue)
             .Do(() => Assert.True(p.Get<float>("clife") <= 0))
             .Until(() => !p.Get<bool>("cactive")).Run();
            // Once cactive drops, the key must be in the bag and the player alive.
            Assert.True(p.Get<bool>("have_8key"));
            Assert.Contains("'8' Key", p.Bags.Cast<string>());
            Assert.Equal(0, p.Get<int>("death"));
        }

        [Fact]
        public void Job16_shooting_the_barricade_and_luring_the_boss_onto_the_hopper_door()
        {
            // 6000 frames instead of the default 4000, for the walk and the boss sequence.
            var p = new Play(frames: 6000);
            Zombie boss = null;
            // One aimed shot from (14, 12) on level 5 breaks the first barricade, which the
            // asserts expect to bring level 5 to 7 doorways.
            p.InGame(5, 14, 12)
             .Stick(Axis.LeftTrigger, short.MaxValue).Wait(55)
             .Hold(Axis.RightTrigger, short.MaxValue, 1).Stick(Axis.LeftTrigger, short.MinValue).Wait(5)
             .Do(() =>
             {
                 Assert.True(p.Get<bool>("block_broken1"));
                 Assert.Equal(7, p.Get<System.Collections.IList>("doorways").Count);
                 p.Set("level", 7);
                 p.Game.Set_Level(7);
                 p.Place(44, 40, Play.West);
                 // The first boss in the zombie array; the script waits until its position reads
                 // (44, 40) before walking West for 110 frames.
                 boss = p.Zombies.First(z => z.type == "boss");
             })
             .Until(() => boss.pos == new Vector2(44, 40))
             .Hold(Axis.LeftY, Play.Up, 110)
             .Until(() => p.Get<bool>("block_broken2"))
             .Do(() => Assert.True(boss.life == 0 && p.Get<int>("death") == 0))
             .Until(() => p.Get<int>("show_hopper_die") == 0)
             .Examine(Btn.A).Run();
            Assert.Equal(3, p.Get<int>("level"));
            Assert.Equal(0, p.Get<int>("death"));
        }

        [Fact]
        public void Job17_the_panel_starts_the_self_destruct_and_the_front_door_escapes_to_the_credits()
        {
            // 20000 frames, so that the self-destruct countdown has time to fall below 60.
            var p = new Play(frames: 20000);
            p.InGame(9, 28.5f, 5, Play.East).Do(() =>
            {
                // encomplete and block_broken2 are set by hand, Set_Level runs again, and the
                // first level-9 zombie is switched off before the panel is examined.
                p.Set("encomplete", true);
                p.Set("block_broken2", true);
                p.Game.Set_Level(9);
                p.Zombies.First(z => z.level == 9).on = false;
            })
             .Examine(Btn.A)
             .Do(() =>
             {
                 Assert.True(p.Get<bool>("destruct"));
                 // Starting the self-destruct is expected to switch on every zombie from index 17
                 // onward.
                 Assert.True(p.Zombies.Skip(17).All(z => z.on));
             })
             .Until(() => p.Get<float>("destruct_time") < 60)
             .Do(() =>
             {
                 // With destruct_time below 60, the player is moved to (1.5, 30.2) on level 0,
                 // facing West toward the front door.
                 p.Set("level", 0);
                 p.Game.Set_Level(0);
                 p.Place(1.5f, 30.2f, Play.West);
             })
             .Examine(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("win_game")))
             .Button(Btn.A, true).Until(() => !p.Get<bool>("win_game")).Button(Btn.A, false).Run();
            Assert.True(p.Get<bool>("in_menu"));
        }

        [Fact]
        public void Job18_signing_out_forgets_the_device_then_signs_in_and_picks_it_again()
        {
            var p = new Play();
            // The claimed pad is One, per Job01; signing out pad Two must leave know_device set.
            p.Claim().Do(() => SignedInGamer.SignOut(PlayerIndex.Two))
             .Do(() => Assert.True(p.Get<bool>("know_device")))
             .Do(() => SignedInGamer.SignOut(PlayerIndex.One))
             .Do(() =>
             {
                 Assert.Null(Gamer.SignedInGamers[PlayerIndex.One]);
                 Assert.False(p.Get<bool>("know_device"));
                 Assert.Null(p.Get<StorageDevice>("Remember_Device"));
             })
             .Wait(3).Run();
            // By the end of the three waited frames, the asserts expect pad One signed in again
            // and a device picked again.
            Assert.NotNull(Gamer.SignedInGamers[PlayerIndex.One]);
            Assert.True(p.Get<bool>("know_device"));
            Assert.NotNull(p.Get<StorageDevice>("Remember_Device"));
        }
    }
}
