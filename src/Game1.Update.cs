/*
 * Runs one frame of game logic as a single chain of nested conditions, in which the first matching
 * state handles input and the rest are skipped. Each frame first handles sign-in and the storage
 * selector. It then asks the four pads which one claims the game and loads content once. After
 * that it reads that pad and compares it with the previous frame, so most actions fire only on a
 * fresh press. The states are checked in this order: info overlays, the win roll, the main menu,
 * death, a scripted pause, the PDA, the keypad computer, free play or inventory, and the text box.
 * All of them share the partial class's fields, and previous must be stored last so that the next
 * frame's edge tests see this frame's pad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace RE_Attempt
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Most timing here is counted in calls to this method rather than in seconds: menu_end,
        /// death, surprise_time, aiming and win_count each step once per call. gameTime is read
        /// only for the self-destruct countdown and is then passed on to the base class.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

            // While the guide overlay is open and no gamer has been captured yet, ask_once is
            // raised every frame. The block below then re-reads the signed-in gamer until someone
            // signs in. It does not reopen the prompt, because that block's ShowSignIn call also
            // requires the guide to be hidden.
            if (Guide.IsVisible)
            {
                if (gamer == null)
                {
                    ask_once = true;
                }
            }
            // ask_once is a one-shot request. It is raised when a pad claims the game, while the
            // guide is waiting for a sign-in, or after a save finds its device gone. It is cleared
            // at the end of this block, so the sign-in check runs once per request.
            if (ask_once)
            {
                // Looking the gamer up by myIndex ties the profile to the pad that pressed A. The
                // entry can be null when nobody is signed in on that pad, and the next test
                // handles that case.
                gamer = Gamer.SignedInGamers[myIndex];

                // Guests and empty slots get the sign-in prompt, with one pane and online profiles
                // only as the arguments ask. Clearing know_device makes the storage selector below
                // open again once a proper profile appears, so a new profile never reuses an older
                // device choice.
                if ((gamer == null || gamer.IsGuest) && !Guide.IsVisible)
                {
                    Guide.ShowSignIn(1, true);
                    know_device = false;
                }
                ask_once = false;
            }

            // The storage selector is held back until content has loaded (loading reaches 2). It
            // also needs a claimed pad, a non-guest profile, no device chosen yet and no guide on
            // screen. Meeting all of these opens it once, because know_device is set straight
            // after.
            if(loading >= 2)
            {
                if (thePlayer && gamer != null && !gamer.IsGuest && !know_device && !Guide.IsVisible)
                    {
                        if (!Guide.IsVisible)
                        {
                            GameLoadRequested = true;
                            // No callback is passed, so completion is found by polling
                            // result.IsCompleted in the block below on later frames.
                            result = StorageDevice.BeginShowSelector(myIndex, null, null);
                        }
                        know_device = true;
                        GameLoadRequested = true;
                        // memory = 0 holds off all menu and play input (see the empty branch where
                        // memory < 2) until the selector finishes and the load branch sets memory
                        // back to 2.
                        memory = 0;
                    }
            }

            

            // result stays assigned after the first selection completes. Later frames therefore
            // keep entering this block, but they act only while a save or load flag is raised.
            if (result != null && know_device)
            {
                // A save needs no new selector. result is still the completed selection from the
                // load, so IsCompleted is already true, and a save requested at the keypad
                // computer runs on the very next frame.
                if (GameSaveRequested && result.IsCompleted)
                {
                    // The device remembered at load time must still be connected. If it was
                    // removed, the save is not written.
                    if(Remember_Device != null && Remember_Device.IsConnected)
                    {
                        DoSaveGame(Remember_Device);
                    }
                    else
                    {
                        // When the device is lost, the selection is wiped. ask_once re-runs the
                        // sign-in check next frame, and the cleared know_device lets the loading
                        // block open the selector again. The pending save is dropped by the flag
                        // reset just after, so the player has to ask for it again at the computer.
                        know_device = false;
                        Remember_Device = null;
                        result = null;
                        ask_once = true;
                    }
                    // memory returns to 2 whether or not the save happened, so the game never
                    // stays frozen waiting on storage.
                    GameSaveRequested = false;
                    memory = 2;
                }
                // Loading runs once, on the first frame after the selector reports completion.
                // GameLoadRequested is then cleared, so later frames skip this branch even though
                // result remains completed.
                if (GameLoadRequested && result.IsCompleted)
                {
                    // The wait returns at once because IsCompleted was already checked.
                    // EndShowSelector collects the chosen device, and the handle is closed
                    // afterwards because this result is never waited on again.
                    result.AsyncWaitHandle.WaitOne();
                    StorageDevice device = StorageDevice.EndShowSelector(result);
                    result.AsyncWaitHandle.Close();
                    // A null or disconnected device loads nothing and leaves Remember_Device as it
                    // was. memory still goes to 2 below, so play carries on with whatever state
                    // reset_game or the menu provides.
                    if (device != null && device.IsConnected)
                    {
                        Remember_Device = device;
                        DoLoadGame(device);
                    }
                    GameLoadRequested = false;
                    memory = 2;
                }
            }
            else
            {
                // With no selector result pending, a memory value of 1 is promoted to 2, which
                // reopens menu and play input further down.
                if (memory == 1)
                {
                    memory = 2;
                }
            }
            // Until a pad claims the game, the four pads are polled for A in the order One to
            // Four. The added !thePlayer tests mean that if several press in the same frame, the
            // lowest-numbered pad wins and later ones are ignored.
            if (!thePlayer)
            {
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed && !thePlayer)
                {
                    myIndex = PlayerIndex.One;
                    thePlayer = true;
                }
                if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed && !thePlayer)
                {
                    myIndex = PlayerIndex.Two;
                    thePlayer = true;
                }
                if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed && !thePlayer)
                {
                    myIndex = PlayerIndex.Three;
                    thePlayer = true;
                }
                if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed && !thePlayer)
                {
                    myIndex = PlayerIndex.Four;
                    thePlayer = true;
                }
                
                // Claiming a pad queues the sign-in check. It takes effect next frame, because the
                // ask_once block sits earlier in this method.
                if (thePlayer)
                {
                    ask_once = true;
                }
                
            }
            else
            {
                // While loading is below 2, nothing else in the game runs. A value of 1 triggers
                // load_stuff exactly once and moves straight to 2; a value of 0 just waits.
                if (loading < 2)
                {
                    if (loading == 1)
                    {
                        load_stuff();
                        loading = 2;
                    }
                }
                else
                {

                    // memory below 2 means a storage operation is pending, so the whole frame's
                    // input is ignored. current is not refreshed, so previous keeps the last
                    // sampled pad state until play resumes.
                    if (memory < 2)
                    { }
                    else
                    {
                        // The pad is read only for the claimed index. Every "current Pressed and
                        // previous Released" test below is a rising-edge test: it fires on the one
                        // frame a button goes down, so holding a button does not repeat the
                        // action.
                        current = GamePad.GetState(myIndex);


                        // The new-game intro, help and more-games screens are modal. While one is
                        // up, a fresh A press only dismisses it, and no deeper state gets input
                        // that frame.
                        if (show_new_game)
                        {
                            if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                            {
                                show_new_game = false;
                            }
                        }
                        else
                        {

                            if (show_help)
                            {
                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                {
                                    show_help = false;
                                }
                            }
                            else
                            {
                                if (show_more_games)
                                {
                                    if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                    {
                                        show_more_games = false;
                                    }
                                }
                                else
                                {
                                    // The win roll ends after win_count has fallen from 0 to
                                    // -1300. It drops 1 per frame, or 6 per frame while A is held,
                                    // so the roll takes 1300 frames unattended or about 217 (1300
                                    // / 6 rounded up) with A held down.
                                    if (win_game)
                                    {
                                        win_count--;
                                        // This test checks the level of A, not a fresh press, so
                                        // holding A speeds the roll continuously.
                                        if (current.Buttons.A == ButtonState.Pressed)
                                        {
                                            win_count -= 5;
                                        }
                                        // Resetting win_count to 0 here means the next win starts
                                        // its roll from the top again.
                                        if (win_count <= -1300)
                                        {
                                            win_count = 0;
                                            win_game = false;
                                            in_menu = true;
                                        }
                                    }
                                    else
                                    {
                                        if (in_menu)
                                        {
                                            // menu_end == 0 means the menu is idle and taking
                                            // input. A nonzero value is a countdown after a
                                            // choice, during which selection input is ignored.
                                            if (menu_end == 0)
                                            {
                                                // Row 0 is offered only when a storage device is
                                                // known (and no_find is false). Otherwise the cursor
                                                // is pushed down to row 1 each frame, and the
                                                // up-move below floors at 1 instead of 0.
                                                if ((!know_device || no_find) && menu_select == 0)
                                                {
                                                    menu_select = 1;
                                                }
                                                // The stick must cross 0.24 this frame after being
                                                // at or under it last frame, so each push moves the
                                                // cursor one row. The tick sound plays only when the
                                                // row really changed, not when the cursor was
                                                // clamped at the top.
                                                if (current.ThumbSticks.Left.Y > 0.24f && previous.ThumbSticks.Left.Y <= 0.24f)
                                                {
                                                    menu_select--;
                                                    if ((!know_device || no_find))
                                                    {
                                                        if (menu_select < 1)
                                                        {
                                                            menu_select = 1;
                                                        }
                                                        else
                                                        {
                                                            sounds[0].Play();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (menu_select < 0)
                                                        {
                                                            menu_select = 0;
                                                        }
                                                        else
                                                        {
                                                            sounds[0].Play();
                                                        }
                                                    }
                                                }

                                                // Moving down is capped at row 4 in both device
                                                // cases. The sound again plays only when the cursor
                                                // moved.
                                                if (current.ThumbSticks.Left.Y < -0.24f && previous.ThumbSticks.Left.Y >= -0.24f)
                                                {
                                                    menu_select++;
                                                    if (menu_select > 4)
                                                    {
                                                        menu_select = 4;
                                                    }
                                                    else
                                                    {
                                                        sounds[0].Play();
                                                    }
                                                }

                                                // Rows map to actions: 0 and 1 both reset the game
                                                // and start the countdown, 2 opens help, 3 opens
                                                // more-games, and 4 exits. The difference between
                                                // rows 0 and 1 is settled only when the countdown
                                                // reaches 1.
                                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                {
                                                    if (menu_select <= 1)
                                                    {
                                                        reset_game();
                                                        sounds[12].Play();
                                                        // menu_end = 200 starts the countdown. Counting down
                                                        // from 200, the frame where menu_end equals 1
                                                        // arrives 199 frames later, and the game leaves the
                                                        // menu there.
                                                        menu_end = 200;
                                                    }
                                                    if (menu_select == 2)
                                                    {
                                                        show_help = true;
                                                    }
                                                    if (menu_select == 3)
                                                    {
                                                        show_more_games = true;
                                                    }
                                                    if (menu_select == 4)
                                                    {
                                                        this.Exit();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The countdown does its work only at the value 1.
                                                // The decrement after this check then leaves
                                                // menu_end at 0, which also reopens the A test in
                                                // the death branch.
                                                if (menu_end == 1)
                                                {
                                                    // Row 1 starts fresh at level 0 with the intro
                                                    // screen. Row 0 skips the intro and calls
                                                    // UpdateSavePoint instead, which the menu offers
                                                    // only when a storage device is known.
                                                    if (menu_select == 1)
                                                    {
                                                        show_new_game = true;
                                                        level = 0;
                                                        Set_Level(0);
                                                    }
                                                    else
                                                    {
                                                        show_new_game = false;
                                                        UpdateSavePoint();
                                                    }

                                                    in_menu = false;
                                                }



                                                // Each frame of the countdown lands here. Example: A
                                                // pressed sets 200; after 199 decrements menu_end is
                                                // 1, the branch above leaves the menu, and this line
                                                // drops it to 0.
                                                menu_end--;
                                            }
                                        }
                                        else
                                        {
                                            // death counts down one step per frame while it is
                                            // above 1. At 1 it holds until A is freshly pressed,
                                            // and that press returns to the menu with the cursor
                                            // on row 0. menu_end must be 0, so a menu countdown
                                            // still running blocks the return.
                                            if (death > 0)
                                            {
                                                if (death > 1)
                                                {
                                                    death--;
                                                }
                                                else
                                                {
                                                    // death is set to 0 here, so the next death must set
                                                    // it above 0 again to re-enter this branch.
                                                    if (menu_end == 0 && current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                    {
                                                        in_menu = true;
                                                        death = 0;
                                                        menu_select = 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The two surprises on level 4 trigger by crossing X
                                                // = 12. The first trigger needs moving past 12; the
                                                // second needs coming back below 12 after the first
                                                // has fired. Each flag is set once and not cleared
                                                // in this method, so each surprise happens once per
                                                // playthrough unless other code resets them.
                                                if (level == 4 && !surprise1 && pos.X > 12)
                                                {
                                                    surprise1 = true;
                                                    surprise_time = 100;
                                                    sounds[14].Play();
                                                }
                                                // The second surprise also spawns the c-character:
                                                // it becomes active with 10 life at (17, 1) heading
                                                // toward (17, 3). chris_ai drives it further down,
                                                // and bullets can hit it only while cactive is set
                                                // and clife is above 0.
                                                if (level == 4 && surprise1 && !surprise2 && pos.X < 12)
                                                {
                                                    surprise2 = true;
                                                    surprise_time = 150;
                                                    sounds[15].Play();

                                                    cactive = true;
                                                    clife = 10;
                                                    cpos = new Vector2(17, 1);
                                                    ctarget = new Vector2(17, 3);
                                                    crun = 0;
                                                }

                                                // A running surprise_time freezes play: player
                                                // movement, interaction, bullets and AI all sit in
                                                // the else branch. The pause lasts 100 frames for
                                                // the first surprise and 150 for the second.
                                                if (surprise_time > 0)
                                                {
                                                    surprise_time--;
                                                }
                                                else
                                                {

                                                    // The goalie puzzle is solved when blue_goalie is 1
                                                    // and red_goalie is 2. The text box must be closed,
                                                    // because !show_text keeps this from firing again
                                                    // while the reward message is on screen. The key is
                                                    // added to the bag right away, but closet_key is set
                                                    // only when the player closes the image 51 screen,
                                                    // in the text-box branches further down.
                                                    if (blue_goalie == 1 && red_goalie == 2 && !closet_key && !show_text)
                                                    {
                                                        show_text = true;
                                                        sounds[2].Play();
                                                        // The reward text is written into checks[4], which
                                                        // the text box reads through which_check = 4. The
                                                        // goalie cycling branch also uses index 4, and the
                                                        // image 51 branch later removes that entry.
                                                        checks[4].message[0] = "The goalies lock into place and";
                                                        checks[4].message[1] = "a small closet key shoots out";
                                                        checks[4].message[2] = "from the goal.";
                                                        checks[4].message[3] = "";
                                                        checks[4].message[4] = "You take the key.";
                                                        look_image = true;
                                                        which_image = 51;
                                                        door_check = false;
                                                        show_text = true;
                                                        which_check = 4;
                                                        // display_letter = -1 restarts the letter-by-letter
                                                        // reveal. The first increment in the text branch
                                                        // then shows character 0.
                                                        display_letter = -1;
                                                        Add_Item("Closet Key", 0);
                                                    }


                                                    {
                                                        // This bare block only groups the PDA, computer and
                                                        // free-play cases. The PDA takes priority: while
                                                        // pda_on is set, only the PDA reads input.
                                                        if (pda_on)
                                                        {
                                                            if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                            {
                                                                pda_on = false;
                                                                pda_index = 0;
                                                            }
                                                            // pda_index moves along 0 to 3 on fresh stick pushes
                                                            // past 0.24, with a tick only when it moved. Closing
                                                            // the PDA with A resets the index to 0, so it
                                                            // reopens on the first page.
                                                            if (current.ThumbSticks.Left.X > 0.24f && previous.ThumbSticks.Left.X <= 0.24f)
                                                            {
                                                                pda_index++;
                                                                if (pda_index > 3)
                                                                {
                                                                    pda_index = 3;
                                                                }
                                                                else
                                                                {
                                                                    sounds[0].Play();
                                                                }
                                                            }

                                                            if (current.ThumbSticks.Left.X < -0.24f && previous.ThumbSticks.Left.X >= -0.24f)
                                                            {
                                                                pda_index--;
                                                                if (pda_index < 0)
                                                                {
                                                                    pda_index = 0;
                                                                }
                                                                else
                                                                {
                                                                    sounds[0].Play();
                                                                }
                                                            }
                                                        }

                                                        else
                                                        {
                                                            // The computer has three stages. First comes the
                                                            // keypad until know_code, then one A press sets
                                                            // attic_unlock, and after that A requests a save and
                                                            // B leaves. A wrong code ends the session at the
                                                            // keypad stage, with computer_save cleared.
                                                            if (computer_save)
                                                            {
                                                                if (!know_code)
                                                                {
                                                                    // Left and right are ignored on row 3 (puzzle_pick.Y
                                                                    // == 3), so on that row the selection stays where
                                                                    // the down-move put it. Each of these moves also
                                                                    // accepts the D-pad as an edge.
                                                                    if (current.ThumbSticks.Left.X > 0.24f && previous.ThumbSticks.Left.X <= 0.24f || current.DPad.Right == ButtonState.Pressed && previous.DPad.Right == ButtonState.Released)
                                                                    {
                                                                        if (puzzle_pick.Y < 3)
                                                                        {
                                                                            puzzle_pick.X++;
                                                                            if (puzzle_pick.X > 2)
                                                                            {
                                                                                puzzle_pick.X = 2;
                                                                            }
                                                                        }
                                                                    }

                                                                    if (current.ThumbSticks.Left.X < -0.24f && previous.ThumbSticks.Left.X >= -0.24f || current.DPad.Left == ButtonState.Pressed && previous.DPad.Left == ButtonState.Released)
                                                                    {
                                                                        if (puzzle_pick.Y < 3)
                                                                        {
                                                                            puzzle_pick.X--;
                                                                            if (puzzle_pick.X < 0)
                                                                            {
                                                                                puzzle_pick.X = 0;
                                                                            }
                                                                        }
                                                                    }

                                                                    // Moving up is floored at row 0. Moving up from row
                                                                    // 3 keeps the forced column 1, so the cursor lands
                                                                    // on the middle key of row 2.
                                                                    if (current.ThumbSticks.Left.Y > 0.24f && previous.ThumbSticks.Left.Y <= 0.24f || current.DPad.Up == ButtonState.Pressed && previous.DPad.Up == ButtonState.Released)
                                                                    {
                                                                        puzzle_pick.Y--;
                                                                        if (puzzle_pick.Y < 0)
                                                                        {
                                                                            puzzle_pick.Y = 0;
                                                                        }
                                                                    }

                                                                    // Stepping past row 2 onto row 3 forces column 1. It
                                                                    // does so on every down press while Y > 2, so row 3
                                                                    // always shows one centred key. Y is then clamped at
                                                                    // 3.
                                                                    if (current.ThumbSticks.Left.Y < -0.24f && previous.ThumbSticks.Left.Y >= -0.24f || current.DPad.Down == ButtonState.Pressed && previous.DPad.Down == ButtonState.Released)
                                                                    {
                                                                        puzzle_pick.Y++;
                                                                        if (puzzle_pick.Y > 2)
                                                                        {
                                                                            puzzle_pick.X = 1;
                                                                        }
                                                                        if (puzzle_pick.Y > 3)
                                                                        {
                                                                            puzzle_pick.Y = 3;
                                                                        }
                                                                    }

                                                                    // A enters the highlighted key into the next slot of
                                                                    // code and advances current_code. The tick sound
                                                                    // plays for the first three digits, and the fourth
                                                                    // entry triggers the check instead.
                                                                    if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                    {
                                                                        // The key value is column + 1 + row × 3, so row 0
                                                                        // gives 1–3, row 1 gives 4–6 and row 2 gives 7–9.
                                                                        // Example: (X 1, Y 2) gives 1 + 1 + 6 = 8. Row 3
                                                                        // would give 10–12, so the next line overrides it to
                                                                        // 0.
                                                                        code[current_code] = (int)puzzle_pick.X + 1 + (int)puzzle_pick.Y * 3;
                                                                        if (puzzle_pick.Y == 3)
                                                                        {
                                                                            code[current_code] = 0;
                                                                        }
                                                                        current_code++;
                                                                        // After four digits current_code wraps to 0, and the
                                                                        // entered sequence is compared with the fixed one
                                                                        // tested below.
                                                                        if (current_code > 3)
                                                                        {
                                                                            current_code = 0;
                                                                            // Only an exact match in all four slots unlocks. Any
                                                                            // other sequence closes the computer with the error
                                                                            // sound and zeroes every slot, so the next attempt
                                                                            // starts from a blank code.
                                                                            if (code[0] == 2 && code[1] == 2 && code[2] == 8 && code[3] == 7)
                                                                            {
                                                                                know_code = true;
                                                                                sounds[2].Play();
                                                                            }
                                                                            else
                                                                            {
                                                                                computer_save = false;
                                                                                sounds[1].Play();
                                                                                code[0] = code[1] = code[2] = code[3] = 0;
                                                                            }
                                                                        }
                                                                        else
                                                                        {

                                                                            sounds[0].Play();
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // attic_unlock is a one-way flag set by the first
                                                                    // fresh A after the code is accepted. Later A
                                                                    // presses fall to the save branch.
                                                                    if (!attic_unlock)
                                                                    {
                                                                        if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                        {
                                                                            attic_unlock = true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A save is requested only when a storage device is
                                                                        // already known. memory = 0 then freezes input until
                                                                        // the storage block at the top of Update finishes
                                                                        // the save and sets memory back to 2.
                                                                        if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                        {
                                                                            if (know_device == true)
                                                                            {
                                                                                memory = 0;
                                                                                GameSaveRequested = true;
                                                                            }
                                                                        }
                                                                        // B leaves the computer but keeps know_code and
                                                                        // attic_unlock, so reopening it skips straight to
                                                                        // the save stage.
                                                                        if (current.Buttons.B == ButtonState.Pressed && previous.Buttons.B == ButtonState.Released)
                                                                        {
                                                                            computer_save = false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // While show_text is set, the text box owns all
                                                                // input. Movement, interaction, firing and bullet
                                                                // and AI updates are all skipped, which freezes the
                                                                // world while a message is open.
                                                                if (!show_text)
                                                                {
                                                                    // Y or Start toggles the inventory on a fresh press
                                                                    // of either button.
                                                                    if (current.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released || current.Buttons.Start == ButtonState.Pressed && previous.Buttons.Start == ButtonState.Released)
                                                                    {
                                                                        if (show_inventory)
                                                                        {
                                                                            show_inventory = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            show_inventory = true;
                                                                        }
                                                                    }

                                                                    // Free play runs only with the inventory closed.
                                                                    // With it open, the inventory cursor gets input
                                                                    // instead, and update_player, bullets and AI are
                                                                    // paused for as long as it stays open.
                                                                    if (show_inventory != true)
                                                                    {
                                                                        //Update Player

                                                                        update_player();


                                                                        // A fresh A press probes one unit in front of the
                                                                        // player on the X/Z plane. Pickups are tested first,
                                                                        // then checks, then doorways. The first hit within 2
                                                                        // units opens the text box, and show_text stops the
                                                                        // later stages.
                                                                        if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                        {
                                                                            // Rotating (0, 0, -1) about Y by leftrightRot gives
                                                                            // the facing vector. The X rotation of 0 is the
                                                                            // identity. Example: with leftrightRot = 0 and pos
                                                                            // (5, 0, 8), the probe is (5, 7).
                                                                            Matrix rotationMatrix = Matrix.CreateRotationY(leftrightRot) * Matrix.CreateRotationX(0);

                                                                            Vector3 rotatedVector = Vector3.Transform(new Vector3(0, 0, -1), rotationMatrix);
                                                                            Vector3 cameraVector = rotatedVector + pos;

                                                                            Vector2 probe = new Vector2(cameraVector.X, cameraVector.Z);

                                                                            // Only active pickups on the current level count.
                                                                            // The first one in list order within 2 units is
                                                                            // taken, and break stops the search, so one press
                                                                            // collects at most one item.
                                                                            for (int i = 0; i < pickups.Count(); i++)
                                                                            {
                                                                                if (pickups[i].active)
                                                                                {
                                                                                    if (pickups[i].level == level)
                                                                                    {
                                                                                        if (Vector2.Distance(probe, new Vector2(pickups[i].pos.X, pickups[i].pos.Z)) < 2)
                                                                                        {
                                                                                            sounds[2].Play();
                                                                                            show_text = true;
                                                                                            // display_message is filled directly and
                                                                                            // display_letter is set to 1000. As long as the five
                                                                                            // lines of checks[which_check] total 1000 characters
                                                                                            // or fewer, the length test in the text branch fails
                                                                                            // and the pickup message skips the letter-by-letter
                                                                                            // reveal, going straight to waiting for A or B.
                                                                                            display_letter = 1000;
                                                                                            display_message[0] = "";
                                                                                            display_message[1] = "";
                                                                                            display_message[2] = "";
                                                                                            display_message[3] = "";
                                                                                            display_message[4] = "";
                                                                                            // A count of 0 marks a single item and produces "You
                                                                                            // found a …". Any other count is written out, for
                                                                                            // example "You found 15 HG Bullets.", and the same
                                                                                            // count is passed to Add_Item.
                                                                                            if (pickups[i].count == 0)
                                                                                            {
                                                                                                display_message[0] = "You found a " + pickups[i].name + ".";
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                display_message[0] = "You found " + pickups[i].count + " " + pickups[i].name + ".";
                                                                                            }
                                                                                            Add_Item(pickups[i].name, pickups[i].count);
                                                                                            // Deactivating the pickup keeps it in the list but
                                                                                            // excludes it from later probes on every level.
                                                                                            pickups[i].active = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Checks do not filter by level here, so the list
                                                                            // must hold only the current level's entries for
                                                                            // this test to work. The image, if any, opens first,
                                                                            // and the text follows after A closes it.
                                                                            if (!show_text)
                                                                            {
                                                                                for (int i = 0; i < checks.Count(); i++)
                                                                                {
                                                                                    if (Vector2.Distance(probe, checks[i].pos) < 2)
                                                                                    {
                                                                                        if (checks[i].look_image)
                                                                                        {
                                                                                            look_image = true;
                                                                                            which_image = checks[i].which_image;
                                                                                        }
                                                                                        door_check = false;
                                                                                        show_text = true;
                                                                                        which_check = i;
                                                                                        display_letter = -1;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            // Doorways are tried only when no pickup or check
                                                                            // answered. door_check routes the text box to the
                                                                            // doorway's message and its yes/no handling.
                                                                            if (!show_text)
                                                                            {
                                                                                for (int i = 0; i < doorways.Count(); i++)
                                                                                {
                                                                                    if (Vector2.Distance(probe, doorways[i].pos) < 2)
                                                                                    {
                                                                                        door_check = true;
                                                                                        show_text = true;
                                                                                        which_check = i;
                                                                                        display_letter = -1;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // The firing flag splits each weapon into an aiming
                                                                        // state (here) and a recoil state (the else branch
                                                                        // below). The two share the aiming counter, which
                                                                        // drives both the pose and when a shot is allowed.
                                                                        if (!firing)
                                                                        {


                                                                            if (equip == "Hand Gun")
                                                                            {
                                                                                // Holding the left trigger past 0.24 raises aiming
                                                                                // by 1 per frame up to 50. The handgun can fire only
                                                                                // at exactly 50, so aiming takes 50 frames from
                                                                                // rest.
                                                                                if (current.Triggers.Left > 0.24f)
                                                                                {
                                                                                    aiming++;

                                                                                    if (aiming > 50)
                                                                                    {
                                                                                        aiming = 50;
                                                                                    }
                                                                                    // The pose is the tens digit of aiming plus a
                                                                                    // per-weapon base. Example: aiming 37 gives (37 − 7)
                                                                                    // / 10 + 5 = 8, so the handgun uses poses 5 to 10
                                                                                    // over 0 to 50.
                                                                                    man_model = ((aiming - aiming % 10) / 10) + 5;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // On release aiming falls by 1 per frame and the
                                                                                    // pose follows it down. At 0 the pose is left alone,
                                                                                    // because the walking block below takes over
                                                                                    // whenever aiming is 0.
                                                                                    aiming--;
                                                                                    if (aiming <= 0)
                                                                                    {
                                                                                        aiming = 0;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        man_model = ((aiming - aiming % 10) / 10) + 5;
                                                                                    }
                                                                                }

                                                                                // The handgun fires on a fresh right-trigger
                                                                                // crossing and only when fully aimed. Holding the
                                                                                // trigger does not repeat the shot.
                                                                                if (current.Triggers.Right > 0.24f && previous.Triggers.Right <= 0.24f && aiming == 50)
                                                                                {
                                                                                    bool ammo_check = false;
                                                                                    // The bag grid is scanned slot by slot, outer index
                                                                                    // 0–3 and inner 0–2, matching the inventory cursor's
                                                                                    // range. The first slot naming the ammo loses one
                                                                                    // round, and a slot at 0 or below is emptied. Both
                                                                                    // loops break, so exactly one round is spent.
                                                                                    for (int m = 0; m < 4; m++)
                                                                                    {
                                                                                        for (int c = 0; c < 3; c++)
                                                                                        {
                                                                                            if (bags[m, c] == "HG Bullets")
                                                                                            {
                                                                                                count[m, c]--;
                                                                                                if (count[m, c] <= 0)
                                                                                                {
                                                                                                    bags[m, c] = "";
                                                                                                }
                                                                                                ammo_check = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                        if (ammo_check)
                                                                                        {
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    // With no matching ammo nothing happens, and aiming
                                                                                    // stays at 50 so a shot is tried again on the next
                                                                                    // fresh trigger.
                                                                                    if (ammo_check)
                                                                                    {
                                                                                        sounds[3].Play();
                                                                                        // aiming = 60 is the recoil counter. The firing
                                                                                        // branch counts it back down to 50 and then clears
                                                                                        // firing, so one handgun shot costs 10 frames.
                                                                                        aiming = 60;
                                                                                        firing = true;
                                                                                        // The bullet starts 4 units above the player's
                                                                                        // position and travels along leftrightRot with type
                                                                                        // "laser". The bullet loop below moves it and tests
                                                                                        // hits.
                                                                                        Bullet new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                    }
                                                                                }
                                                                            }
                                                                            // The machine gun aims exactly like the handgun but
                                                                            // with pose base 12, giving poses 12 to 17.
                                                                            if (equip == "Machine Gun")
                                                                            {
                                                                                if (current.Triggers.Left > 0.24f)
                                                                                {
                                                                                    aiming++;

                                                                                    if (aiming > 50)
                                                                                    {
                                                                                        aiming = 50;
                                                                                    }
                                                                                    man_model = ((aiming - aiming % 10) / 10) + 12;
                                                                                }
                                                                                else
                                                                                {
                                                                                    aiming--;
                                                                                    if (aiming <= 0)
                                                                                    {
                                                                                        aiming = 0;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        man_model = ((aiming - aiming % 10) / 10) + 12;
                                                                                    }
                                                                                }

                                                                                // The right trigger needs only to be held here, not
                                                                                // freshly pressed. No ammo is spent yet, because the
                                                                                // firing branch checks and spends ammo from the next
                                                                                // frame onward.
                                                                                if (current.Triggers.Right > 0.24f && aiming == 50)
                                                                                {
                                                                                    firing = true;
                                                                                }
                                                                            }

                                                                            // The shotgun aims faster, capping at 30, with pose
                                                                            // base 20. Example: aiming 30 gives 3 + 20 = 23.
                                                                            if (equip == "Shotgun")
                                                                            {
                                                                                if (current.Triggers.Left > 0.24f)
                                                                                {
                                                                                    aiming++;

                                                                                    if (aiming > 30)
                                                                                    {
                                                                                        aiming = 30;
                                                                                    }
                                                                                    man_model = ((aiming - aiming % 10) / 10) + 20;
                                                                                }
                                                                                else
                                                                                {
                                                                                    aiming--;
                                                                                    if (aiming <= 0)
                                                                                    {
                                                                                        aiming = 0;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        man_model = ((aiming - aiming % 10) / 10) + 20;
                                                                                    }
                                                                                }

                                                                                // The shotgun fires on a fresh right-trigger
                                                                                // crossing at full aim (30) and spends one shell per
                                                                                // shot.
                                                                                if (current.Triggers.Right > 0.24f && previous.Triggers.Right <= 0.24f && aiming == 30)
                                                                                {
                                                                                    bool ammo_check = false;
                                                                                    for (int m = 0; m < 4; m++)
                                                                                    {
                                                                                        for (int c = 0; c < 3; c++)
                                                                                        {
                                                                                            if (bags[m, c] == "Shotgun Shells")
                                                                                            {
                                                                                                count[m, c]--;
                                                                                                if (count[m, c] <= 0)
                                                                                                {
                                                                                                    bags[m, c] = "";
                                                                                                }
                                                                                                ammo_check = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                        if (ammo_check)
                                                                                        {
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    if (ammo_check)
                                                                                    {
                                                                                        sounds[3].Play();
                                                                                        // aiming jumps from 30 to 60. The recoil branch
                                                                                        // counts it down to 30 with poses 24, 25 and 24 for
                                                                                        // ten frames each before clearing firing.
                                                                                        aiming = 60;
                                                                                        firing = true;
                                                                                        Bullet new_bullet;
                                                                                        // One shell adds four bullets built from the same
                                                                                        // start point, angle and type.
                                                                                        new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                        new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                        new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                        new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Handgun recoil: pose 11 while aiming is above 50,
                                                                            // for example 60 down to 51 over ten frames.
                                                                            // Reaching 50 clears firing. Aiming stays at 50 if
                                                                            // the left trigger is still held, so the next fresh
                                                                            // trigger can fire at once.
                                                                            if (equip == "Hand Gun")
                                                                            {
                                                                                if (aiming > 50)
                                                                                {
                                                                                    man_model = 11;
                                                                                    aiming--;
                                                                                }
                                                                                else
                                                                                {
                                                                                    firing = false;
                                                                                }
                                                                            }
                                                                            // Machine-gun recoil spends one round when fire
                                                                            // starts at aiming 50, which jumps to 65. If the
                                                                            // trigger is still held when the countdown passes
                                                                            // 60, it spends another round. So each cycle fires
                                                                            // up to two rounds.
                                                                            if (equip == "Machine Gun")
                                                                            {
                                                                                // Example with the trigger held: at 50 a round is
                                                                                // spent and aiming becomes 65, then the countdown
                                                                                // below makes it 64. Five frames later it reads 60,
                                                                                // so a second round is spent without resetting
                                                                                // aiming. The count then runs on down to 50.
                                                                                if (current.Triggers.Right > 0.24f && (aiming == 50 || aiming == 60))
                                                                                {
                                                                                    bool ammo_check = false;
                                                                                    for (int m = 0; m < 4; m++)
                                                                                    {
                                                                                        for (int c = 0; c < 3; c++)
                                                                                        {
                                                                                            if (bags[m, c] == "HG Bullets")
                                                                                            {
                                                                                                count[m, c]--;
                                                                                                if (count[m, c] <= 0)
                                                                                                {
                                                                                                    bags[m, c] = "";
                                                                                                }
                                                                                                ammo_check = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                        if (ammo_check)
                                                                                        {
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                    if (ammo_check)
                                                                                    {
                                                                                        sounds[3].Play();
                                                                                        // Only a shot taken at 50 restarts the cycle at 65.
                                                                                        // A shot taken at 60 keeps the countdown going,
                                                                                        // which limits the fire rate.
                                                                                        if (aiming == 50)
                                                                                        {
                                                                                            aiming = 65;
                                                                                        }
                                                                                        Bullet new_bullet = new Bullet(new Vector3(pos.X, pos.Y + 4, pos.Z), leftrightRot, "laser");
                                                                                        Add_Bullet(new_bullet);
                                                                                    }
                                                                                }
                                                                                // The recoil poses run 18 while aiming is above 55,
                                                                                // 19 from 55 to 51, and 17 at 50. At 50 aiming also
                                                                                // steps to 49 and firing clears, so the aiming
                                                                                // branch must climb back to 50 before firing again.
                                                                                // If no round was found at 50, this line still ends
                                                                                // the cycle.
                                                                                if (aiming > 55)
                                                                                {
                                                                                    man_model = 18;
                                                                                    aiming--;
                                                                                }
                                                                                else if (aiming > 50)
                                                                                {
                                                                                    man_model = 19;
                                                                                    aiming--;
                                                                                }
                                                                                else if (aiming == 50)
                                                                                {
                                                                                    man_model = 17;
                                                                                    aiming--;
                                                                                    firing = false;
                                                                                }

                                                                            }
                                                                            // Shotgun recoil from 60: poses 24 for 60–51, 25 for
                                                                            // 50–41 and 24 for 40–31, one step per frame. At 30
                                                                            // firing clears with aiming left at full, so a new
                                                                            // fresh trigger can fire again.
                                                                            if (equip == "Shotgun")
                                                                            {
                                                                                if (aiming > 50)
                                                                                {
                                                                                    man_model = 24;
                                                                                    aiming--;
                                                                                }
                                                                                else if (aiming > 40)
                                                                                {
                                                                                    man_model = 25;
                                                                                    aiming--;
                                                                                }
                                                                                else if (aiming > 30)
                                                                                {
                                                                                    man_model = 24;
                                                                                    aiming--;
                                                                                }
                                                                                else
                                                                                {
                                                                                    firing = false;
                                                                                }
                                                                            }
                                                                        }

                                                                        // The walk cycle plays only when the gun is fully
                                                                        // lowered (aiming 0). running counts up while the
                                                                        // stick is pushed past 0.24 on any axis and resets
                                                                        // to 0 when the stick is centred.
                                                                        if (aiming == 0)
                                                                        {
                                                                            if (current.ThumbSticks.Left.X > 0.24f || current.ThumbSticks.Left.X < -0.24f || current.ThumbSticks.Left.Y > 0.24f || current.ThumbSticks.Left.Y < -0.24f)
                                                                            {
                                                                                // Pulling the stick back (Y at or below -0.24)
                                                                                // advances the cycle at half speed, and the pose
                                                                                // order below is reversed for it.
                                                                                if (current.ThumbSticks.Left.Y > -0.24f)
                                                                                {
                                                                                    running += 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    running += .5f;
                                                                                }
                                                                                // Past 40 the cycle wraps to 1, not 0. Pose 0
                                                                                // (standing) is therefore shown only when the stick
                                                                                // is released.
                                                                                if (running > 40)
                                                                                {
                                                                                    running = 1;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                running = 0;
                                                                            }

                                                                            // Four bands of 10 pick the pose. Forward runs
                                                                            // through poses 1, 2, 3, 4 and backward through 4,
                                                                            // 3, 2, 1. Example: running 15 gives pose 2 going
                                                                            // forward and pose 3 going back.
                                                                            if (running == 0)
                                                                            {
                                                                                man_model = 0;
                                                                            }
                                                                            else if (running > 0 && running <= 10)
                                                                            {
                                                                                if (current.ThumbSticks.Left.Y > -0.24f)
                                                                                {
                                                                                    man_model = 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    man_model = 4;
                                                                                }
                                                                            }
                                                                            else if (running > 10 && running <= 20)
                                                                            {
                                                                                if (current.ThumbSticks.Left.Y > -0.24f)
                                                                                {
                                                                                    man_model = 2;
                                                                                }
                                                                                else
                                                                                {
                                                                                    man_model = 3;
                                                                                }
                                                                            }
                                                                            else if (running > 20 && running <= 30)
                                                                            {
                                                                                if (current.ThumbSticks.Left.Y > -0.24f)
                                                                                {
                                                                                    man_model = 3;
                                                                                }
                                                                                else
                                                                                {
                                                                                    man_model = 2;
                                                                                }
                                                                            }
                                                                            else if (running > 30 && running <= 40)
                                                                            {
                                                                                if (current.ThumbSticks.Left.Y > -0.24f)
                                                                                {
                                                                                    man_model = 4;
                                                                                }
                                                                                else
                                                                                {
                                                                                    man_model = 1;
                                                                                }
                                                                            }

                                                                        }
                                                                        // Subtracting the remainder truncates toward zero to
                                                                        // get the cell. Example: 7.6 gives cell 7; for -0.4,
                                                                        // -0.4 % 1 is -0.4, so the cell is 0.
                                                                        map_pos.X = (int)(pos.X - pos.X % 1);
                                                                        map_pos.Y = (int)(pos.Z - pos.Z % 1);
                                                                        bool clamped = false;
                                                                        // Only the 5 × 5 block of cells around the player is
                                                                        // tested. The index check keeps i and j inside the
                                                                        // map's bounds.
                                                                        for (int i = (int)map_pos.X - 2; i < map_pos.X + 3; i++)
                                                                        {
                                                                            for (int j = (int)map_pos.Y - 2; j < map_pos.Y + 3; j++)
                                                                            {
                                                                                if (i > -1 && i < map.GetLength(0) && j > -1 && j < map.GetLength(1))
                                                                                {
                                                                                    // Negative map values mark blocking cells.
                                                                                    // Non-negative values are walkable and carry a
                                                                                    // camera id.
                                                                                    if (map[i, j] < 0)
                                                                                    {
                                                                                        // A blocking cell guards the square from index − 1
                                                                                        // to index + 1 on both axes. Only a player standing
                                                                                        // inside that square is pushed out.
                                                                                        if (pos.X >= i - 1 && pos.X <= i + 1 && pos.Z >= j - 1 && pos.Z <= j + 1)
                                                                                        {
                                                                                            Matrix rotationMatrix = Matrix.CreateRotationY(leftrightRot) * Matrix.CreateRotationX(0);

                                                                                            Vector3 rotatedVector;
                                                                                            // The probe points one unit forward when the stick
                                                                                            // is pushed up and one unit backward otherwise. It
                                                                                            // decides which edge of the blocking square the
                                                                                            // player is pushed to.
                                                                                            if (current.ThumbSticks.Left.Y > 0)
                                                                                            {
                                                                                                rotatedVector = Vector3.Transform(new Vector3(0, 0, 1), rotationMatrix);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                rotatedVector = Vector3.Transform(new Vector3(0, 0, -1), rotationMatrix);
                                                                                            }
                                                                                            Vector3 cameraVector = rotatedVector + pos;

                                                                                            Vector2 probe = new Vector2(cameraVector.X, cameraVector.Z);

                                                                                            // clamped makes sure only one side, and so only one
                                                                                            // axis, is clamped for each blocking cell. The sides
                                                                                            // are tried in the order -Z, +Z, -X, +X.
                                                                                            clamped = false;
                                                                                            if (!clamped)
                                                                                            {
                                                                                                // The probe's position picks the edge. Example: with
                                                                                                // blocking cell (5, 7), pos (5.5, 6.2) and probe
                                                                                                // (5.5, 5.2), the probe is below 7 − 1 = 6 and
                                                                                                // within X 4–6, so pos.Z snaps to 6 and the other
                                                                                                // three sides are skipped.
                                                                                                if (probe.Y < j - 1 && probe.X >= i - 1 && probe.X <= i + 1)
                                                                                                {
                                                                                                    pos.Z = j - 1;
                                                                                                    clamped = true;
                                                                                                }
                                                                                            }
                                                                                            if (!clamped)
                                                                                            {
                                                                                                if (probe.Y > j + 1 && probe.X >= i - 1 && probe.X <= i + 1)
                                                                                                {
                                                                                                    pos.Z = j + 1;
                                                                                                    clamped = true;
                                                                                                }
                                                                                            }
                                                                                            if (!clamped)
                                                                                            {
                                                                                                if (probe.X < i - 1 && probe.Y >= j - 1 && probe.Y <= j + 1)
                                                                                                {
                                                                                                    pos.X = i - 1;
                                                                                                    clamped = true;
                                                                                                }
                                                                                            }
                                                                                            if (!clamped)
                                                                                            {
                                                                                                if (probe.X > i + 1 && probe.Y >= j - 1 && probe.Y <= j + 1)
                                                                                                {
                                                                                                    pos.X = i + 1;
                                                                                                    clamped = true;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // The cell is recomputed after the push-out so that
                                                                        // the camera lookup uses the corrected position.
                                                                        map_pos.X = (int)(pos.X - pos.X % 1);
                                                                        map_pos.Y = (int)(pos.Z - pos.Z % 1);
                                                                        // While change_on is nonzero, the camera keeps its
                                                                        // last view and the hopper countdown below is
                                                                        // paused.
                                                                        if (change_on == 0)
                                                                        {

                                                                            // Only a walkable cell's value replaces the camera
                                                                            // id. Standing on a blocking cell keeps the previous
                                                                            // view.
                                                                            if (map[(int)map_pos.X, (int)map_pos.Y] > -1)
                                                                            {
                                                                                camera = map[(int)map_pos.X, (int)map_pos.Y];
                                                                            }
                                                                            // Each camera id maps to a fixed lookingat /
                                                                            // lookingfrom pair. An id without an entry keeps the
                                                                            // previous vectors. The tests are independent ifs,
                                                                            // so a later match would override an earlier one.
                                                                            if (camera == 83)
                                                                            {
                                                                                lookingat = new Vector3(13, 1, 0);
                                                                                lookingfrom = new Vector3(13, 2, 20);
                                                                            }
                                                                            if (camera == 85)
                                                                            {
                                                                                lookingat = new Vector3(30, 2, 4);
                                                                                lookingfrom = new Vector3(10, 8, 4);
                                                                            }
                                                                            if (camera == 77)
                                                                            {
                                                                                lookingat = new Vector3(15, -1.5f, 0);
                                                                                lookingfrom = new Vector3(15, -1.5f, 30);
                                                                            }
                                                                            if (camera == 78)
                                                                            {
                                                                                lookingat = new Vector3(45, -1.5f, 0);
                                                                                lookingfrom = new Vector3(45, -1.5f, 30);
                                                                            }
                                                                            if (camera == 79)
                                                                            {
                                                                                lookingat = new Vector3(75, -1.5f, 0);
                                                                                lookingfrom = new Vector3(75, -1.5f, 30);
                                                                            }
                                                                            if (camera == 80)
                                                                            {
                                                                                lookingat = new Vector3(105, -1.5f, 0);
                                                                                lookingfrom = new Vector3(105, -1.5f, 30);
                                                                            }
                                                                            if (camera == 81)
                                                                            {
                                                                                lookingat = new Vector3(136, -1.5f, 0);
                                                                                lookingfrom = new Vector3(136, -1.5f, 30);
                                                                            }

                                                                            // The hopper countdown forces camera 73 every frame.
                                                                            // It sits after the first table entries but before
                                                                            // the camera == 73 test, so the forced view is
                                                                            // applied in the same frame rather than one frame
                                                                            // late.
                                                                            if (show_hopper_die > 0)
                                                                            {
                                                                                camera = 73;
                                                                                show_hopper_die--;
                                                                                // When the countdown reaches 0, the dialogue is
                                                                                // written into checks[0] with image 66 and the text
                                                                                // box opens. Closing image 66 later sends the player
                                                                                // to level 5 or 3, depending on block_broken2.
                                                                                if (show_hopper_die == 0)
                                                                                {
                                                                                    //Show Dialogue
                                                                                    show_text = true;
                                                                                    checks[0].message[0] = "You have no time to celebrate";
                                                                                    checks[0].message[1] = "the victory over this strange";
                                                                                    checks[0].message[2] = "creature. A large green portal";
                                                                                    checks[0].message[3] = "grows exponentially around the";
                                                                                    checks[0].message[4] = "game world and engulfs you...";
                                                                                    look_image = true;
                                                                                    which_image = 66;
                                                                                    door_check = false;
                                                                                    show_text = true;
                                                                                    which_check = 0;
                                                                                    display_letter = -1;
                                                                                    // The player is placed at X 10, Z 3 before the text
                                                                                    // box opens.
                                                                                    pos.X = 10;
                                                                                    pos.Z = 3;
                                                                                }
                                                                            }
                                                                            if (camera == 70)
                                                                            {
                                                                                lookingat = new Vector3(-12, 3, 20);
                                                                                lookingfrom = new Vector3(50, 3, 20);
                                                                            }
                                                                            if (camera == 71)
                                                                            {
                                                                                lookingat = new Vector3(36, 0, -15);
                                                                                lookingfrom = new Vector3(36, 2, 53);
                                                                            }
                                                                            if (camera == 72)
                                                                            {
                                                                                lookingat = new Vector3(0, 0, 33);
                                                                                lookingfrom = new Vector3(60, 14, 33);
                                                                            }
                                                                            if (camera == 73)
                                                                            {
                                                                                lookingat = new Vector3(40, -5, 44);
                                                                                lookingfrom = new Vector3(15, 25, 44);
                                                                            }
                                                                            if (camera == 67)
                                                                            {
                                                                                lookingat = new Vector3(8, 3, 0);
                                                                                lookingfrom = new Vector3(8, 0, 39);
                                                                            }
                                                                            if (camera == 68)
                                                                            {
                                                                                lookingat = new Vector3(32, -12, 20);
                                                                                lookingfrom = new Vector3(32, 75, 50);
                                                                            }
                                                                            if (camera == 69)
                                                                            {
                                                                                lookingat = new Vector3(59, 5, 0);
                                                                                lookingfrom = new Vector3(59, 30, 11);
                                                                            }
                                                                            if (camera == 58)
                                                                            {
                                                                                lookingat = new Vector3(16, 0, 10);
                                                                                lookingfrom = new Vector3(16, 8, 64);
                                                                            }
                                                                            if (camera == 60)
                                                                            {
                                                                                lookingat = new Vector3(42, 0, 12);
                                                                                lookingfrom = new Vector3(6, 8, 12);
                                                                            }
                                                                            if (camera == 61)
                                                                            {
                                                                                lookingat = new Vector3(34, 0, 38);
                                                                                lookingfrom = new Vector3(57, 3, 38);
                                                                            }
                                                                            if (camera == 63)
                                                                            {
                                                                                lookingat = new Vector3(49, 0, 46);
                                                                                lookingfrom = new Vector3(49, 35, 63);
                                                                            }
                                                                            if (camera == 65)
                                                                            {
                                                                                lookingat = new Vector3(14, 0, -4);
                                                                                lookingfrom = new Vector3(14, 35, 12);
                                                                            }
                                                                            if (camera == 52)
                                                                            {
                                                                                lookingat = new Vector3(0, 1, 8);
                                                                                lookingfrom = new Vector3(15, 4, 8);
                                                                            }
                                                                            if (camera == 54)
                                                                            {
                                                                                lookingat = new Vector3(3, 1, 22);
                                                                                lookingfrom = new Vector3(3, 4, 7);
                                                                            }
                                                                            if (camera == 55)
                                                                            {
                                                                                lookingat = new Vector3(15, 1, 8);
                                                                                lookingfrom = new Vector3(0, 4, 8);
                                                                            }


                                                                            if (camera == 38)
                                                                            {
                                                                                lookingat = new Vector3(12, 0, 5);
                                                                                lookingfrom = new Vector3(12, 4, 23);
                                                                            }
                                                                            if (camera == 40)
                                                                            {
                                                                                lookingat = new Vector3(20, 0, 13);
                                                                                lookingfrom = new Vector3(10, 3, 13);
                                                                            }

                                                                            if (camera == 42)
                                                                            {
                                                                                lookingat = new Vector3(10, 0, 20);
                                                                                lookingfrom = new Vector3(10, 6, 10);
                                                                            }

                                                                            if (camera == 0)
                                                                            {
                                                                                lookingat = new Vector3(8, 0, 8);
                                                                                lookingfrom = new Vector3(8, 4, 23);
                                                                            }
                                                                            if (camera == 2)
                                                                            {
                                                                                lookingat = new Vector3(8, 0, 21);
                                                                                lookingfrom = new Vector3(5, 5, 8);
                                                                            }
                                                                            if (camera == 3)
                                                                            {
                                                                                lookingat = new Vector3(-4, 0, 32);
                                                                                lookingfrom = new Vector3(15, 6, 32);
                                                                            }

                                                                            if (camera == 5)
                                                                            {
                                                                                lookingat = new Vector3(16, 0, 37);
                                                                                lookingfrom = new Vector3(16, 6, 47);
                                                                            }


                                                                            if (camera == 7)
                                                                            {
                                                                                lookingat = new Vector3(23, 0, 32);
                                                                                lookingfrom = new Vector3(35, 8, 22);
                                                                            }

                                                                            if (camera == 9)
                                                                            {
                                                                                lookingat = new Vector3(31, 0, 32);
                                                                                lookingfrom = new Vector3(23, 8, 23);
                                                                            }

                                                                            if (camera == 11)
                                                                            {
                                                                                lookingat = new Vector3(27, 0, 19);
                                                                                lookingfrom = new Vector3(40, 8, 18);
                                                                            }

                                                                            if (camera == 12)
                                                                            {
                                                                                lookingat = new Vector3(34, -2, 40);
                                                                                lookingfrom = new Vector3(34, 4, 2);
                                                                            }
                                                                            if (camera == 13)
                                                                            {
                                                                                lookingat = new Vector3(46, -5, 20);
                                                                                lookingfrom = new Vector3(17, 6, 2);
                                                                            }
                                                                            if (camera == 14)
                                                                            {
                                                                                lookingat = new Vector3(45, -8, 14);
                                                                                lookingfrom = new Vector3(45, 10, 0);
                                                                            }
                                                                            if (camera == 15)
                                                                            {
                                                                                lookingat = new Vector3(44, 0, 15);
                                                                                lookingfrom = new Vector3(32, 5, 15);
                                                                            }
                                                                            if (camera == 16)
                                                                            {
                                                                                lookingat = new Vector3(33, 0, 16);
                                                                                lookingfrom = new Vector3(45, 7, 18);
                                                                            }
                                                                            if (camera == 18)
                                                                            {
                                                                                lookingat = new Vector3(7, 0, 0);
                                                                                lookingfrom = new Vector3(8, 6, 12);
                                                                            }
                                                                            if (camera == 19)
                                                                            {
                                                                                lookingat = new Vector3(-2, 0, 15);
                                                                                lookingfrom = new Vector3(12, 6, 15);
                                                                            }
                                                                            if (camera == 21)
                                                                            {
                                                                                lookingat = new Vector3(8, 0, 15);
                                                                                lookingfrom = new Vector3(2, 1, 15);
                                                                            }
                                                                            if (camera == 23)
                                                                            {
                                                                                lookingat = new Vector3(17, 0, 3);
                                                                                lookingfrom = new Vector3(17, 6, 6);
                                                                            }

                                                                            if (camera == 25)
                                                                            {
                                                                                lookingat = new Vector3(30, 0, 2);
                                                                                lookingfrom = new Vector3(13, 3, 2);
                                                                            }
                                                                        }
                                                                        // Bullets with an empty type are free slots and are
                                                                        // skipped. A bullet is freed by setting its type to
                                                                        // "" when it leaves the area or hits something.
                                                                        for (int i = 0; i < bullets.Count(); i++)
                                                                        {
                                                                            if (bullets[i].type != "")
                                                                            {
                                                                                bullets[i].Update();
                                                                                // Cell coordinates use the same truncation as the
                                                                                // player. Anything beyond cells 0–120 on X or Z is
                                                                                // freed.
                                                                                int x = (int)(bullets[i].pos.X - bullets[i].pos.X % 1);
                                                                                int z = (int)(bullets[i].pos.Z - bullets[i].pos.Z % 1);
                                                                                bool collision = false;
                                                                                if (x > 120 || x < 0 || z > 120 || z < 0)
                                                                                {
                                                                                    bullets[i].type = "";
                                                                                    collision = true;
                                                                                }
                                                                                // On level 5, until the block is broken, any bullet
                                                                                // inside the band X 4–24, Z -1–1 breaks it. This
                                                                                // happens once per playthrough unless block_broken1
                                                                                // is reset.
                                                                                if (level == 5 && !block_broken1)
                                                                                {
                                                                                    if (bullets[i].pos.X >= 4 && bullets[i].pos.X <= 24 && bullets[i].pos.Z >= -1 && bullets[i].pos.Z <= 1)
                                                                                    {
                                                                                        bullets[i].type = "";
                                                                                        block_broken1 = true;
                                                                                        collision = true;
                                                                                        sounds[17].Play();
                                                                                        // Cells [1..26, 1..5] become 65. That value is
                                                                                        // non-negative, so they turn walkable and select
                                                                                        // camera 65 in the table above.
                                                                                        for (int m = 1; m < 27; m++)
                                                                                        {
                                                                                            for (int n = 1; n < 6; n++)
                                                                                            {
                                                                                                map[m, n] = 65;
                                                                                            }
                                                                                        }
                                                                                        string[] mess = new string[5];
                                                                                        Doorway door = new Doorway(new Vector2(2, 0), mess, new Vector2(21, 15), 2);
                                                                                        // The loop adds seven "Fall through the hole?"
                                                                                        // doorways at X 4, 7, …, 22 along Z 0. Each leads to
                                                                                        // level 6 at (3, 2).
                                                                                        for (int m = 4; m < 23; m += 3)
                                                                                        {
                                                                                            mess[0] = "Fall through the hole?";
                                                                                            mess[1] = "";
                                                                                            mess[2] = "A - Yes";
                                                                                            mess[3] = "B - No";
                                                                                            mess[4] = "";
                                                                                            door = new Doorway(new Vector2(m, 0), mess, new Vector2(3, 2), 6);
                                                                                            doorways.Add(door);
                                                                                        }
                                                                                        // This break leaves the bullet loop entirely, so
                                                                                        // later bullets are not moved this frame.
                                                                                        break;
                                                                                    }
                                                                                }

                                                                                // Zombies count only when switched on, on the
                                                                                // current level and alive. A zombie's Vector2 Y
                                                                                // holds its Z, and a hit is any bullet within ±3 on
                                                                                // both axes.
                                                                                if (!collision)
                                                                                {
                                                                                    for (int j = 0; j < zombies.Count(); j++)
                                                                                    {
                                                                                        if (zombies[j].on)
                                                                                        {
                                                                                            if (level == zombies[j].level)
                                                                                            {
                                                                                                if (zombies[j].life > 0)
                                                                                                {
                                                                                                    if (bullets[i].pos.X >= zombies[j].pos.X - 3 && bullets[i].pos.X <= zombies[j].pos.X + 3 && bullets[i].pos.Z >= zombies[j].pos.Y - 3 && bullets[i].pos.Z <= zombies[j].pos.Y + 3)
                                                                                                    {
                                                                                                        zombies[j].life -= bullets[i].damage;
                                                                                                        // dead_time steps down once, on the frame life first
                                                                                                        // drops to 0 or below. Later bullets skip dead
                                                                                                        // zombies because of the life > 0 test.
                                                                                                        if (zombies[j].life <= 0)
                                                                                                        {
                                                                                                            zombies[j].dead_time--;
                                                                                                        }
                                                                                                        bullets[i].type = "";
                                                                                                        collision = true;
                                                                                                        // Each bullet damages at most one zombie: the first
                                                                                                        // match in list order.
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                if (!collision)
                                                                                {
                                                                                    // The c-character uses the same ±3 box. Bullets
                                                                                    // reach it only if no zombie took the hit.
                                                                                    if (cactive && clife > 0)
                                                                                    {
                                                                                        if (bullets[i].pos.X >= cpos.X - 3 && bullets[i].pos.X <= cpos.X + 3 && bullets[i].pos.Z >= cpos.Y - 3 && bullets[i].pos.Z <= cpos.Y + 3)
                                                                                        {
                                                                                            clife -= bullets[i].damage;
                                                                                            bullets[i].type = "";
                                                                                            collision = true;
                                                                                            // continue goes to the next bullet. Nothing follows
                                                                                            // in the loop body, so it acts the same as falling
                                                                                            // through.
                                                                                            continue;
                                                                                        }
                                                                                    }
                                                                                }

                                                                            }
                                                                        }

                                                                        // AI runs every free-play frame after bullets have
                                                                        // applied damage, so kills made this frame are
                                                                        // visible to zombie_ai. The c-character's AI runs
                                                                        // only on level 4 and only while cactive.
                                                                        zombie_ai();

                                                                        if (level == 4 && cactive)
                                                                        {
                                                                            chris_ai();
                                                                        }

                                                                        // The self-destruct timer uses real time. Elapsed
                                                                        // seconds build up in current_timer, and each time
                                                                        // they pass 1, one second is taken off and
                                                                        // destruct_time drops by one.
                                                                        if (destruct)
                                                                        {
                                                                            current_timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                                                                            // Subtracting 1 rather than zeroing keeps the
                                                                            // fractional remainder. Example: at 0.4 s per frame
                                                                            // the totals go 0.4, 0.8, 1.2 → tick → 0.2. At most
                                                                            // one tick happens per frame, however long the
                                                                            // frame.
                                                                            if (current_timer > 1)
                                                                            {
                                                                                current_timer -= 1;
                                                                                destruct_time--;
                                                                            }
                                                                            // When time runs out, death = 100 moves the next
                                                                            // frames into the death branch. That branch runs
                                                                            // before free play, so this block does not repeat.
                                                                            if (destruct_time <= 0)
                                                                            {
                                                                                death = 100;
                                                                                killer = "";
                                                                                sounds[13].Play();
                                                                            }
                                                                        }


                                                                    }
                                                                    else
                                                                    {
                                                                        // Inventory cursor: X 0–3 and Y 0–2 match the 4 × 3
                                                                        // bags grid used by the ammo search. Each move needs
                                                                        // a fresh stick crossing or D-pad press and is
                                                                        // clamped at the edges.
                                                                        if (current.ThumbSticks.Left.X > 0.24f && previous.ThumbSticks.Left.X <= 0.24f || current.DPad.Right == ButtonState.Pressed && previous.DPad.Right == ButtonState.Released)
                                                                        {

                                                                            inv.X++;
                                                                            if (inv.X > 3)
                                                                            {
                                                                                inv.X = 3;
                                                                            }

                                                                        }

                                                                        if (current.ThumbSticks.Left.X < -0.24f && previous.ThumbSticks.Left.X >= -0.24f || current.DPad.Left == ButtonState.Pressed && previous.DPad.Left == ButtonState.Released)
                                                                        {

                                                                            inv.X--;
                                                                            if (inv.X < 0)
                                                                            {
                                                                                inv.X = 0;
                                                                            }

                                                                        }

                                                                        if (current.ThumbSticks.Left.Y > 0.24f && previous.ThumbSticks.Left.Y <= 0.24f || current.DPad.Up == ButtonState.Pressed && previous.DPad.Up == ButtonState.Released)
                                                                        {

                                                                            inv.Y--;
                                                                            if (inv.Y < 0)
                                                                            {
                                                                                inv.Y = 0;
                                                                            }

                                                                        }

                                                                        if (current.ThumbSticks.Left.Y < -0.24f && previous.ThumbSticks.Left.Y >= -0.24f || current.DPad.Down == ButtonState.Pressed && previous.DPad.Down == ButtonState.Released)
                                                                        {

                                                                            inv.Y++;
                                                                            if (inv.Y > 2)
                                                                            {
                                                                                inv.Y = 2;
                                                                            }
                                                                        }

                                                                        // A fresh A equips the slot only if it names one of
                                                                        // the three guns. Any other item leaves equip
                                                                        // unchanged.
                                                                        if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                        {
                                                                            if (bags[(int)inv.X, (int)inv.Y] == "Hand Gun" || bags[(int)inv.X, (int)inv.Y] == "Machine Gun" || bags[(int)inv.X, (int)inv.Y] == "Shotgun")
                                                                            {
                                                                                equip = bags[(int)inv.X, (int)inv.Y];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // When a check has an image, the image comes first.
                                                                    // A fresh A closes it and sets wait_image, and the
                                                                    // text below then reveals; its closing A or B runs
                                                                    // the image-specific actions keyed by which_image.
                                                                    if (look_image)
                                                                    {
                                                                        if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                        {
                                                                            look_image = false;
                                                                            wait_image = true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // door_check chooses whether the text comes from
                                                                        // checks or from doorways. Both use the same reveal
                                                                        // and skip logic; only the closing actions differ.
                                                                        if (!door_check)
                                                                        {
                                                                            // The reveal adds one character per frame while
                                                                            // display_letter is at or below the total length of
                                                                            // the five lines. Setting display_letter past that
                                                                            // total (see the A skip) moves the box to its
                                                                            // waiting state.
                                                                            if (display_letter <= checks[which_check].message[0].Length + checks[which_check].message[1].Length + checks[which_check].message[2].Length + checks[which_check].message[3].Length + checks[which_check].message[4].Length)
                                                                            {
                                                                                display_letter++;
                                                                                int place = display_letter;
                                                                                // display_letter is a global position across all
                                                                                // five lines. It is turned into an index in one line
                                                                                // by taking off each earlier line's length in turn.
                                                                                if (place < checks[which_check].message[0].Length)
                                                                                {
                                                                                    display_message[0] += checks[which_check].message[0][place];
                                                                                }
                                                                                else
                                                                                {
                                                                                    place -= checks[which_check].message[0].Length - 1;
                                                                                    if (place <= checks[which_check].message[1].Length)
                                                                                    {
                                                                                        display_message[1] += checks[which_check].message[1][place - 1];
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // An empty line has length 0. The −(0 − 1) adds one
                                                                                        // and the place-- takes it back, so place ≥ 1 fails
                                                                                        // the ≤ 0 test and the reveal moves past the empty
                                                                                        // line to the next.
                                                                                        place -= checks[which_check].message[1].Length - 1;
                                                                                        place--;
                                                                                        if (place <= checks[which_check].message[2].Length)
                                                                                        {
                                                                                            display_message[2] += checks[which_check].message[2][place - 1];
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            place -= checks[which_check].message[2].Length - 1;
                                                                                            place--;
                                                                                            if (place <= checks[which_check].message[3].Length)
                                                                                            {
                                                                                                display_message[3] += checks[which_check].message[3][place - 1];
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                place -= checks[which_check].message[3].Length - 1;
                                                                                                place--;
                                                                                                if (place <= checks[which_check].message[4].Length)
                                                                                                {
                                                                                                    display_message[4] += checks[which_check].message[4][place - 1];
                                                                                                }
                                                                                                else
                                                                                                { }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // A fresh A during the reveal shows all five lines
                                                                                // at once. It does not close the box; a second A in
                                                                                // the waiting state does.
                                                                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                                {
                                                                                    // Adding 2 puts display_letter past the total, so
                                                                                    // the length test fails next frame and the box waits
                                                                                    // for A or B.
                                                                                    display_letter = checks[which_check].message[0].Length + checks[which_check].message[1].Length + checks[which_check].message[2].Length + checks[which_check].message[3].Length + checks[which_check].message[4].Length + 2;
                                                                                    display_message[0] = checks[which_check].message[0];
                                                                                    display_message[1] = checks[which_check].message[1];
                                                                                    display_message[2] = checks[which_check].message[2];
                                                                                    display_message[3] = checks[which_check].message[3];
                                                                                    display_message[4] = checks[which_check].message[4];
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // In the waiting state, A closes the box and then
                                                                                // runs effects chosen by the text's first line and
                                                                                // by which_image. Those effects can reopen the box
                                                                                // in the same frame.
                                                                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                                {
                                                                                    show_text = false;
                                                                                    // Several effects are chosen by comparing the shown
                                                                                    // first line with fixed strings. Rewording these
                                                                                    // messages where they are defined would stop the
                                                                                    // matching effect.
                                                                                    if (display_message[0] == "Escape from the house?")
                                                                                    {
                                                                                        win_game = true;
                                                                                    }
                                                                                    // Each screen counter cycles 0, 1, 2, 3, 0 every
                                                                                    // time its message is closed with A.
                                                                                    if (display_message[0] == "The first screen has a")
                                                                                    {
                                                                                        sounds[0].Play();
                                                                                        screen1++;
                                                                                        if (screen1 > 3)
                                                                                        {
                                                                                            screen1 = 0;
                                                                                        }
                                                                                    }
                                                                                    if (display_message[0] == "The second screen has a")
                                                                                    {
                                                                                        sounds[0].Play();
                                                                                        screen2++;
                                                                                        if (screen2 > 3)
                                                                                        {
                                                                                            screen2 = 0;
                                                                                        }
                                                                                    }
                                                                                    if (display_message[0] == "The third screen has a")
                                                                                    {
                                                                                        sounds[0].Play();
                                                                                        screen3++;
                                                                                        if (screen3 > 3)
                                                                                        {
                                                                                            screen3 = 0;
                                                                                        }
                                                                                    }
                                                                                    // The puzzle is solved with screens 3, 3 and 1. It
                                                                                    // runs once, because encomplete is set here, and
                                                                                    // needs the screens to be in that state when a
                                                                                    // screen message is closed.
                                                                                    if (!encomplete && screen1 == 3 && screen2 == 3 && screen3 == 1)
                                                                                    {
                                                                                        // The check list is replaced by one new check at
                                                                                        // (1000, 0). The dialogue below then reuses that
                                                                                        // entry as checks[0] by overwriting its message
                                                                                        // lines.
                                                                                        checks.Clear();

                                                                                        string[] mess = new string[5];
                                                                                        mess[0] = "The closet is really a";
                                                                                        mess[1] = "secret portal! Enter it?";
                                                                                        mess[2] = "";
                                                                                        mess[3] = "A - Yes";
                                                                                        mess[4] = "B - No";
                                                                                        Check check = new Check(new Vector2(1000, 0), mess);
                                                                                        checks.Add(check);

                                                                                        encomplete = true;

                                                                                        //Show Dialogue
                                                                                        show_text = true;
                                                                                        checks[0].message[0] = "A large purple portal grows";
                                                                                        checks[0].message[1] = "exponentially around the game";
                                                                                        checks[0].message[2] = "world and engulfs you...";
                                                                                        checks[0].message[3] = "";
                                                                                        checks[0].message[4] = "";
                                                                                        look_image = true;
                                                                                        which_image = 76;
                                                                                        door_check = false;
                                                                                        show_text = true;
                                                                                        which_check = 0;
                                                                                        display_letter = -1;
                                                                                        pos.X = 10;
                                                                                        pos.Z = 3;
                                                                                    }
                                                                                    // Messages are cleared only after the string
                                                                                    // comparisons above, which read display_message[0].
                                                                                    // The puzzle block leaves show_text set, so its
                                                                                    // dialogue reveals from empty on the next frame.
                                                                                    clear_messages();
                                                                                    // These which_image tests run after the puzzle block
                                                                                    // may have just set which_image to 76 and encomplete
                                                                                    // to true. They can therefore act in the same frame,
                                                                                    // depending on wait_image.
                                                                                    if (wait_image && which_image == 76 && !encomplete)
                                                                                    {
                                                                                        show_text = false;
                                                                                        clear_messages();
                                                                                        wait_image = false;
                                                                                        door_check = false;
                                                                                        which_check = 0;
                                                                                        look_image = false;
                                                                                        level = 8;
                                                                                        Set_Level(8);
                                                                                    }
                                                                                    // After the puzzle, image 76 returns the player to
                                                                                    // level 0 at X 2, Z 31.
                                                                                    if (wait_image && which_image == 76 && encomplete)
                                                                                    {
                                                                                        show_text = false;
                                                                                        clear_messages();
                                                                                        wait_image = false;
                                                                                        door_check = false;
                                                                                        which_check = 0;
                                                                                        look_image = false;
                                                                                        pos.X = 2;
                                                                                        pos.Z = 31;
                                                                                        level = 0;
                                                                                        Set_Level(0);
                                                                                    }
                                                                                    // Closing image 29 removes the check at index 17 and
                                                                                    // gives the access card. The index refers to the
                                                                                    // current order of the check list.
                                                                                    if (wait_image && which_image == 29)
                                                                                    {
                                                                                        checks.Remove(checks[17]);
                                                                                        has_access_card = true;
                                                                                        Add_Item("Computer Access Card", 0);
                                                                                    }
                                                                                    // Closing image 86 starts a 60-second self-destruct
                                                                                    // and switches on the last eight entries of zombies.
                                                                                    if (wait_image && which_image == 86)
                                                                                    {
                                                                                        destruct = true;
                                                                                        destruct_time = 60;

                                                                                        sounds[24].Play();

                                                                                        for (int i = zombies.Count() - 8; i < zombies.Count(); i++)
                                                                                        {
                                                                                            zombies[i].on = true;
                                                                                        }

                                                                                    }
                                                                                    // Image 31 opens the keypad computer only after the
                                                                                    // access card has been taken.
                                                                                    if (wait_image && which_image == 31 && has_access_card)
                                                                                    {
                                                                                        computer_save = true;
                                                                                    }
                                                                                    // Image 51 is the goalie reward, and closing it
                                                                                    // commits closet_key. The same handling appears on
                                                                                    // the B path, so the key is committed whichever
                                                                                    // button closes the box.
                                                                                    if (wait_image && which_image == 51 && !closet_key)
                                                                                    {
                                                                                        closet_key = true;
                                                                                        // Removing indices 5, 4 and 3 in that order keeps
                                                                                        // the lower indices valid. Removing 3 first would
                                                                                        // shift the later entries down.
                                                                                        checks.Remove(checks[5]);
                                                                                        checks.Remove(checks[4]);
                                                                                        checks.Remove(checks[3]);
                                                                                        string[] mess = new string[5];
                                                                                        mess[0] = "The closet is really a";
                                                                                        mess[1] = "secret portal! Enter it?";
                                                                                        mess[2] = "";
                                                                                        mess[3] = "A - Yes";
                                                                                        mess[4] = "B - No";
                                                                                        // The replacement check at (16, 0) leads through
                                                                                        // image 66 to the portal that moves levels.
                                                                                        Check check = new Check(new Vector2(16, 0), mess);
                                                                                        check.look_image = true;
                                                                                        check.which_image = 66;
                                                                                        checks.Add(check);
                                                                                    }
                                                                                    // Closing image 57 opens the PDA.
                                                                                    if (wait_image && which_image == 57) 
                                                                                    {
                                                                                        pda_on = true;
                                                                                    }
                                                                                    // Image 66 sends the player to level 5 until
                                                                                    // block_broken2 is set, and to level 3 after. The
                                                                                    // view state is reset first so that the new level
                                                                                    // starts without an open box.
                                                                                    if (wait_image && which_image == 66 && !block_broken2)
                                                                                    {
                                                                                        //Transition to next level
                                                                                        show_text = false;
                                                                                        clear_messages();
                                                                                        wait_image = false;
                                                                                        door_check = false;
                                                                                        which_check = 0;
                                                                                        look_image = false;
                                                                                        level = 5;
                                                                                        Set_Level(5);
                                                                                    }
                                                                                    if (wait_image && which_image == 66 && block_broken2)
                                                                                    {
                                                                                        //Transition to next level
                                                                                        show_text = false;
                                                                                        clear_messages();
                                                                                        wait_image = false;
                                                                                        door_check = false;
                                                                                        which_check = 0;
                                                                                        look_image = false;
                                                                                        level = 3;
                                                                                        Set_Level(3);
                                                                                    }
                                                                                    // wait_image is kept only for goalie images 45–50,
                                                                                    // so the goalie branches below can loop. Every other
                                                                                    // image finishes here.
                                                                                    if (which_image < 45 || which_image > 50)
                                                                                    {
                                                                                        wait_image = false;
                                                                                    }
                                                                                    // Blue goalie images 45–47 step blue_goalie through
                                                                                    // 0, 1, 2 and back to 0, then reopen check 3 showing
                                                                                    // image 45 + blue_goalie. Example: blue_goalie 2 → 3
                                                                                    // → 0, giving image 45.
                                                                                    if (wait_image && which_image >= 45 && which_image <= 47)
                                                                                    {
                                                                                        //Show Dialogue
                                                                                        show_text = true;

                                                                                        blue_goalie++;
                                                                                        if (blue_goalie > 2)
                                                                                        {
                                                                                            blue_goalie = 0;
                                                                                        }

                                                                                        checks[3].which_image = 45 + blue_goalie;
                                                                                        look_image = true;
                                                                                        which_image = checks[3].which_image;
                                                                                        door_check = false;
                                                                                        show_text = true;
                                                                                        which_check = 3;
                                                                                        display_letter = -1;
                                                                                    }
                                                                                    // Red goalie images 48–50 work the same way through
                                                                                    // check 4 with image 48 + red_goalie. Closing with A
                                                                                    // keeps stepping the goalie; B stops the loop.
                                                                                    if (wait_image && which_image >= 48 && which_image <= 50)
                                                                                    {
                                                                                        //Show Dialogue
                                                                                        show_text = true;

                                                                                        red_goalie++;
                                                                                        if (red_goalie > 2)
                                                                                        {
                                                                                            red_goalie = 0;
                                                                                        }

                                                                                        checks[4].which_image = 48 + red_goalie;
                                                                                        look_image = true;
                                                                                        which_image = checks[4].which_image;
                                                                                        door_check = false;
                                                                                        show_text = true;
                                                                                        which_check = 4;
                                                                                        display_letter = -1;
                                                                                    }
                                                                                }
                                                                                // B closes the text without the A-only effects, such
                                                                                // as screen counters, level moves and goalie
                                                                                // stepping, but it still commits the goalie reward
                                                                                // key.
                                                                                if (current.Buttons.B == ButtonState.Pressed && previous.Buttons.B == ButtonState.Released)
                                                                                {
                                                                                    show_text = false;
                                                                                    clear_messages();
                                                                                    if (wait_image && which_image == 51 && !closet_key)
                                                                                    {
                                                                                        closet_key = true;
                                                                                        checks.Remove(checks[5]);
                                                                                        checks.Remove(checks[4]);
                                                                                        checks.Remove(checks[3]);
                                                                                        string[] mess = new string[5];
                                                                                        mess[0] = "The closet is really a";
                                                                                        mess[1] = "secret portal! Enter it?";
                                                                                        mess[2] = "";
                                                                                        mess[3] = "A - Yes";
                                                                                        mess[4] = "B - No";
                                                                                        Check check = new Check(new Vector2(16, 0), mess);
                                                                                        check.look_image = true;
                                                                                        check.which_image = 66;
                                                                                        checks.Add(check);
                                                                                    }
                                                                                    // Clearing wait_image on B stops the goalie loop and
                                                                                    // any pending image action.
                                                                                    wait_image = false;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {

                                                                            // Doorway text reveals the same way as check text,
                                                                            // reading from doorways[which_check].
                                                                            if (display_letter <= doorways[which_check].message[0].Length + doorways[which_check].message[1].Length + doorways[which_check].message[2].Length + doorways[which_check].message[3].Length + doorways[which_check].message[4].Length)
                                                                            {
                                                                                display_letter++;
                                                                                int place = display_letter;
                                                                                if (place < doorways[which_check].message[0].Length)
                                                                                {
                                                                                    display_message[0] += doorways[which_check].message[0][place];
                                                                                }
                                                                                else
                                                                                {
                                                                                    place -= doorways[which_check].message[0].Length - 1;
                                                                                    if (place <= doorways[which_check].message[1].Length)
                                                                                    {
                                                                                        display_message[1] += doorways[which_check].message[1][place - 1];
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        place -= doorways[which_check].message[1].Length - 1;
                                                                                        place--;
                                                                                        if (place <= doorways[which_check].message[2].Length)
                                                                                        {
                                                                                            display_message[2] += doorways[which_check].message[2][place - 1];
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            place -= doorways[which_check].message[2].Length - 1;
                                                                                            place--;
                                                                                            if (place <= doorways[which_check].message[3].Length)
                                                                                            {
                                                                                                display_message[3] += doorways[which_check].message[3][place - 1];
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                place -= doorways[which_check].message[3].Length - 1;
                                                                                                place--;
                                                                                                if (place <= doorways[which_check].message[4].Length)
                                                                                                {
                                                                                                    display_message[4] += doorways[which_check].message[4][place - 1];
                                                                                                }
                                                                                                else
                                                                                                { }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                                {
                                                                                    display_letter = doorways[which_check].message[0].Length + doorways[which_check].message[1].Length + doorways[which_check].message[2].Length + doorways[which_check].message[3].Length + doorways[which_check].message[4].Length + 2;
                                                                                    display_message[0] = doorways[which_check].message[0];
                                                                                    display_message[1] = doorways[which_check].message[1];
                                                                                    display_message[2] = doorways[which_check].message[2];
                                                                                    display_message[3] = doorways[which_check].message[3];
                                                                                    display_message[4] = doorways[which_check].message[4];
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // B declines the doorway and the player stays where
                                                                                // they are.
                                                                                if (current.Buttons.B == ButtonState.Pressed && previous.Buttons.B == ButtonState.Released)
                                                                                {
                                                                                    show_text = false;
                                                                                    clear_messages();
                                                                                    door_check = false;
                                                                                }
                                                                                // A accepts. The probe is rebuilt from pos and
                                                                                // leftrightRot, which have not changed while the box
                                                                                // was open because update_player does not run then,
                                                                                // so it finds the same doorway that opened the box.
                                                                                if (current.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released)
                                                                                {
                                                                                    show_text = false;
                                                                                    clear_messages();
                                                                                    door_check = false;
                                                                                    Matrix rotationMatrix = Matrix.CreateRotationY(leftrightRot) * Matrix.CreateRotationX(0);

                                                                                    Vector3 rotatedVector = Vector3.Transform(new Vector3(0, 0, -1), rotationMatrix);
                                                                                    Vector3 cameraVector = rotatedVector + pos;

                                                                                    Vector2 probe = new Vector2(cameraVector.X, cameraVector.Z);

                                                                                    for (int i = 0; i < doorways.Count(); i++)
                                                                                    {
                                                                                        if (Vector2.Distance(probe, doorways[i].pos) < 2)
                                                                                        {
                                                                                            // The player moves to the doorway's destination on
                                                                                            // the X/Z plane with Y set to 0, and Set_Level loads
                                                                                            // the target level.
                                                                                            pos = new Vector3(doorways[i].dest.X, 0, doorways[i].dest.Y);
                                                                                            level = doorways[i].level_dest;
                                                                                            Set_Level(doorways[i].level_dest);
                                                                                            break;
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
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Saving current as previous must be the last input step, so that every edge test
                // next frame compares against this frame. It runs even while memory < 2, when
                // current was not refreshed.
                previous = current;
            }
            // The base update runs on every frame, including frames before a pad has claimed the
            // game, so the framework's own components keep updating.
            base.Update(gameTime);



        }
    }
}
