using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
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
        /// Runs once per frame from the XNA game loop. The nested if/else chain gives each screen a
        /// fixed precedence: with thePlayer true, memory and loading at 2 or more and in_menu true,
        /// the menu is drawn even when death is positive, because death is only tested inside the
        /// menu's else branch. Reordering these tests changes which screen wins when several flags
        /// are set at the same time, so any new screen has to be placed in the chain where its
        /// precedence is intended.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // thePlayer false is the outermost gate: until it becomes true nothing else is drawn,
            // not even the save or load notice, so this prompt always comes before every other
            // screen in the chain.
            if (thePlayer == false)

            {
                // Most branches clear to black first because the chain draws exactly one screen
                // per frame, and nothing else erases what the previous frame left in the back
                // buffer.
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                // The prompt, the Saving notice and the Loading notice all sit at (200, 100) in
                // the title font, so as one screen replaces another the message changes in the
                // same place.
                spriteBatch.DrawString(title, "Press A", new Vector2(200, 100), Color.Green);
                spriteBatch.End();
            }
            else
            {
                // memory and loading work as small stage counters: values 0 and 1 keep their
                // notice on screen, and only a value of 2 or more lets drawing fall through to the
                // screens below. Saving is tested first, so it takes precedence when both counters
                // are low.
                if (memory < 2)
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    // The notice is the only thing drawn in this frame; no game state is rendered
                    // behind it because the clear above wiped the screen.
                    spriteBatch.DrawString(title, "Saving...", new Vector2(200, 100), Color.Gold);
                    spriteBatch.End();
                    // Draw advances memory only from 0 to 1, and only after the notice has been
                    // queued, so at least one frame of the notice is rendered before the counter
                    // moves. Nothing in Draw sets it to 2 or more, and a value of 1 is left
                    // unchanged here, so the notice stays up until memory is raised outside this
                    // method.
                    if (memory == 0)
                    {
                        memory = 1;
                    }
                }
                else if (loading < 2)
                {
                    // Reached only when memory is already 2 or more, so a pending save notice
                    // always finishes before the load notice can appear.
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();

                    spriteBatch.DrawString(title, "Loading...", new Vector2(200, 100), Color.Red);
                    spriteBatch.End();
                    // Same stage pattern as memory: loading moves from 0 to 1 here after the
                    // notice is queued, and the Loading notice persists for as long as loading
                    // stays below 2.
                    if (loading == 0)
                    {
                        loading = 1;
                    }
                }
                else
                {
                    // show_new_game, show_help and show_more_games each show one full-screen
                    // picture and are tested in that order, so if show_new_game and show_help are
                    // both true only the plot picture is drawn.
                    if (show_new_game)
                    {
                        GraphicsDevice.Clear(Color.Black);
                        spriteBatch.Begin();
                        // The destination rectangle is a fixed 800 by 480 rather than the
                        // texture's own size, so the picture is scaled to fill the screen whatever
                        // its pixel dimensions are.
                        spriteBatch.Draw(plot, new Rectangle(0, 0, 800, 480), Color.White);
                        spriteBatch.End( );
                    }
                    else
                    {
                        // Only reached when show_new_game is false; the controls picture is
                        // stretched to the screen in the same way.
                        if (show_help)
                        {
                            GraphicsDevice.Clear(Color.Black);
                            spriteBatch.Begin();
                            spriteBatch.Draw(controls, new Rectangle(0, 0, 800, 480), Color.White);
                            spriteBatch.End();
                        }
                        else
                        {
                            // Only reached when both earlier picture flags are false.
                            if (show_more_games)
                            {
                                GraphicsDevice.Clear(Color.Black);
                                spriteBatch.Begin();
                                // more_games is drawn at full screen size like the two pages
                                // above, with no text on top.
                                spriteBatch.Draw(more_games, new Rectangle(0, 0, 800, 480), Color.White);
                                spriteBatch.End();
                            }
                            else
                            {
                                // The credits are positioned by adding win_count to each line's
                                // base Y, so one counter moves every line together. The screen is
                                // 480 pixels tall, so with win_count at 0 only the title at y 350
                                // is visible; win_count = -300 moves the title to 50 and the first
                                // credit line to 300.
                                if (win_game)
                                {
                                    GraphicsDevice.Clear(Color.Black);
                                    spriteBatch.Begin();
                                    // The title uses the large title font in red; every credit
                                    // line below uses the smaller font in white at x 100.
                                    spriteBatch.DrawString(title, "Real Evil", new Vector2(200, 350 + win_count), Color.Red);
                                    // Credit lines step by 50 pixels in base Y, from 600 to 1000,
                                    // so each is reached by the scroll one after another at an
                                    // even spacing.
                                    spriteBatch.DrawString(font, "Programmer: Jalrano Belvaza", new Vector2(100, 600 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Music: purple-planet.com", new Vector2(100, 650 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Modeling: Jalrano Belvaza", new Vector2(100, 700 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Hockey Guy: Jalrano Belvaza", new Vector2(100, 750 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "MSPaint Artist: Jalrano Belvaza", new Vector2(100, 800 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Story Designer: Jalrano Belvaza", new Vector2(100, 850 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Bad Pun Writer: Jalrano Belvaza", new Vector2(100, 900 + win_count), Color.White);
                                    spriteBatch.DrawString(font, "Marketing Lead: Jalrano Belvaza", new Vector2(100, 950 + win_count), Color.White);
                                    // The last credit line has base Y 1000; the closing line is
                                    // placed 250 further down, which leaves a larger gap before it
                                    // as the list scrolls.
                                    spriteBatch.DrawString(font, "QA Tester: George W Bush", new Vector2(100, 1000 + win_count), Color.White);
                                    // The closing line's base Y is 1250, 900 below the title's
                                    // 350: with win_count = -1000 it sits at y 250 while the title
                                    // has moved to -650, far above the top edge.
                                    spriteBatch.DrawString(title, "THANK YOU!!!", new Vector2(200, 1250 + win_count), Color.Red);
                                    spriteBatch.End();
                                }
                                else
                                {
                                    // The menu uses one SpriteBatch pass for all of its text.
                                    // Clear runs after Begin here; with the default deferred sort
                                    // mode sprites reach the device only at End, so the clear
                                    // still happens before any of them are drawn.
                                    if (in_menu)
                                    {
                                        spriteBatch.Begin();
                                        GraphicsDevice.Clear(Color.Black);
                                        // menu_end == 0 is the interactive menu with its five
                                        // items; any other value shows only the eye image faded by
                                        // menu_end, with no text at all.
                                        if (menu_end == 0)
                                        {
                                            // The eye image fills the 800 by 480 screen and is
                                            // drawn first so the title and menu items are drawn on
                                            // top of it.
                                            spriteBatch.Draw(menu_eye, new Rectangle(0, 0, 800, 480), Color.White);
                                            spriteBatch.DrawString(title, "Real Evil", new Vector2(250, 50), Color.Red);
                                            // temp1 is reused for each item: it is reset to
                                            // GhostWhite, then turned Red only for the item whose
                                            // index equals menu_select, giving 0 Continue, 1 New
                                            // Game, 2 Controls, 3 More Games and 4 Quit.
                                            Color temp1 = Color.GhostWhite;
                                            // Continue is drawn in DimGray and never highlighted
                                            // when know_device is false or no_find is true, even
                                            // if menu_select is 0; in that state no item shows red
                                            // while menu_select is 0.
                                            if (know_device == false || no_find == true)
                                            {
                                                spriteBatch.DrawString(font, "Continue", new Vector2(300 , 150 ), Color.DimGray);
                                            }
                                            else
                                            {
                                                // Continue is only highlighted on this branch, where
                                                // know_device is true and no_find is false.
                                                if (menu_select == 0)
                                                {
                                                    temp1 = Color.Red;
                                                }
                                                spriteBatch.DrawString(font, "Continue", new Vector2(300 , 150 ), temp1);
                                            }


                                            // Items are 30 pixels apart starting at y 150, all at
                                            // x 300, so Quit lands at y 270 and a sixth item would
                                            // go at 300.
                                            temp1 = Color.GhostWhite;
                                            if (menu_select == 1)
                                            {
                                                temp1 = Color.Red;
                                            }
                                            // New Game follows the same reset-then-highlight
                                            // pattern as every other item, with index 1.
                                            spriteBatch.DrawString(font, "New Game", new Vector2(300 , 180 ), temp1);

                                            temp1 = Color.GhostWhite;
                                            if (menu_select == 2)
                                            {
                                                temp1 = Color.Red;
                                            }
                                            // Controls is index 2.
                                            spriteBatch.DrawString(font, "Controls", new Vector2(300 , 210 ), temp1);

                                            temp1 = Color.GhostWhite;
                                            if (menu_select == 3)
                                            {
                                                temp1 = Color.Red;
                                            }
                                            // More Games is index 3.
                                            spriteBatch.DrawString(font, "More Games", new Vector2(300 , 240 ), temp1);

                                            temp1 = Color.GhostWhite;
                                            if (menu_select == 4)
                                            {
                                                temp1 = Color.Red;
                                            }
                                            // Quit is index 4, the last index that any item
                                            // responds to; a menu_select of 5 or more highlights
                                            // nothing.
                                            spriteBatch.DrawString(font, "Quit", new Vector2(300 , 270 ), temp1);


                                        }
                                        else
                                        {
                                            // The fade factor is menu_end halved and scaled by
                                            // 0.01: menu_end = 100 gives 50 × 0.01 = 0.5, a
                                            // half-strength image over the black clear, and
                                            // menu_end = 200 gives full strength. Multiplying
                                            // Color.White scales all four channels, so with the
                                            // premultiplied alpha blending that a default
                                            // SpriteBatch uses the image darkens evenly toward the
                                            // black background.
                                            spriteBatch.Draw(menu_eye, new Rectangle(0, 0, 800, 480), Color.White * ((menu_end / 2) * 0.01f));
                                        }
                                        // One End closes the pass for both the interactive menu
                                        // and the fading image.
                                        spriteBatch.End();
                                    }
                                    else
                                    {
                                        // death > 0 replaces the game view with a death scene. The
                                        // killer string picks what appears beneath the fading
                                        // black veil; a killer value that matches none of the four
                                        // names gets only the veil and the text.
                                        if (death > 0)
                                        {
                                            // The clear happens before any of the killer branches,
                                            // so the 3D model and the 2D picture both start from a
                                            // black screen.
                                            GraphicsDevice.Clear(Color.Black);
                                            if (killer == "zombie")
                                            {
                                                // The view is rebuilt as a fixed camera at (0, 0, 5)
                                                // looking at the origin, overwriting the view field.
                                                // The room view rebuilds view from lookingfrom and
                                                // lookingat every frame, so this setting does not
                                                // carry over once the death scene ends.
                                                view = Matrix.CreateLookAt(new Vector3(0, 0, 5), new Vector3(0, 0, 0), Vector3.Up);
                                                // 3D drawing needs opaque blending, a depth buffer
                                                // that is read and written, and wrapping texture
                                                // addressing; these are set before DrawModel and
                                                // switched back to the SpriteBatch defaults after
                                                // it, ready for the veil pass.
                                                GraphicsDevice.BlendState = BlendState.Opaque;
                                                GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                // The transform turns the model 3.14 radians, about
                                                // half a turn, around Y, then moves it down 3.5 and
                                                // to z = 4 - death / 10. With death = 10 it stands
                                                // at z = 3, two units in front of the camera; at
                                                // death = 40 it is at z = 0, the look-at point. The
                                                // divisor 10.0f keeps the result fractional even if
                                                // death is an integer.
                                                DrawModel(enemy_model[0], Matrix.Identity * Matrix.CreateRotationY(3.14f) * Matrix.CreateTranslation(new Vector3(0, -3.5f, 4 - (death / 10.0f))), view, projection, enemy_image[0], 1.0f);
                                                // These four states match what SpriteBatch.Begin
                                                // applies by default, so the veil pass below starts
                                                // from the same device state on every killer branch.
                                                GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                            }
                                            else if (killer== "chris")
                                            {
                                                // For this killer no 3D model is involved: the
                                                // device is put straight into 2D state and chris[0]
                                                // is stretched over the whole screen.
                                                GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                spriteBatch.Begin();

                                                // The picture covers the full 800 by 480 area, so
                                                // the veil drawn afterwards darkens it evenly.
                                                spriteBatch.Draw(chris[0], new Rectangle(0, 0, 800, 480), Color.White);

                                                spriteBatch.End();
                                            }
                                            else if (killer == "brute")
                                            {
                                                // Same staging as the zombie branch, including the
                                                // camera and the fixed placement below and in front
                                                // of it, but drawing enemy_model[7] with
                                                // enemy_image[1].
                                                view = Matrix.CreateLookAt(new Vector3(0, 0, 5), new Vector3(0, 0, 0), Vector3.Up);
                                                              GraphicsDevice.BlendState = BlendState.Opaque;
                                              GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                              GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                    // The path toward the camera is the same as in the zombie
                                    // branch: z = 4 - death / 10.
                                    DrawModel(enemy_model[7], Matrix.Identity * Matrix.CreateRotationY(3.14f) * Matrix.CreateTranslation(new Vector3(0 , -3.5f, 4 - (death / 10.0f))), view, projection, enemy_image[1], 1.0f);
                                GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                            }
                                            else if (killer == "boss")
                                            {
                                                // The boss branch uses enemy_model[14] with
                                                // enemy_image[2].
                                                view = Matrix.CreateLookAt(new Vector3(0, 0, 5), new Vector3(0, 0, 0), Vector3.Up);
                                                                GraphicsDevice.BlendState = BlendState.Opaque;
                                  GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                  GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                    // The boss starts two units farther back than the other
                                    // models: z = 6 - death / 10, so at death = 10 its origin is
                                    // at z = 5, level with the camera position, and it only lies
                                    // in front of the camera once death passes 10.
                                    DrawModel(enemy_model[14], Matrix.Identity * Matrix.CreateRotationY(3.14f) * Matrix.CreateTranslation(new Vector3(0 , -3.5f, 6 - (death / 10.0f))), view, projection, enemy_image[2], 1.0f);
                                GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                            }
                                            spriteBatch.Begin();
                                            // The veil and the text share the alpha factor (100 -
                                            // death) × 0.01: death = 20 gives 0.8 and death = 100
                                            // gives 0, at which point both have vanished. The veil
                                            // is the white texture tinted black, so as death rises
                                            // the scene behind it shows through more.
                                            spriteBatch.Draw(white, new Rectangle(0, 0, 800, 480), Color.Black * ((100 - death)*0.01f));
                                            // The text fades in step with the veil because it uses
                                            // the same factor, centred roughly at x 280 in the
                                            // title font.
                                            spriteBatch.DrawString(title, "You Died", new Vector2(280, 300), Color.Red * ((100 - death) * 0.01f));
                                            

                                            spriteBatch.End();



                                        }
                                        else
                                        {
                                            // surprise_time is a frame counter that Draw itself
                                            // consumes: it drops by one on every drawn frame, so
                                            // the length of the sequence depends on how often Draw
                                            // runs, not on elapsed game time. No clear is issued,
                                            // because each image is drawn over the full screen.
                                            if (surprise_time > 0)
                                            {
                                                // The decrement happens before the image is chosen,
                                                // so the value used below is already one lower than
                                                // the value that let this branch run.
                                                surprise_time--;
                                                spriteBatch.Begin();
                                                // With surprise2 false a single still, enter[0], is
                                                // shown for the whole countdown.
                                                if (surprise2 == false)
                                                {
                                                    spriteBatch.Draw(enter[0], new Rectangle(0, 0, 800, 480), Color.White);
                                                }
                                                else
                                                {
                                                    // Subtracting surprise_time % 15 rounds the counter
                                                    // down to a multiple of 15, and dividing by 15 gives
                                                    // the number of whole 15-frame blocks left; taking
                                                    // that from 10 makes the index rise as time runs
                                                    // out. After the decrement, 149 gives 135 / 15 = 9
                                                    // and index 1, 20 gives 1 and index 9, and 0 to 14
                                                    // give index 10. Remaining values from 0 up to 164
                                                    // map into indices 10 down to 0.
                                                    spriteBatch.Draw(enter[10 - ((surprise_time - (surprise_time % 15)) / 15)], new Rectangle(0, 0, 800, 480), Color.White);
                                                }
                                                spriteBatch.End();
                                            }
                                            else
                                            {
                                                // The journal is drawn over the monitor picture.
                                                // pda_index picks one of four pages with separate if
                                                // tests rather than else-if, so a value outside 0 to
                                                // 3 draws only the header and the page label.
                                                if (pda_on)
                                                {
                                                    GraphicsDevice.Clear(Color.Black);
                                                    spriteBatch.Begin();
                                                    spriteBatch.Draw(computer_monitor, new Rectangle(0, 0, 800, 480), Color.White);
                                                    // The header is drawn in the title font at the top
                                                    // left of the monitor picture.
                                                    spriteBatch.DrawString(title, "PDA Journal", new Vector2(100, 30), Color.Orange);
                                                    // Each page is up to eight lines at x 100, 30 pixels
                                                    // apart from y 100, so the eighth line sits at y
                                                    // 310, just above the page label at y 320.
                                                    if (pda_index == 0)
                                                    {
                                                        spriteBatch.DrawString(font, "Day 13 since project X was", new Vector2(100, 100), Color.Yellow);
                                                        spriteBatch.DrawString(font, "activated. I have managed", new Vector2(100, 130), Color.Yellow);
                                                        spriteBatch.DrawString(font, "to bring zombies from the", new Vector2(100, 160), Color.Yellow);
                                                        spriteBatch.DrawString(font, "game 'Eternal Nightmare'", new Vector2(100, 190), Color.Yellow);
                                                        spriteBatch.DrawString(font, "into the real world. But", new Vector2(100, 220), Color.Yellow);
                                                        spriteBatch.DrawString(font, "they refused to obey my", new Vector2(100, 250), Color.Yellow);
                                                        spriteBatch.DrawString(font, "commands and had to be", new Vector2(100, 280), Color.Yellow);
                                                        spriteBatch.DrawString(font, "put down.", new Vector2(100, 310), Color.Yellow);
                                                    }
                                                    // Page index 1 uses the same eight-line layout.
                                                    if (pda_index == 1)
                                                    {
                                                        spriteBatch.DrawString(font, "- Day 14 -", new Vector2(100, 100), Color.Yellow);
                                                        spriteBatch.DrawString(font, "I've found a way to keep", new Vector2(100, 130), Color.Yellow);
                                                        spriteBatch.DrawString(font, "portals open between the", new Vector2(100, 160), Color.Yellow);
                                                        spriteBatch.DrawString(font, "various game worlds. These", new Vector2(100, 190), Color.Yellow);
                                                        spriteBatch.DrawString(font, "portals aren't very stable", new Vector2(100, 220), Color.Yellow);
                                                        spriteBatch.DrawString(font, "and they seem to be affecting", new Vector2(100, 250), Color.Yellow);
                                                        spriteBatch.DrawString(font, "my health with some kind of", new Vector2(100, 280), Color.Yellow);
                                                        spriteBatch.DrawString(font, "radiation.", new Vector2(100, 310), Color.Yellow);
                                                    }

                                                    // Page index 2 uses seven lines of text plus an
                                                    // eighth call at y 310 that draws no visible
                                                    // characters.
                                                    if (pda_index == 2)
                                                    {
                                                        spriteBatch.DrawString(font, "- Day 15 -", new Vector2(100, 100), Color.Yellow);
                                                        spriteBatch.DrawString(font, "Had to hide my experiments", new Vector2(100, 130), Color.Yellow);
                                                        spriteBatch.DrawString(font, "due to noise complaints from", new Vector2(100, 160), Color.Yellow);
                                                        spriteBatch.DrawString(font, "the neighbors. I cannot close", new Vector2(100, 190), Color.Yellow);
                                                        spriteBatch.DrawString(font, "the portals but I have hidden", new Vector2(100, 220), Color.Yellow);
                                                        spriteBatch.DrawString(font, "them inside several closets", new Vector2(100, 250), Color.Yellow);
                                                        spriteBatch.DrawString(font, "on each floor.", new Vector2(100, 280), Color.Yellow);
                                                        spriteBatch.DrawString(font, "", new Vector2(100, 310), Color.Yellow);
                                                        
                                                    }

                                                    // Page index 3 leaves several of its eight rows
                                                    // without visible text, so its lines appear spaced
                                                    // out over the same grid.
                                                    if (pda_index == 3)
                                                    {
                                                        spriteBatch.DrawString(font, "So tired. Sweating. Hard time", new Vector2(100, 100), Color.Yellow);
                                                        spriteBatch.DrawString(font, "breathing.", new Vector2(100, 130), Color.Yellow);
                                                        spriteBatch.DrawString(font, "I fear my sanity is waning.", new Vector2(100, 160), Color.Yellow);
                                                        spriteBatch.DrawString(font, "", new Vector2(100, 190), Color.Yellow);
                                                        spriteBatch.DrawString(font, "", new Vector2(100, 220), Color.Yellow);
                                                        spriteBatch.DrawString(font, "Seeing lots of strange things.", new Vector2(100, 250), Color.Yellow);
                                                        spriteBatch.DrawString(font, "", new Vector2(100, 280), Color.Yellow);
                                                        spriteBatch.DrawString(font, "Real?", new Vector2(100, 310), Color.Yellow);
                                                    }

                                                    // The label shows pda_index + 1 out of a literal 4,
                                                    // so index 2 reads "<  3/4  >"; the total does not
                                                    // follow from the number of pages handled above.
                                                    spriteBatch.DrawString(title, "<  " + (pda_index + 1) + "/4  >", new Vector2(350, 320), Color.White);
                                                    spriteBatch.End();
                                                }
                                                else
                                                {
                                                    // The computer screen has three modes chosen by
                                                    // know_code and attic_unlock: the passcode keypad
                                                    // while the code is unknown, then an unlock notice
                                                    // while the attic is locked, then a save prompt.
                                                    if (computer_save == true)
                                                    {
                                                        spriteBatch.Begin();
                                                        // Clear runs after Begin here as well; under the
                                                        // default deferred mode the sprites are only drawn
                                                        // at End, so the monitor picture still lands on a
                                                        // cleared screen.
                                                        GraphicsDevice.Clear(Color.Black);
                                                        spriteBatch.Draw(computer_monitor, new Rectangle(0, 0, 800, 480), Color.White);
                                                        if (know_code == false)
                                                        {
                                                            // temp_color and temp_string describe the digit slot
                                                            // being entered: current_code 0 to 3 maps to Red,
                                                            // Blue, Green and Brown, the same order the four
                                                            // code digits are coloured further down. Any other
                                                            // value keeps white with no colour name assigned,
                                                            // and the keypad digits are then tinted white too.
                                                            Color temp_color = Color.White;
                                                            string temp_string = "";
                                                            if (current_code == 0)
                                                            {
                                                                temp_color = Color.Red;
                                                                temp_string = "Red";
                                                            }
                                                            if (current_code == 1)
                                                            {
                                                                temp_color = Color.Blue;
                                                                temp_string = "Blue";
                                                            }
                                                            if (current_code == 2)
                                                            {
                                                                temp_color = Color.Green;
                                                                temp_string = "Green";
                                                            }
                                                            if (current_code == 3)
                                                            {
                                                                temp_color = Color.Brown;
                                                                temp_string = "Brown";
                                                            }
                                                            // The prompt sits above the colour name so the two
                                                            // read as one instruction at the left of the screen.
                                                            spriteBatch.DrawString(font, "Passcode Please...", new Vector2(100, 50), Color.GreenYellow);
                                                            spriteBatch.DrawString(font, temp_string, new Vector2(100, 100), temp_color);

                                                            // Keypad layout: i is the column and j the row, each
                                                            // cell 50 pixels apart from (400, 100) and drawn 49
                                                            // pixels square, leaving a one-pixel gap. The label
                                                            // is i + 1 + j × 3, so the top row reads 1 2 3 and
                                                            // the cell at column 2, row 1 shows 2 + 1 + 3 = 6 at
                                                            // (500, 150).
                                                            for (int i = 0; i < 3; i++)
                                                            {
                                                                for (int j = 0; j < 3; j++)
                                                                {
                                                                    spriteBatch.Draw(Front_Texture, new Rectangle(i * 50 + 400, j * 50 + 100, 49, 49), Color.Crimson);
                                                                    // Each digit is moved 15 pixels right within its
                                                                    // cell and drawn in the colour of the current slot,
                                                                    // so the whole keypad changes colour as current_code
                                                                    // moves on.
                                                                    spriteBatch.DrawString(font, (i + 1 + (j * 3)).ToString(), new Vector2(i * 50 + 400 + 15, j * 50 + 100), temp_color);
                                                                }
                                                            }

                                                            // The 0 key sits alone below the middle column, at
                                                            // column 1, row 3, which is (450, 250), so
                                                            // puzzle_pick (1, 3) is the only selection that
                                                            // frames it.
                                                            spriteBatch.Draw(Front_Texture, new Rectangle(400 + 50, 100 + 150, 49, 49), Color.Crimson);
                                                            spriteBatch.DrawString(font, "0", new Vector2(400 + 50+15, 100 + 150), temp_color);

                                                            

                                                            // The gold frame uses the same 50-pixel grid as the
                                                            // keys, so puzzle_pick is a column and row in that
                                                            // grid. Its float X and Y are truncated by the int
                                                            // casts, so (1.9, 0) still frames column 1. It is
                                                            // drawn after the keys so it lies on top of the
                                                            // selected one.
                                                            spriteBatch.Draw(Gold_Border, new Rectangle((int)puzzle_pick.X * 50 + 400, (int)puzzle_pick.Y * 50 + 100, 49, 49), Color.White);

                                                            // The four code digits are drawn 30 pixels apart
                                                            // from x 100, each in its fixed slot colour, with a
                                                            // gold dash 20 pixels below as an underline.
                                                            // temp_color is overwritten in this loop, so after
                                                            // it the variable no longer holds the current-slot
                                                            // colour.
                                                            for (int i = 0; i < 4; i++)
                                                            {
                                                                if (i == 0)
                                                                {
                                                                    temp_color = Color.Red;
                                                                }
                                                                if (i == 1)
                                                                {
                                                                    temp_color = Color.Blue;
                                                                }
                                                                if (i == 2)
                                                                {
                                                                    temp_color = Color.Green;
                                                                }
                                                                if (i == 3)
                                                                {
                                                                    temp_color = Color.Brown;
                                                                }
                                                                // code needs at least four elements; each is shown
                                                                // through ToString, whatever numeric type it holds.
                                                                spriteBatch.DrawString(font, code[i].ToString(), new Vector2(100 + (i * 30), 150), temp_color);
                                                                spriteBatch.DrawString(font, "-", new Vector2(100 + (i * 30), 150 + 20), Color.Gold);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Once know_code is true, attic_unlock chooses the
                                                            // message. This branch only draws the text and reads
                                                            // no input; the A and B prompts describe buttons
                                                            // handled outside Draw.
                                                            if (attic_unlock == false)
                                                            {
                                                                // The greeting and notice are placed at x 75, 30
                                                                // pixels apart, with the security lines in red to
                                                                // stand apart from the green-yellow text.
                                                                spriteBatch.DrawString(font, "Hello Jalrano.", new Vector2(75, 100), Color.GreenYellow);
                                                                spriteBatch.DrawString(font, "Security Notice: Attic Door", new Vector2(75, 130), Color.Red);
                                                                spriteBatch.DrawString(font, "is currently locked.", new Vector2(75, 160), Color.Red);
                                                                spriteBatch.DrawString(font, "Press A to unlock Attic Door.", new Vector2(75, 200), Color.GreenYellow);
                                                                
                                                            }
                                                            else
                                                            {
                                                                // After the attic is unlocked the same computer
                                                                // screen offers saving instead, with the two answers
                                                                // at y 150 and 180.
                                                                spriteBatch.DrawString(font, "Would you like to save?", new Vector2(75, 100), Color.GreenYellow);
                                                                spriteBatch.DrawString(font, "A - Yes", new Vector2(75, 150), Color.GreenYellow);
                                                                spriteBatch.DrawString(font, "B - No", new Vector2(75, 180), Color.GreenYellow);
                                                            }
                                                        }
                                                        // One End closes the pass for every mode of the
                                                        // computer screen.
                                                        spriteBatch.End();
                                                    }
                                                    else
                                                    {
                                                        // show_inventory false renders the room: backdrop,
                                                        // the models and cutouts for the current camera,
                                                        // then the weapon effect, the debug grid and the
                                                        // HUD. The view is rebuilt from lookingfrom and
                                                        // lookingat here on every frame, which replaces any
                                                        // view left by the death scene.
                                                        if (show_inventory == false)
                                                        {
                                                            view = Matrix.CreateLookAt(lookingfrom, lookingat, Vector3.Up);
                                                            // Clear(Color.Green) also clears depth and stencil,
                                                            // which gives the 3D passes an empty depth buffer;
                                                            // green is seen only where the backdrop does not
                                                            // cover the screen.
                                                            GraphicsDevice.Clear(Color.Green);
                                                            // These states match what SpriteBatch.Begin applies
                                                            // by default; setting them here puts the device in a
                                                            // known 2D state before the backdrop pass.
                                                            GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                            GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                            GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                            GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                            spriteBatch.Begin();
                                                            // backgrounds is indexed directly by camera, so
                                                            // every camera value that reaches this point must be
                                                            // a valid index into it. The backdrop is drawn
                                                            // without depth writes, so the depth buffer stays
                                                            // clear and every model drawn afterwards lands on
                                                            // top of it.
                                                            spriteBatch.Draw(backgrounds[camera], new Rectangle(0, 0, 800, 480), Color.White);
                                                            spriteBatch.End();
                                                            // Each case decides which models are drawn and in
                                                            // what order relative to foreground cutout textures.
                                                            // A cutout drawn after some models hides them
                                                            // wherever it is opaque, and models drawn after it
                                                            // appear in front. Models use the depth buffer among
                                                            // themselves, but cutouts never write depth, so draw
                                                            // order alone decides model-versus-cutout layering.
                                                            // There is no default, so unlisted camera values
                                                            // draw no models.
                                                            switch (camera)
                                                            {
                                                                // Camera 83 draws every active zombie and pickup on
                                                                // the current level plus the player, then covers
                                                                // them all with backgrounds[84] from the top-left
                                                                // corner at its own size.
                                                                case 83:
                                                                    // Back to 3D state after the backdrop pass: opaque
                                                                    // blending, depth read and write on, and wrap
                                                                    // addressing so texture coordinates outside 0 to 1
                                                                    // repeat instead of clamping.
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // Only zombies whose level equals the current level
                                                                    // and whose on flag is set are drawn. A zombie's pos
                                                                    // and target are 2D: their X becomes world X and
                                                                    // their Y becomes world Z, with height fixed at 1
                                                                    // for the facing points and at 0 plus hover for the
                                                                    // placement.
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            // RotateToFace receives the zombie position and its
                                                                            // target at the same height with +Y as up, and its
                                                                            // matrix is multiplied before the translation, so
                                                                            // with XNA's row-vector order it is applied first
                                                                            // and the model is moved into place afterwards;
                                                                            // hover changes only the height, not the facing
                                                                            // input. The model index comes from zombie_image and
                                                                            // the texture from zombie_texture.
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Pickups carry a full 3D pos and are only
                                                                    // translated, with no rotation; they are filtered by
                                                                    // level and the active flag, and their model and
                                                                    // texture are separate indices.
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player model chosen by man_model is turned by
                                                                    // leftrightRot around Y before being moved to pos;
                                                                    // Identity × Rotation × Translation applies the
                                                                    // rotation first, so the model turns in place
                                                                    // instead of swinging around the world origin.
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    // Switching to 2D state again for the cutout, which
                                                                    // must be drawn with alpha blending so its
                                                                    // transparent areas let the models show through.
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // The cutout is drawn at the texture's own width and
                                                                    // height from (0, 0), not stretched, so a texture
                                                                    // smaller than 800 by 480 covers only its top-left
                                                                    // area.
                                                                    spriteBatch.Draw(backgrounds[84], new Rectangle(0, 0, backgrounds[84].Width, backgrounds[84].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    // 3D state is restored after the cutout so that the
                                                                    // weapon effect and the debug models drawn after the
                                                                    // switch are depth tested.
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 85 draws the same three groups as camera 83
                                                                // but has no cutout, so every model stays visible
                                                                // over the backdrop.
                                                                case 85:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // In camera 77 the player is drawn first, and
                                                                // zombies are set at -0.5 instead of the height used
                                                                // by the other cameras: both facing points use -0.5
                                                                // and the placement is -0.5 plus hover.
                                                                case 77:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            // The same -0.5 is used for the zombie and its
                                                                            // target, so the facing stays level while the model
                                                                            // sits lower than in the other cameras.
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, -0.5f, zombies[i].pos.Y), new Vector3(zombies[i].target.X, -0.5f, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, -0.5f + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            // Only camera 77 turns its pickups, by 1.57 radians,
                                                                            // about a quarter turn, around Y before moving them
                                                                            // into place.
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateRotationY(1.57f) * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Cameras 78, 79 and 80 share one body: the player,
                                                                // then the zombies at the lowered -0.5 height, with
                                                                // no pickups and no cutout.
                                                                case 78:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, -0.5f, zombies[i].pos.Y), new Vector3(zombies[i].target.X, -0.5f, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, -0.5f + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);

                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 79 repeats the layout of camera 78.
                                                                case 79:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, -0.5f, zombies[i].pos.Y), new Vector3(zombies[i].target.X, -0.5f, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, -0.5f + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);

                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 80 repeats the layout of camera 78 as well.
                                                                case 80:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, -0.5f, zombies[i].pos.Y), new Vector3(zombies[i].target.X, -0.5f, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, -0.5f + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);

                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 81 writes the three values screen1, screen2
                                                                // and screen3 in the title font across the backdrop
                                                                // at x 200, 365 and 530, 165 pixels apart, before
                                                                // any model is drawn, so models that overlap the
                                                                // numbers are drawn over them.
                                                                case 81:
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Each value is drawn through ToString in red at y
                                                                    // 125.
                                                                    spriteBatch.DrawString(title, screen1.ToString(), new Vector2(200, 125), Color.Red);
                                                                    spriteBatch.DrawString(title, screen2.ToString(), new Vector2(365, 125), Color.Red);
                                                                    spriteBatch.DrawString(title, screen3.ToString(), new Vector2(530, 125), Color.Red);

                                                                    spriteBatch.End();
                                                                    // 3D state is restored before the player and
                                                                    // zombies, which use the lowered -0.5 height like
                                                                    // cameras 77 to 80.
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, -0.5f, zombies[i].pos.Y), new Vector3(zombies[i].target.X, -0.5f, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, -0.5f + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);

                                                                        }
                                                                    }
                                                                    break;
                                                                // When block_broken2 is true, camera 73 adds two
                                                                // cutouts: backgrounds[74] goes under the zombies
                                                                // and backgrounds[75] over the zombies but under the
                                                                // player. With block_broken2 false only the
                                                                // backdrop, the zombies and the player are drawn.
                                                                case 73:
                                                                    if (block_broken2 == true)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        spriteBatch.Draw(backgrounds[74], new Rectangle(0, 0, backgrounds[74].Width, backgrounds[74].Height), Color.White);
                                                                        spriteBatch.End();
                                                                    }
                                                                    // This reset runs whether or not the first cutout
                                                                    // was drawn, so the zombies are always drawn in 3D
                                                                    // state.
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The second cutout is drawn after the zombies, so
                                                                    // it can hide them, but before the player, so the
                                                                    // player always appears on top of it.
                                                                    if (block_broken2 == true)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        spriteBatch.Draw(backgrounds[75], new Rectangle(0, 0, backgrounds[75].Width, backgrounds[75].Height), Color.White);
                                                                        spriteBatch.End();
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // The player is drawn last in camera 73 and is never
                                                                    // covered by either cutout. This camera draws no
                                                                    // pickups.
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // Cameras 72, 71 and 70 draw the player and then
                                                                // every active zombie on the level, with no pickups
                                                                // and no cutout.
                                                                case 72:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 71 uses the same layout as camera 72.
                                                                case 71:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 70 uses the same layout as camera 72.
                                                                case 70:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Cameras 69, 68 and 67 draw the player, the zombies
                                                                // and the pickups with no cutout.
                                                                case 69:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 68 repeats camera 69's layout.
                                                                case 68:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 67 repeats camera 69's layout.
                                                                case 67:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 65 draws only the player; zombies and
                                                                // pickups on the level are not rendered from this
                                                                // view.
                                                                case 65:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // Camera 63 draws only the player and then covers it
                                                                // with backgrounds[64], so the player is hidden
                                                                // wherever that cutout is opaque.
                                                                case 63:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    spriteBatch.Draw(backgrounds[64], new Rectangle(0, 0, backgrounds[64].Width, backgrounds[64].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;


                                                                    break;
                                                                // Camera 61 follows the same player-then-cutout
                                                                // pattern using backgrounds[62].
                                                                case 61:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    spriteBatch.Draw(backgrounds[62], new Rectangle(0, 0, backgrounds[62].Width, backgrounds[62].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;



                                                                    break;
                                                                // Camera 60 draws the player and the pickups but no
                                                                // zombies.
                                                                case 60:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    for(int i=0;i<pickups.Count();i++)
                                                                    {
                                                                        if(pickups[i].level==level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity*Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    break;
                                                                // Camera 58 shows backgrounds[59] only while
                                                                // block_broken1 is false, and draws it before the
                                                                // player, so the player is never hidden by it; once
                                                                // block_broken1 becomes true the cutout is no longer
                                                                // drawn.
                                                                case 58:

                                                                    if (block_broken1 == false)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        spriteBatch.Draw(backgrounds[59], new Rectangle(0, 0, backgrounds[59].Width, backgrounds[59].Height), Color.White);
                                                                        spriteBatch.End();
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // The player is the only model in camera 58.
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // Camera 55 adds a second character through
                                                                // draw_chris inside a SpriteBatch pass, only while
                                                                // cactive is true and cpos.X is at least 7. Its X
                                                                // against the player's X picks the layer: cpos.X
                                                                // greater than pos.X draws it before the player,
                                                                // otherwise after. With cpos.X = 9 and pos.X = 8 it
                                                                // is drawn first and the player model lands over it;
                                                                // with cpos.X = 6 it is not drawn at all.
                                                                case 55:
                                                                    if (cactive == true && cpos.X > pos.X && cpos.X >= 7)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        // draw_chris runs while this SpriteBatch pass is
                                                                        // open, between Begin and End.
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                    }
                                                                    // 3D state is restored whether or not the character
                                                                    // was drawn, so the player always renders with depth
                                                                    // testing.
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    // This test is the exact complement of the earlier
                                                                    // one once cactive is true and cpos.X is at least 7,
                                                                    // so the character is drawn once per frame, either
                                                                    // behind or in front of the player.
                                                                    if (cactive == true && cpos.X <= pos.X && cpos.X >= 7)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                        // The reset after this pass puts the device back in
                                                                        // 3D state for the weapon effect drawn after the
                                                                        // switch.
                                                                        GraphicsDevice.BlendState = BlendState.Opaque;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    }
                                                                    break;
                                                                // Camera 54 applies the same before-or-after rule
                                                                // along the depth axis: cpos.Y is compared with the
                                                                // player's pos.Z, with no lower limit, so whenever
                                                                // cactive is true the character is drawn exactly
                                                                // once. cpos.Y greater than pos.Z puts it before the
                                                                // player.
                                                                case 54:
                                                                    if (cactive == true && cpos.Y > pos.Z)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // The player is drawn between the two possible
                                                                    // character passes, which is what makes the
                                                                    // comparison decide the layering.
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    // Complement of the first test: cpos.Y equal to
                                                                    // pos.Z also lands here, so a tie places the
                                                                    // character in front of the player.
                                                                    if (cactive == true && cpos.Y <= pos.Z)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                    }
                                                                    break;
                                                                // Camera 52 splits the scene at X = 5 around the
                                                                // cutout backgrounds[53]. The player and the
                                                                // character with X of 5 or less are drawn before the
                                                                // cutout and can be hidden by it; those with X above
                                                                // 5, and for the character at most 15, are drawn
                                                                // after it. Within each side the lower X is drawn
                                                                // first, so cpos.X less than pos.X puts the
                                                                // character before the player, and a character
                                                                // beyond 15 is not drawn.
                                                                case 52:
                                                                    if (cactive == true && cpos.X < pos.X && cpos.X <= 15 && cpos.X <= 5)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // The player is drawn in this first group only when
                                                                    // pos.X is 5 or less; the complementary test further
                                                                    // down draws it after the cutout otherwise, so it
                                                                    // appears exactly once.
                                                                    if (pos.X <= 5)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    // On a tie, cpos.X equal to pos.X, the character
                                                                    // goes after the player, the same tie rule as the
                                                                    // other camera splits.
                                                                    if (cactive == true && cpos.X >= pos.X && cpos.X <= 15 && cpos.X <= 5)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                    }
                                                                    // The cutout is drawn between the two groups;
                                                                    // example: with pos.X = 4 and cpos.X = 10 the player
                                                                    // is drawn before it and can be hidden, while the
                                                                    // character is drawn after it and stays in front.
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    spriteBatch.Draw(backgrounds[53], new Rectangle(0, 0, backgrounds[53].Width, backgrounds[53].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    // The second group repeats the lower-X-first order
                                                                    // for objects above X = 5: the character before the
                                                                    // player when cpos.X is below pos.X.
                                                                    if (cactive == true && cpos.X < pos.X && cpos.X <= 15 && cpos.X > 5)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                        GraphicsDevice.BlendState = BlendState.Opaque;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    }
                                                                    // Player in the second group, only when pos.X is
                                                                    // above 5, the complement of the first group's test.
                                                                    if (pos.X > 5)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }

                                                                    // Last possible layer in camera 52: a character at X
                                                                    // between 5 and 15 with X not below the player's,
                                                                    // drawn over both the cutout and the player.
                                                                    if (cactive == true && cpos.X >= pos.X && cpos.X <= 15 && cpos.X > 5)
                                                                    {
                                                                        GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                        GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                        spriteBatch.Begin();
                                                                        draw_chris();
                                                                        spriteBatch.End();
                                                                        GraphicsDevice.BlendState = BlendState.Opaque;
                                                                        GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                        GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    }


                                                                    break;
                                                                // Camera 5 splits at world Z = 30: zombies (by
                                                                // pos.Y) and pickups (by pos.Z) below 30 go before
                                                                // the cutout backgrounds[32] and can be hidden by
                                                                // it, while those at 30 or more go after it. A
                                                                // zombie at pos.Y = 29.5 is covered, one at 30 is
                                                                // not.
                                                                case 5:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        // The extra pos.Y < 30 test is the only thing
                                                                        // separating this group from the second loop below;
                                                                        // together the two loops draw each qualifying zombie
                                                                        // exactly once.
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y < 30)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z < 30)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // First cutout of camera 5, drawn between the far
                                                                    // and near groups.
                                                                    spriteBatch.Draw(backgrounds[32], new Rectangle(0, 0, backgrounds[32].Width, backgrounds[32].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y >= 30)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z >= 30)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player is drawn after both model groups with
                                                                    // no Z test, so it is never hidden by
                                                                    // backgrounds[32].
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // The second cutout, backgrounds[6], covers
                                                                    // everything drawn so far, including the player and
                                                                    // the near group, wherever it is opaque.
                                                                    spriteBatch.Draw(backgrounds[6], new Rectangle(0, 0, backgrounds[6].Width, backgrounds[6].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 0 draws backgrounds[1] at x 562 instead of
                                                                // 0, so the cutout covers only the right-hand part
                                                                // of the screen. Zombies and pickups with Z up to 6
                                                                // or X of 19 or more are drawn first; those with Z
                                                                // above 6 and X below 19 come after. A zombie at
                                                                // (20, 10) has X at least 19 and is drawn before the
                                                                // cutout; one at (10, 10) is drawn after it.
                                                                case 0:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && (zombies[i].pos.Y <= 6 || zombies[i].pos.X >= 19))
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && (pickups[i].pos.Z <= 6 || pickups[i].pos.X >= 19))
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player is split on Z alone, without the X test
                                                                    // used for zombies and pickups: pos.Z = 6 is drawn
                                                                    // before the cutout and 6.1 after it.
                                                                    if (pos.Z <= 6)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }

                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    spriteBatch.Draw(backgrounds[1], new Rectangle(562, 0, backgrounds[1].Width, backgrounds[1].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        // This condition is the exact negation of the first
                                                                        // group's, so each zombie that passes the level and
                                                                        // on tests is drawn in one group only.
                                                                        if (zombies[i].level == level && zombies[i].on && (zombies[i].pos.Y > 6 && zombies[i].pos.X < 19))
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && (pickups[i].pos.Z > 6 && pickups[i].pos.X < 19))
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the second group of camera 0 when pos.Z
                                                                    // is above 6.
                                                                    if (pos.Z > 6)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;
                                                                // Camera 2 reverses the direction used by camera 5:
                                                                // objects with Z greater than 27 go before the
                                                                // cutout backgrounds[33], and those at 27 or less go
                                                                // after it, so here the low-Z side is the one kept
                                                                // in front. A pickup at Z = 27 is drawn in front and
                                                                // one at 27.5 behind.
                                                                case 2:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y > 27)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z > 27)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player follows the same Z = 27 split as the
                                                                    // zombies and pickups.
                                                                    if (pos.Z > 27)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // The cutout of camera 2 is drawn between the high-Z
                                                                    // and low-Z groups.
                                                                    spriteBatch.Draw(backgrounds[33], new Rectangle(0, 0, backgrounds[33].Width, backgrounds[33].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y <= 27)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z <= 27)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the front group of camera 2 when pos.Z
                                                                    // is 27 or less.
                                                                    if (pos.Z <= 27)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;
                                                                // Camera 7 splits on X at 20 around backgrounds[34]:
                                                                // objects with X below 20 are drawn first and can be
                                                                // hidden, those at 20 or more are drawn in front. It
                                                                // then draws backgrounds[8] at (423, 328), a second
                                                                // cutout that covers models from both groups and the
                                                                // player in that lower-right area.
                                                                case 7:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X < 20)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X < 20)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player uses the same X = 20 split as the other
                                                                    // models.
                                                                    if (pos.X < 20)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }

                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // First cutout of camera 7, drawn between the two X
                                                                    // groups.
                                                                    spriteBatch.Draw(backgrounds[34], new Rectangle(0, 0, backgrounds[34].Width, backgrounds[34].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X >= 20)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X >= 20)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the front group of camera 7 when pos.X
                                                                    // is 20 or more.
                                                                    if (pos.X >= 20)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // The second cutout is placed at (423, 328) at its
                                                                    // own size instead of at the origin, so it only
                                                                    // covers the area from that point toward the lower
                                                                    // right.
                                                                    spriteBatch.Draw(backgrounds[8], new Rectangle(423, 328, backgrounds[8].Width, backgrounds[8].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 11 draws backgrounds[11] twice, as the
                                                                // backdrop and again as the cutout, so the second
                                                                // pass repaints the backdrop over the first model
                                                                // group wherever the texture is opaque. Only objects
                                                                // inside the box X at least 28 and Z from 12 to 26
                                                                // are drawn after it and stay visible, along with
                                                                // the player, who is always drawn last. A zombie at
                                                                // (30, 20) is inside the box; one at (30, 27) is
                                                                // outside and gets covered.
                                                                case 11:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        // The first group is everything outside the box: X
                                                                        // below 28, or Z below 12, or Z above 26.
                                                                        if (zombies[i].level == level && zombies[i].on && (zombies[i].pos.X < 28 || zombies[i].pos.Y < 12 || zombies[i].pos.Y > 26))
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && (pickups[i].pos.X < 28 || pickups[i].pos.Z < 12 || pickups[i].pos.Z > 26))
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    spriteBatch.Draw(backgrounds[11], new Rectangle(0, 0, backgrounds[11].Width, backgrounds[11].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        // The box test here is the exact negation of the
                                                                        // first group's, so each zombie is drawn once,
                                                                        // either under the repainted backdrop or over it.
                                                                        if (zombies[i].level == level && zombies[i].on && (zombies[i].pos.X >= 28 && zombies[i].pos.Y >= 12 && zombies[i].pos.Y <= 26))
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && (pickups[i].pos.X >= 28 && pickups[i].pos.Z >= 12 && pickups[i].pos.Z <= 26))
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // The player has no position test in camera 11 and
                                                                    // is always drawn over the cutout.
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // Camera 12 splits at Z = 12 around backgrounds[35]:
                                                                // objects with Z above 12 are drawn first and can be
                                                                // hidden, while those at 12 or less are drawn in
                                                                // front. A player at pos.Z = 12 is drawn in front,
                                                                // at 12.5 behind.
                                                                case 12:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y > 12)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z > 12)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    if (pos.Z > 12)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }

                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 12, drawn between the high-Z and
                                                                    // low-Z groups.
                                                                    spriteBatch.Draw(backgrounds[35], new Rectangle(0, 0, backgrounds[35].Width, backgrounds[35].Height), Color.White);
                                                                    spriteBatch.End();


                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y <= 12)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z <= 12)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the front group of camera 12.
                                                                    if (pos.Z <= 12)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;
                                                                // Camera 13 uses the same pattern as camera 12 with
                                                                // the split at Z = 11 and the cutout
                                                                // backgrounds[36]: a pickup at Z = 11 is drawn in
                                                                // front of it, one at 11.5 behind.
                                                                case 13:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y > 11)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z > 11)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    if (pos.Z > 11)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 13.
                                                                    spriteBatch.Draw(backgrounds[36], new Rectangle(0, 0, backgrounds[36].Width, backgrounds[36].Height), Color.White);
                                                                    spriteBatch.End();


                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y <= 11)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z <= 11)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the front group of camera 13 when pos.Z
                                                                    // is 11 or less.
                                                                    if (pos.Z <= 11)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;


                                                                // Camera 21 uses two cutouts: objects with X above
                                                                // 13 go before backgrounds[24] and can be hidden by
                                                                // it, those at 13 or less go after it, and then
                                                                // backgrounds[22] is drawn over everything. A player
                                                                // at X = 13 is in the second group, at 13.5 in the
                                                                // first.
                                                                case 21:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X > 13)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X > 13)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    if (pos.X > 13)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // First cutout of camera 21, between the X > 13
                                                                    // group and the X ≤ 13 group.
                                                                    spriteBatch.Draw(backgrounds[24], new Rectangle(0, 0, backgrounds[24].Width, backgrounds[24].Height), Color.White);
                                                                    spriteBatch.End();


                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X <= 13)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X <= 13)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the second group of camera 21.
                                                                    if (pos.X <= 13)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }


                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // The final cutout of camera 21 covers both groups
                                                                    // and the player wherever it is opaque.
                                                                    spriteBatch.Draw(backgrounds[22], new Rectangle(0, 0, backgrounds[22].Width, backgrounds[22].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 15 splits on X at 43 around
                                                                // backgrounds[17]: objects above 43 are drawn first
                                                                // and can be hidden, and those at 43 or less are
                                                                // drawn in front. A zombie at X = 43 stays visible;
                                                                // one at 43.5 can be covered.
                                                                case 15:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X > 43)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X > 43)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    if (pos.X > 43)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 15.
                                                                    spriteBatch.Draw(backgrounds[17], new Rectangle(0, 0, backgrounds[17].Width, backgrounds[17].Height), Color.White);
                                                                    spriteBatch.End();


                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X <= 43)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.X <= 43)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in the front group of camera 15 when pos.X
                                                                    // is 43 or less.
                                                                    if (pos.X <= 43)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;
                                                                // Cameras 14, 9, 3, 19, 40 and 42 share one pattern:
                                                                // every active zombie and pickup on the level and
                                                                // the player, followed by a single cutout that
                                                                // covers all of them. Camera 14 uses
                                                                // backgrounds[37].
                                                                case 14:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 14, drawn over every model.
                                                                    spriteBatch.Draw(backgrounds[37], new Rectangle(0, 0, backgrounds[37].Width, backgrounds[37].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 9 follows the draw-all-then-cover pattern
                                                                // with backgrounds[10].
                                                                case 9:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 9.
                                                                    spriteBatch.Draw(backgrounds[10], new Rectangle(0, 0, backgrounds[10].Width, backgrounds[10].Height), Color.White);
                                                                    spriteBatch.End();

                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;


                                                                // Camera 3 follows the draw-all-then-cover pattern
                                                                // with backgrounds[4].
                                                                case 3:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 3.
                                                                    spriteBatch.Draw(backgrounds[4], new Rectangle(0, 0, backgrounds[4].Width, backgrounds[4].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 19 follows the draw-all-then-cover pattern
                                                                // with backgrounds[20].
                                                                case 19:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 19.
                                                                    spriteBatch.Draw(backgrounds[20], new Rectangle(0, 0, backgrounds[20].Width, backgrounds[20].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 16 draws every active zombie and pickup on
                                                                // the level plus the player, with no cutout.
                                                                case 16:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    
                                                                    
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    break;
                                                                // Camera 18 draws only zombies with X of 10 or less,
                                                                // so a zombie beyond X = 10 is not rendered from
                                                                // this view at all; every active pickup on the level
                                                                // and the player are always drawn.
                                                                case 18:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X <= 10)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    break;
                                                                // Camera 23 draws only zombies with X of 14 or more;
                                                                // zombies below X = 14 are not rendered from this
                                                                // view, while pickups and the player are always
                                                                // drawn.
                                                                case 23:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.X >= 14)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    
                                                                    break;
                                                                // Camera 25 draws every active zombie, pickup and
                                                                // the player, with no cutout, like camera 16.
                                                                case 25:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);


                                                                    break;
                                                                // Camera 38 splits at Z = 10 around backgrounds[39]:
                                                                // objects with Z of 10 or less are drawn first and
                                                                // can be hidden, those above 10 in front. This is
                                                                // the opposite direction to cameras 12 and 13, where
                                                                // the high-Z side was drawn first.
                                                                case 38:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y <= 10)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z <= 10)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player behind the cutout of camera 38 when pos.Z
                                                                    // is 10 or less.
                                                                    if (pos.Z <= 10)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 38.
                                                                    spriteBatch.Draw(backgrounds[39], new Rectangle(0, 0, backgrounds[39].Width, backgrounds[39].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on && zombies[i].pos.Y > 10)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active && pickups[i].pos.Z > 10)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    // Player in front of the cutout of camera 38 when
                                                                    // pos.Z is above 10.
                                                                    if (pos.Z > 10)
                                                                    {
                                                                        DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    }
                                                                    break;
                                                                // Camera 40 follows the draw-all-then-cover pattern
                                                                // with backgrounds[41].
                                                                case 40:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;


                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);
                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 40.
                                                                    spriteBatch.Draw(backgrounds[41], new Rectangle(0, 0, backgrounds[41].Width, backgrounds[41].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // Camera 42 follows the draw-all-then-cover pattern
                                                                // with backgrounds[43].
                                                                case 42:
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    for (int i = 0; i < zombies.Count(); i++)
                                                                    {
                                                                        if (zombies[i].level == level && zombies[i].on)
                                                                        {
                                                                            DrawModel(enemy_model[zombies[i].zombie_image], Matrix.Identity * RotateToFace(new Vector3(zombies[i].pos.X, 1, zombies[i].pos.Y), new Vector3(zombies[i].target.X, 1, zombies[i].target.Y), new Vector3(0, 1, 0)) * Matrix.CreateTranslation(new Vector3(zombies[i].pos.X, 0 + zombies[i].hover, zombies[i].pos.Y)), view, projection, enemy_image[zombies[i].zombie_texture], 1.0f);
                                                                        }
                                                                    }
                                                                    for (int i = 0; i < pickups.Count(); i++)
                                                                    {
                                                                        if (pickups[i].level == level && pickups[i].active)
                                                                        {
                                                                            DrawModel(pickup_model[pickups[i].model], Matrix.Identity * Matrix.CreateTranslation(pickups[i].pos), view, projection, pickup_texture[pickups[i].texture], 1.0f);
                                                                        }
                                                                    }
                                                                    
                                                                    
                                                                    DrawModel(man[man_model], Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(pos), view, projection, man_image, 1.0f);

                                                                    GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                                    spriteBatch.Begin();
                                                                    // Cutout of camera 42.
                                                                    spriteBatch.Draw(backgrounds[43], new Rectangle(0, 0, backgrounds[43].Width, backgrounds[43].Height), Color.White);
                                                                    spriteBatch.End();
                                                                    GraphicsDevice.BlendState = BlendState.Opaque;
                                                                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                                                                    GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                                                                    break;
                                                                // These camera values draw no models; only the
                                                                // backdrop and the HUD after the switch appear.
                                                                // Several of them are indices that other cases use
                                                                // as cutouts, such as 84, 74, 75, 64, 62, 59 and 53.
                                                                // Since the switch has no default, listing a value
                                                                // with an empty body behaves the same as leaving it
                                                                // out.
                                                                case 1:

                                                                    break;
                                                                case 4:

                                                                    break;
                                                                case 6:

                                                                    break;
                                                                case 8:

                                                                    break;
                                                                case 10:

                                                                    break;
                                                                case 17:

                                                                    break;
                                                                case 20:

                                                                    break;
                                                                case 22:

                                                                    break;
                                                                case 24:

                                                                    break;
                                                                case 39:

                                                                    break;
                                                                case 41:

                                                                    break;
                                                                case 43:

                                                                    break;
                                                                case 44:

                                                                    break;
                                                                case 45:

                                                                    break;
                                                                case 46:

                                                                    break;
                                                                case 47:

                                                                    break;
                                                                case 48:

                                                                    break;
                                                                case 49:

                                                                    break;
                                                                case 50:

                                                                    break;
                                                                case 51:

                                                                    break;
                                                                case 53:

                                                                    break;
                                                                case 56:

                                                                    break;
                                                                case 57:

                                                                    break;
                                                                case 59:

                                                                    break;
                                                                case 62:

                                                                    break;
                                                                case 64:

                                                                    break;
                                                                case 66:

                                                                    break;
                                                                case 74:

                                                                    break;
                                                                case 75:

                                                                    break;
                                                                case 76:

                                                                    break;
                                                                case 82:
                                                                    break;
                                                                case 84:
                                                                    break;
                                                            }
                                                            
                                                            // The weapon effect is a laser model drawn only
                                                            // while aiming is above a threshold that depends on
                                                            // the weapon. Its offset is given in the player's
                                                            // local frame and rotated by leftrightRot so it
                                                            // follows the facing: with leftrightRot = 0 the hand
                                                            // gun puts it at pos + (1.8, 2.9, -3.5). equip must
                                                            // match these names exactly, including case.
                                                            if (equip == "Hand Gun")
                                                            {
                                                                // The hand gun laser shows on every frame with
                                                                // aiming above 54, that is 55 and up.
                                                                if (aiming > 54)
                                                                {
                                                                    Matrix temp = Matrix.CreateRotationY(leftrightRot);
                                                                    // Vector3.Transform rotates the local offset with
                                                                    // the same Y rotation used for the player model, so
                                                                    // the laser keeps its place relative to the model as
                                                                    // it turns.
                                                                    Vector3 dirs = Vector3.Transform(new Vector3(1.8f, 2.9f, -3.5f), temp);
                                                                    // Adding pos turns the rotated offset into a world
                                                                    // position; the laser model then gets the same
                                                                    // rotation so it points the same way as the player.
                                                                    dirs = pos + dirs;

                                                                    DrawModel(laser, Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(dirs), view, projection, laser_image, 1.0f);
                                                                }
                                                            }
                                                            if (equip == "Machine Gun")
                                                            {
                                                                // The machine gun shows the laser only on aiming
                                                                // values above 50 that are multiples of 5, that is
                                                                // 55, 60, 65 and so on, so it appears on one frame
                                                                // in five rather than continuously.
                                                                if (aiming > 50 && aiming%5==0)
                                                                {
                                                                    Matrix temp = Matrix.CreateRotationY(leftrightRot);
                                                                    Random r = new Random();
                                                                    // r.Next(-1, 2) returns -1, 0 or 1, because the
                                                                    // upper bound is exclusive; this integer replaces
                                                                    // the hand gun's fixed 1.8 sideways offset, so the
                                                                    // laser jumps between three lanes.
                                                                    Vector3 dirs = Vector3.Transform(new Vector3(r.Next(-1,2), 2.9f, -3.5f), temp);
                                                                    dirs = pos + dirs;

                                                                    DrawModel(laser, Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(dirs), view, projection, laser_image, 1.0f);
                                                                }
                                                            }
                                                            if (equip == "Shotgun")
                                                            {
                                                                // The shotgun laser shows from aiming 56 and up,
                                                                // placed lower at 1.4 and farther forward at -5 than
                                                                // the hand gun's.
                                                                if (aiming > 55)
                                                                {
                                                                    Matrix temp = Matrix.CreateRotationY(leftrightRot);
                                                                    Vector3 dirs = Vector3.Transform(new Vector3(1.8f, 1.4f, -5f), temp);
                                                                    dirs = pos + dirs;

                                                                    DrawModel(laser, Matrix.Identity * Matrix.CreateRotationY(leftrightRot) * Matrix.CreateTranslation(dirs), view, projection, laser_image, 1.0f);
                                                                }
                                                            }


                                                            // show_test is a debug view: for every map cell
                                                            // equal to -1 it draws man[0] at (i, -2, j), so the
                                                            // first map index runs along world X and the second
                                                            // along world Z.
                                                            if (show_test)
                                                            {

                                                                for (int i = 0; i < map.GetLength(0); i++)
                                                                {
                                                                    for (int j = 0; j < map.GetLength(0); j++)
                                                                    {
                                                                        if (map[i, j] == -1)
                                                                        {
                                                                            DrawModel(man[0], Matrix.Identity * Matrix.CreateTranslation(new Vector3(i, -2, j)), view, projection, man_image, 1.0f);
                                                                        }
                                                                    }
                                                                }


                                                            }

                                                            // The HUD pass puts the device back in 2D state and
                                                            // draws over the finished 3D scene in a single
                                                            // Begin/End: the optional picture, then the message
                                                            // box, then the countdown, so each later item sits
                                                            // on top of the earlier ones.
                                                            GraphicsDevice.BlendState = BlendState.AlphaBlend;
                                                            GraphicsDevice.DepthStencilState = DepthStencilState.None;
                                                            GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                                                            GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
                                                            spriteBatch.Begin();
                                                            // look_image or wait_image shows
                                                            // backgrounds[which_image] from the top-left at its
                                                            // own size; which_image must be a valid index
                                                            // whenever either flag is set.
                                                            if (look_image || wait_image)
                                                            {
                                                                spriteBatch.Draw(backgrounds[which_image], new Rectangle(0, 0, backgrounds[which_image].Width, backgrounds[which_image].Height), Color.White);
                                                            }

                                                            // The message box is suppressed while look_image is
                                                            // true even if show_text is set, so a picture shown
                                                            // through look_image is never covered, while
                                                            // wait_image still allows text. The band is the
                                                            // white texture tinted Color.Blue × 0.5, a
                                                            // half-strength blue 220 pixels tall spanning y 70
                                                            // to 290.
                                                            if (show_text && look_image==false)
                                                            {
                                                                spriteBatch.Draw(white, new Rectangle(0, 70, 800, 220), Color.Blue*0.5f);
                                                                // display_message needs at least five entries. Lines
                                                                // are 40 pixels apart from y 75, so the fifth sits
                                                                // at 235, still inside the band.
                                                                spriteBatch.DrawString(font, display_message[0], new Vector2(75, 75), Color.White);
                                                                spriteBatch.DrawString(font, display_message[1], new Vector2(75, 75 + 40), Color.White);
                                                                spriteBatch.DrawString(font, display_message[2], new Vector2(75, 75 + 40 + 40), Color.White);
                                                                spriteBatch.DrawString(font, display_message[3], new Vector2(75, 75 + 40 + 40 + 40), Color.White);
                                                                spriteBatch.DrawString(font, display_message[4], new Vector2(75, 75 + 40 + 40 + 40 + 40), Color.White);
                                                            }

                                                            // The countdown is drawn twice: first in gold
                                                            // shifted 2 pixels right and down, then in red on
                                                            // top, which gives it a drop shadow. destruct_time
                                                            // is shown through ToString as it is.
                                                            if (destruct == true)
                                                            {
                                                                spriteBatch.DrawString(title, destruct_time.ToString(), new Vector2(350 + 2, 50 + 2), Color.Gold);
                                                                spriteBatch.DrawString(title, destruct_time.ToString(), new Vector2(350, 50), Color.Red);
                                                            }

                                                            // This End closes the HUD pass and leaves the device
                                                            // in the SpriteBatch state.
                                                            spriteBatch.End();
                                                        }
                                                        else
                                                        {
                                                            // The inventory replaces the room view entirely. inv
                                                            // is the cursor, with X the column from 0 to 3 and Y
                                                            // the row from 0 to 2 of the 4 by 3 bags and count
                                                            // arrays; its float components are truncated to ints
                                                            // for indexing.
                                                            GraphicsDevice.Clear(Color.Black);
                                                            spriteBatch.Begin();
                                                            // The selected item's name is measured so its count
                                                            // can be placed right after it: with a name 120
                                                            // pixels wide the count starts at 100 + 2 + 120 =
                                                            // 222.
                                                            Vector2 size = font.MeasureString(bags[(int)inv.X , (int)inv.Y]);

                                                            // A count of 0 or less is not shown, so single items
                                                            // and empty slots display only their name.
                                                            if (count[(int)inv.X , (int)inv.Y] > 0)
                                                            {
                                                                spriteBatch.DrawString(font, "(" + count[(int)inv.X , (int)inv.Y] + ")", new Vector2(100 + 2 + size.X, 50), Color.Green);
                                                            }
                                                            spriteBatch.DrawString(font, bags[(int)inv.X , (int)inv.Y], new Vector2(100, 50), Color.Orange);
                                                            // Each slot is a 99-pixel square on a 100-pixel grid
                                                            // from (100, 100), so slot (3, 2) spans x 400 to 498
                                                            // and y 300 to 398. The blank frame is drawn first
                                                            // and the item icon on top of it in the same
                                                            // rectangle.
                                                            for (int i = 0; i < 4; i++)
                                                            {
                                                                for (int j = 0; j < 3; j++)
                                                                {
                                                                    spriteBatch.Draw(Front_Texture, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 -1), Color.White);
                                                                    // Icons are chosen by the exact, case-sensitive item
                                                                    // name; any name not listed here leaves only the
                                                                    // blank frame, so a new item type needs its own case
                                                                    // to show an icon.
                                                                    switch (bags[i , j])
                                                                    {
                                                                        case "Hand Gun":
                                                                            spriteBatch.Draw(handgun, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 -1), Color.White);
                                                                            break;
                                                                        case "HG Bullets":
                                                                            spriteBatch.Draw(hg_bullets, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 -1), Color.White);
                                                                            break;
                                                                        case "Computer Access Card":
                                                                            spriteBatch.Draw(card, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                        case "Closet Key":
                                                                            spriteBatch.Draw(ckey, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                        case "Machine Gun":
                                                                            spriteBatch.Draw(mgun, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                        case "Shotgun":
                                                                            spriteBatch.Draw(bootgun_image, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                        case "Shotgun Shells":
                                                                            spriteBatch.Draw(shells_image, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                        case "'8' Key":
                                                                            spriteBatch.Draw(inv_8key, new Rectangle(i * 100 + 100, j * 100 + 100, 100 - 1, 100 - 1), Color.White);
                                                                            break;
                                                                    }

                                                                }
                                                            }



                                                            // The gold cursor frame is drawn after every slot
                                                            // and icon so it stays on top of the selected one.
                                                            spriteBatch.Draw(Gold_Border, new Rectangle((int)inv.X * 100 + 100, (int)inv.Y * 100 + 100, 100 - 1, 100 - 1), Color.White);

                                                            // The button hints sit in the column just right of
                                                            // the grid, at x 500.
                                                            spriteBatch.DrawString(font, "(Y) Back", new Vector2(100 + (4 * 100), 100), Color.Yellow);
                                                            spriteBatch.DrawString(font, "(A) Equip", new Vector2(100 + (4 * 100), 150), Color.Green);
                                                            // The equipped-weapon box sits at (550, 250), right
                                                            // of the grid. Only the three weapon names get an
                                                            // icon here, so any other equip value leaves an
                                                            // empty frame.
                                                            spriteBatch.Draw(Front_Texture, new Rectangle(100 + (4 * 100) + 50, 100 + (100) +50, 100 - 1, 100 - 1), Color.White);
                                                            switch (equip)
                                                            {
                                                                case "Hand Gun":
                                                                    spriteBatch.Draw(handgun, new Rectangle(100 + (4 * 100) + 50, 100 + (100) + 50, 100 - 1, 100 - 1), Color.White);
                                                                    break;
                                                                case "Machine Gun":
                                                                    spriteBatch.Draw(mgun, new Rectangle(100 + (4 * 100) + 50, 100 + (100) + 50, 100 - 1, 100 - 1), Color.White);
                                                                    break;
                                                                case "Shotgun":
                                                                    spriteBatch.Draw(bootgun_image, new Rectangle(100 + (4 * 100) + 50, 100 + (100) + 50, 100 - 1, 100 - 1), Color.White);
                                                                    break;
                                                            }
                                                            // One End closes the whole inventory pass.
                                                            spriteBatch.End();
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

            // base.Draw runs after whichever single branch was chosen, on every frame; in XNA it
            // draws any registered drawable game components.
            base.Draw(gameTime);
        }
    }
}
