/*
 * Rebuilds the playable floor for a level number. The shared grid `map` is zeroed, then painted
 * rectangle by rectangle with tile values and with -1, the value the code's own wall sections
 * write, and the `doorways` and `checks` lists are emptied and refilled with that floor's
 * interactive spots. Each level is its own `if` block, and later writes inside a block overwrite
 * earlier ones, so the order of the loops decides the final layout. Progress flags on the class
 * choose between alternative texts, checks and doorways, so the result depends on game state at
 * the moment `Set_Level` runs. One five-line string array is refilled and passed to every
 * `Doorway` and `Check` constructor.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RE_Attempt
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Switches the world to floor `nlevel`. The values 0 to 9 each have a block below. Any
        /// other value leaves the first 60 by 60 cells all zero and both lists empty, because
        /// nothing after the reset matches. Flags are read while the lists are built, so a change
        /// in progress shows up in the checks and doorways the next time this method runs for that
        /// floor.
        /// </summary>
        public void Set_Level(int nlevel)
        {
            // Reset together with the two lists below, so that no selection value from the
            // previous floor carries over into the new one.
            which_check = 0;
            clear_messages();
            // Both lists are emptied first. Every block below only adds entries, so without this
            // the previous floor's doorways and checks would remain alongside the new ones.
            doorways.Clear();
            checks.Clear();

            int i, j;

            // Only cells with both indices in 0 to 59 are zeroed. A cell that the chosen block
            // never paints keeps this 0; for example, the garage paints only rows 0 to 30 and
            // columns 0 to 9.
            for(i=0; i<60; i++)
            {
                for(j=0; j<60; j++)
                {
                    map[i,j] = 0;
                }
            }

            // One five-slot array is reused for every message. Each message sets all five slots,
            // writing empty strings to the unused ones, so lines from the previous message are not
            // left in the later slots.
            string[] temp = new string[5];
            Doorway new_doorway;
            Check new_check;

            // Floor 0 is built from overlapping rectangles, and each later loop overwrites what
            // earlier loops wrote. Example, cell (5,30): it is set to 2, then to 3 (rows 1 to 29,
            // columns 26 to 39). The 5 loop skips it because its rows start at 8, and no wall loop
            // covers it, so it ends as 3.
            if(nlevel == 0)
            {
                //First Floor (Living Room, Kitchen, Bedroom)
                for(i=1; i<20; i++)
                {
                    for(j=12; j<50; j++)
                    {
                        // Base region for rows 1 to 19 and columns 12 to 49. Most of it is
                        // overwritten by the regions and walls that follow.
                        map[i,j] = 2;
                    }
                }

                for(i=1; i<30; i++)
                {
                    for(j=26; j<40; j++)
                    {
                        map[i,j] = 3;
                    }
                }

                // Overwrites the middle of the 3 region: rows 8 to 29, columns 29 to 33.
                for(i=8; i<30; i++)
                {
                    for(j=29; j<34; j++)
                    {
                        map[i,j] = 5;
                    }
                }

                for(i=20; i<40; i++)
                {
                    for(j=15; j<34; j++)
                    {
                        map[i,j] = 7;
                    }
                }

                for(i=32; i<50; i++)
                {
                    for(j=20; j<34; j++)
                    {
                        map[i,j] = 9;
                    }
                }

                for(i=18; i<39; i++)
                {
                    for(j=10; j<22; j++)
                    {
                        map[i,j] = 11;
                    }
                }

                // Paints rows 20 to 59 of columns 1 to 12. The next loop overwrites rows 30
                // onward, so before the wall loops run, 13 remains only in rows 20 to 29.
                for(i=20; i<60; i++)
                {
                    for(j=1; j<13; j++)
                    {
                        map[i,j] = 13;
                    }
                }

                for(i=30; i<60; i++)
                {
                    for(j=1; j<13; j++)
                    {
                        map[i,j] = 12;
                    }
                }

                //Make the walls
                for(i=0; i<50; i++)
                {
                    // Walls are written after all floor regions, so they win every overlap. Only
                    // column 0 and row 0 get a straight edge here, and only for indices below 50.
                    // The far edges come from later loops, such as column 34 and row 39, instead
                    // of a border loop.
                    map[i,0] = -1;
                }

                for(i=0; i<50; i++)
                {
                    map[0,i] = -1;
                }

                // A solid wall block over rows 13 to 19 and columns 6 to 21, cutting into the 2
                // and 11 regions.
                for(i=13; i<20; i++)
                {
                    for(j=6; j<22; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Row 14 is walled for columns 22 to 25, continuing the block just above, which
                // ends at column 21.
                for(j=22; j<26; j++)
                {
                    map[14,j] = -1;
                }

                // Counts down from 14 to 8. The direction has no effect, because each pass writes
                // the same six columns, 24 to 29, of a single row.
                for(i=14; i>7; i--)
                {
                    map[i,29] = -1;
                    map[i,28] = -1;
                    map[i,27] = -1;
                    map[i,26] = -1;
                    map[i,25] = -1;
                    map[i,24] = -1;
                }

                // Rows 1 and 2 get a short wall over columns 26 to 29.
                for(i=1; i<3; i++)
                {
                    map[i,29] = -1;
                    map[i,28] = -1;
                    map[i,27] = -1;
                    map[i,26] = -1;
                }

                // Column 34 becomes wall for rows 1 to 39. Column 29 is added only for rows 15 to
                // 19, which extends the column 29 wall that rows 8 to 14 already received above.
                for(i=1; i<40; i++)
                {
                    if(i>14 && i<20)
                    {
                        map[i,29] = -1;
                    }

                    map[i,34] = -1;
                }

                // Columns are the outer loop here. The cells written, rows 20 and 21 across
                // columns 20 to 28, are the same in either loop order.
                for(j=20; j<29; j++)
                {
                    for(i=20; i<22; i++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Solid wall over rows 22 to 32 and columns 19 to 28, covering much of the 7 and 9
                // regions.
                for(i=22; i<33; i++)
                {
                    for(j=19; j<29; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Row 39 is walled across columns 0 to 33, a line through the 9 region, which
                // spans rows 32 to 49.
                for(j=0; j<34; j++)
                {
                    map[39,j] = -1;
                }

                //Between living room & kitchen
                for(i=22; i<28; i++)
                {
                    // Wall block over rows 22 to 27 and columns 14 to 19, which lies inside the 11
                    // and 7 regions.
                    for(j=14; j<20; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(i=28; i<33; i++)
                {
                    for(j=13; j<16; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Rows 29 to 59 of columns 1 to 7 become wall. This overwrites part of the 12
                // region and row 29 of the 13 region.
                for(i=29; i<60; i++)
                {
                    for(j=1; j<8; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                //Between the kitchen & bedroom
                for(i=20; i<33; i++)
                {
                    // Walls rows 20 to 32 across columns 12 to 15. It overlaps the previous blocks
                    // at rows 22 to 32 and extends them up to row 20.
                    for(j=12; j<16; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Prompts put the A/B choices in slots 2 and 3 and leave the last slot empty.
                temp[0] = "Go to Second Floor?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";

                // `Doorway` gets the tile it sits on, the lines, a second vector and a level
                // number. Here 2 is the `nlevel` of the block labelled 2nd Floor. Both stair
                // tiles, (15,34) and (18,34), share the second vector (14,2).
                new_doorway = new Doorway(new Vector2(15,34), temp, new Vector2(14,2), 2);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(18,34), temp, new Vector2(14,2), 2);
                doorways.Add(new_doorway);

                temp[0] = "Go to Basement?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";

                // Level 1 is the basement block. The two tiles (22,34) and (24,34) share the
                // second vector (44,7).
                new_doorway = new Doorway(new Vector2(22,34), temp, new Vector2(44,7), 1);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(24,34), temp, new Vector2(44,7), 1);
                doorways.Add(new_doorway);

                //Living Room checks
                temp[0] = "A pile of sheets are on the couch.";
                temp[1] = "You shake them out but find";
                temp[2] = "nothing. They're still warm from";
                temp[3] = "whoever slept here last.";
                temp[4] = "";

                // `Check` is given only a position and the lines. Optional picture settings are
                // assigned afterwards, only on the checks that use them.
                new_check = new Check(new Vector2(0, 4), temp);
                checks.Add(new_check);

                temp[0] = "The fireplace is covered in dust.";
                temp[1] = "There are photos of several families";
                temp[2] = "on the mantle, with most of them";
                temp[3] = "showing off newborns in funny";
                temp[4] = "outfits.";

                // The fireplace text is registered three times, at (2,0), (4,0) and (6,0). Each
                // position gets its own `Check` carrying the same lines.
                new_check = new Check(new Vector2(2, 0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(4, 0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(6, 0), temp);
                checks.Add(new_check);

                temp[0] = "A collection of exercise equipment";
                temp[1] = "including a large red ball. You";
                temp[2] = "remember seeing that on TV when";
                temp[3] = "the game 'One Night Two Crazies'";
                temp[4] = "was being played.";

                new_check = new Check(new Vector2(14, 0), temp);
                checks.Add(new_check);

                temp[0] = "This is the television which your";
                temp[1] = "game was played on. You have no";
                temp[2] = "idea how you were brought out of";
                temp[3] = "the game and into the real world.";
                temp[4] = "";

                // Six checks along row 13, at columns 5 to 15 in steps of 2, all carry the
                // television text.
                new_check = new Check(new Vector2(13, 5), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(13, 7), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(13, 9), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(13, 11), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(13, 13), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(13, 15), temp);
                checks.Add(new_check);

                temp[0] = "This is quite a collection of";
                temp[1] = "alcohol. You kind of wish that your";
                temp[2] = "programmers had added code to let";
                temp[3] = "you drink.";
                temp[4] = "";
                // Five checks in column 10, rows 23 to 31 in steps of 2, share one text.
                new_check = new Check(new Vector2(23, 10), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(25, 10), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(27, 10), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(29, 10), temp);
                checks.Add(new_check);
                new_check = new Check(new Vector2(31, 10), temp);
                checks.Add(new_check);

                temp[0] = "The coffee machine is still on";
                temp[1] = "from whoever used it last with";
                temp[2] = "about three cups left in the pot.";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(27, 17), temp);
                checks.Add(new_check);

                // This check is added only while `has_access_card` is false. Once the flag is
                // true, the next rebuild of this floor leaves the wallet prompt out.
                if(has_access_card == false)
                {
                    temp[0] = "A wallet is sitting open on the";
                    temp[1] = "table. Inside you see a computer";
                    temp[2] = "access card. Take it?";
                    temp[3] = "A - Yes";
                    temp[4] = "B - No";
                    new_check = new Check(new Vector2(29, 19), temp);
                    // Pictured checks get `look_image` set to true and `which_image` set to an
                    // image index. Checks without these two lines keep whatever defaults `Check`
                    // gives them.
                    new_check.look_image = true;
                    new_check.which_image = 29;
                    checks.Add(new_check);
                }

                temp[0] = "This note seems to be a list of";
                temp[1] = "video games.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                // The note is always added, with image 30, regardless of any flag.
                new_check = new Check(new Vector2(32, 25), temp);
                new_check.look_image = true;
                new_check.which_image = 30;
                checks.Add(new_check);

                temp[0] = "A few unwashed dishes sit in the";
                temp[1] = "sink.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(39, 30), temp);
                checks.Add(new_check);

                temp[0] = "You search the stove and oven";
                temp[1] = "but find nothing.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(36, 34), temp);
                checks.Add(new_check);

                temp[0] = "The fridge doesn't contain";
                temp[1] = "anything a robot would need.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(28, 34), temp);
                checks.Add(new_check);

                // Three outcomes share position (1,34). While `closet_key` is false, the locked
                // text is used. With the key, a portal prompt with image 76 is used until
                // `encomplete` becomes true, and after that a plain text. Exactly one of the three
                // is added per rebuild.
                if(closet_key == false)
                {
                    temp[0] = "The door is locked. You assume";
                    temp[1] = "it's a closet of some kind.";
                    temp[2] = "";
                    temp[3] = "";
                    temp[4] = "";
                    new_check = new Check(new Vector2(1, 34), temp);
                    checks.Add(new_check);
                }else
                {
                    if(encomplete == false)
                    {
                        temp[0] = "The closet is really a";
                        temp[1] = "secret portal! Enter it?";
                        temp[2] = "";
                        temp[3] = "A - Yes";
                        temp[4] = "B - No";
                        new_check = new Check(new Vector2(1, 34), temp);
                        new_check.look_image = true;
                        new_check.which_image = 76;
                        checks.Add(new_check);
                    }else
                    {
                        temp[0] = "The portal is gone.";
                        temp[1] = "";
                        temp[2] = "";
                        temp[3] = "";
                        temp[4] = "";
                       new_check = new Check(new Vector2(1, 34), temp);
                       checks.Add(new_check);
                    }
                }

                // Position (0,31) always gets a `Check`. `destruct` only chooses its lines, and no
                // `Doorway` is created for this tile.
                if(destruct == false)
                {
                    temp[0] = "A strange force keeps you from";
                    temp[1] = "opening the door to go";
                    temp[2] = "outside. You feel intense heat";
                    temp[3] = "when attempting to turn the";
                    temp[4] = "door knob.";
                    new_check = new Check(new Vector2(0, 31), temp);
                    checks.Add(new_check);
                }else
                {
                    temp[0] = "Escape from the house?";
                    temp[1] = "";
                    temp[2] = "What are you waiting for?!";
                    temp[3] = "Press A!!!";
                    temp[4] = "It was RHETORICAL!!!";
                    new_check = new Check(new Vector2(0,31), temp);
                    checks.Add(new_check);
                }
                
                // Added unconditionally at (14,25), after all the flag-driven checks.
                temp[0] = "A trophy case. Various awards";
                temp[1] = "and achievements are on display";
                temp[2] = "for a person named:";
                temp[3] = "'Dana Whitfield'.";
                temp[4] = "";
                new_check = new Check(new Vector2(14,25), temp);
                checks.Add(new_check);
            }

            // The basement starts as a full grid of 14 inside a ring of -1 on rows and columns 0
            // and 59, then later loops overwrite most of it. Example: cell (42,10) stays 14,
            // because region 15 starts at column 18, region 16 ends at row 36, and no wall loop
            // reaches row 42 at column 10.
            if(nlevel == 1) //Basement
            {
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            map[i,j] = 14;
                        }
                    }
                }

                //Make rooms
                for(i=37; i<60; i++)
                {
                    for(j=18; j<60; j++)
                    {
                        // Paints rows 37 to 59 from column 18 rightward. This overwrites the ring
                        // cells on row 59 and column 59 in that area.
                        map[i,j] = 15;
                    }
                }

                for(i=0; i<37; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        // Rows 0 to 36 all become 16, including their ring cells, before the wall
                        // loops run.
                        map[i,j] = 16;
                    }
                }

                //Make walls
                for(i=0; i<60; i++)
                {
                    // Columns 0 to 6 become wall on every row, which restores the left edge that
                    // region 16 overwrote.
                    for(j=0; j<7; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(i=47; i<60; i++)
                {
                    for(j=0; j<22; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(j=22; j<60; j++)
                {
                    // Row 49 is walled from column 22 to the end of the grid.
                    map[49,j] = -1;
                }

                for(i=0; i<60; i++)
                {
                    // Column 26 is walled on every row.
                    map[i,26] = -1;
                }

                for(i=0; i<44; i++)
                {
                    for(j=22; j<60; j++)
                    {
                        // Rows 0 to 43 are walled from column 22 on. Combined with the next loop,
                        // which walls rows 0 to 25 entirely, almost all of region 16 becomes wall.
                        map[i,j] = -1;
                    }
                }

                for(i=0; i<26; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(i=0; i<41; i++)
                {
                    for(j=0; j<15; j++)
                    {
                        // Rows 0 to 40 of columns 0 to 14 are walled. This leaves region 14 open
                        // only in rows 41 to 46 for columns 7 to 14, and in rows 37 to 46 for
                        // columns 15 to 17.
                        map[i,j] = -1;
                    }
                }

                temp[0] = "Go to First Floor?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Both tiles lead to level 0 with the second vector (23,30). The first floor's
                // doorways into this level sit at (22,34) and (24,34).
                new_doorway = new Doorway(new Vector2(42,6), temp, new Vector2(23,30), 0);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(45,6), temp, new Vector2(23,30), 0);
                doorways.Add(new_doorway);

                //1st Floor Checks
                temp[0] = "Game designing equipment. There are";
                temp[1] = "piles of notes on making games,";
                temp[2] = "including yours! Could this be the";
                temp[3] = "creator of your own game?!";
                temp[4] = "";
                // Always added, with no picture fields set.
                new_check = new Check(new Vector2(28,14), temp);
                checks.Add(new_check);

                //Check for access card
                if(has_access_card == false)
                {
                    temp[0] = "The computer requires an Access";
                    temp[1] = "Card in order to use it.";
                    temp[2] = "";
                    temp[3] = "";
                    temp[4] = "";
                    new_check = new Check(new Vector2(32,14), temp);
                    new_check.look_image = true;
                    new_check.which_image = 31;
                    checks.Add(new_check);

                    new_check = new Check(new Vector2(34,14), temp);
                    new_check.look_image = true;
                    new_check.which_image = 31;
                    checks.Add(new_check);
                }else
                {
                    temp[0] = "Use Access Card on Computer?";
                    temp[1] = "";
                    temp[2] = "A - Yes";
                    temp[3] = "B - No";
                    temp[4] = "";
                    new_check = new Check(new Vector2(32,14), temp);
                    new_check.look_image = true;
                    new_check.which_image = 31;
                    checks.Add(new_check);

                    new_check = new Check(new Vector2(34,14), temp);
                    new_check.look_image = true;
                    new_check.which_image = 31;
                    checks.Add(new_check);
                }

                temp[0] = "A red 2 on the floor. Sometimes";
                temp[1] = "it's better not to ask questions.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(44,14), temp);
                checks.Add(new_check);

                temp[0] = "A stationary bike. You don't need";
                temp[1] = "to work out right now.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(47,18), temp);
                checks.Add(new_check);

                // Reuses the bike text still held in `temp` for a second position, (48,21).
                new_check = new Check(new Vector2(48,21), temp);
                checks.Add(new_check);

                //Garage door
                if(have_8key == false)
                {
                    temp[0] = "A green 8 is taped to the door.";
                    temp[1] = "Perhaps it is a clue of some";
                    temp[2] = "kind. Or the person who lives here";
                    temp[3] = "is insane... 50/50 chance probably.";
                    temp[4] = "";
                    new_check = new Check(new Vector2(48,25), temp);
                    new_check.look_image = true;
                    new_check.which_image = 28;
                    checks.Add(new_check);
                }else
                {
                    temp[0] = "Go to Garage?";
                    temp[1] = "";
                    temp[2] = "A - Yes";
                    temp[3] = "B - No";
                    temp[4] = "";
                    new_doorway = new Doorway(new Vector2(48,25), temp, new Vector2(4,4), 9);
                    doorways.Add(new_doorway);
                }
            }

            // Regions are painted in the order 18, 19, 21, 23, 25. Example, cell (15,5): it gets
            // 18, is skipped by 19 (columns start at 10) and by 21 (columns start at 9), becomes
            // 23 (rows 14 to 29, columns 0 to 9), and is skipped by 25 (rows start at 22), so it
            // stays 23.
            if(nlevel == 2) //2nd Floor (Horror Room, Parents Room, Bathroop)
            {
                //Horror Room
                for(i=0; i<20; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        map[i,j] = 18;
                    }
                }

                //Hallway
                for(i=0; i<60; i++)
                {
                    for(j=10; j<60; j++)
                    {
                        map[i,j] = 19;
                    }
                }

                //Bedroom
                for(i=9; i<60; i++)
                {
                    for(j=9; j<60; j++)
                    {
                        map[i,j] = 21;
                    }
                }

                //Bathroom
                for(i=14; i<30; i++)
                {
                    for(j=0; j<10; j++)
                    {
                        map[i,j] = 23;
                    }
                }

                //Top Window
                for(i=22; i<60; i++)
                {
                    for(j=0; j<5; j++)
                    {
                        map[i,j] = 25;
                    }
                }

                //Walls
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        // The ring of -1 is drawn after the regions, so it overwrites their edge
                        // cells.
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }
                    }
                }

                //Attic Hall
                for(i=11; i<14; i++)
                {
                    // Rows 11 to 13 are walled over columns 0 to 15.
                    for(j=0; j<16; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Everything from column 18 rightward becomes wall on every row. Of the 19 and 21
                // regions, only the columns below 18 remain open.
                for(i=0; i<60; i++)
                {
                    for(j=18; j<60; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                // Rows 22 to 24 are walled from column 4 on. Columns 1 to 3 of those rows keep the
                // 25 painted earlier, while row 25 is walled across every column.
                for(j=4; j<60; j++)
                {
                    map[22,j] = -1;
                    map[23,j] = -1;
                    map[24,j] = -1;
                }

                for(j=0; j<60; j++)
                {
                    map[25,j] = -1;
                }


                temp[0] = "Go to First Floor?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Both tiles lead to level 0 with the second vector (16,30).
                new_doorway = new Doorway(new Vector2(14,0), temp, new Vector2(16,30), 0);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(17,0), temp, new Vector2(16,30), 0);
                doorways.Add(new_doorway);

                temp[0] = "Horror game props. There's quite";
                temp[1] = "a collection in here. You";
                temp[2] = "recognize props from Appease the";
                temp[3] = "Spider, Really Scary, Fright";
                temp[4] = "Light and a few other games.";
                // The horror-prop text is shared by four checks in row 0, at columns 7, 10, 13 and
                // 17.
                new_check = new Check(new Vector2(0,7), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(0,10), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(0,13), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(0,17), temp);
                checks.Add(new_check);

                temp[0] = "A blue 2 is draw on the white";
                temp[1] = "board and nothing else.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                // Three checks in column 0, at rows 3, 6 and 9, share the same lines and image 26.
                new_check = new Check(new Vector2(3,0), temp);
                new_check.look_image = true;
                new_check.which_image = 26;
                checks.Add(new_check);

                new_check = new Check(new Vector2(6,0), temp);
                new_check.look_image = true;
                new_check.which_image = 26;
                checks.Add(new_check);

                new_check = new Check(new Vector2(9,0), temp);
                new_check.look_image = true;
                new_check.which_image = 26;
                checks.Add(new_check);

                temp[0] = "A brown 7 is taped to the";
                temp[1] = "shower curtain. What could";
                temp[2] = "this possibly mean?";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(25,2), temp);
                new_check.look_image = true;
                new_check.which_image = 27;
                checks.Add(new_check);
                
                //Attic Unlock
                if(attic_unlock == false)
                {
                    temp[0] = "The door is locked.";
                    temp[1] = "";
                    temp[2] = "";
                    temp[3] = "";
                    temp[4] = "";
                    new_check = new Check(new Vector2(21,0), temp);
                    checks.Add(new_check);
                }else
                {
                    temp[0] = "Go to Attic?";
                    temp[1] = "";
                    temp[2] = "A - Yes";
                    temp[3] = "B - No";
                    temp[4] = "";
                    new_doorway = new Doorway(new Vector2(21,0), temp, new Vector2(6,4), 3);
                    doorways.Add(new_doorway);
                }

                temp[0] = "Go to Bedroom?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Added unconditionally, leading to level 4, the bedroom block, with the second
                // vector (1,1).
                new_doorway = new Doorway(new Vector2(22,16), temp, new Vector2(1,1), 4);
                doorways.Add(new_doorway);
            }

            // The attic paints 38, then 40 from column 12, then 42 from column 15, so 40 survives
            // only in columns 12 to 14. Example: cell (20,13) ends as 40, because no later wall
            // loop covers row 20 at column 13.
            if(nlevel == 3) //Attic
            {
                //Floor
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        map[i,j] = 38;
                    }
                }

                //Main Room of Attic
                for(i=0; i<60; i++)
                {
                    for(j=12; j<60; j++)
                    {
                        map[i,j] = 40;
                    }
                }

                //Between rooms
                for(i=0; i<60; i++)
                {
                    for(j=15; j<60; j++)
                    {
                        map[i,j] = 42;
                    }
                }

                //Walls
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }
                    }
                }

                // Three single cells in column 1, rows 1 to 3, are walled individually.
                map[1,1] = -1;
                map[2,1] = -1;
                map[3,1] = -1;

                for(i=18; i<60; i++)
                {
                    for(j=0; j<11; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(j=0; j<60; j++)
                {
                    map[22,j] = -1;
                }

                // Rows 0 to 15 are walled over columns 10 to 17, which closes much of the 40 and
                // 42 regions near the top.
                for(i=0; i<16; i++)
                {
                    for(j=10; j<18; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                for(i=0; i<60; i++)
                {
                    map[i,24] = -1;
                }

                // Rows 13 to 59 are walled from column 21 on. Together with the column 24 line and
                // row 22, this leaves only a small open area in columns 15 to 20.
                for(i=13; i<60; i++)
                {
                    for(j=21; j<60; j++)
                    {
                        map[i,j] = -1;
                    }
                }

                temp[0] = "Go to Second Floor?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Both tiles lead back to level 2 with the second vector (20,2). That floor's
                // attic doorway is at (21,0).
                new_doorway = new Doorway(new Vector2(7,0), temp, new Vector2(20,2), 2);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(10,0), temp, new Vector2(20,2), 2);
                doorways.Add(new_doorway);

                temp[0] = "Two Kings are on the poker";
                temp[1] = "table. Perhaps their angles";
                temp[2] = "signify something as well";
                temp[3] = "as their suits.";
                temp[4] = "";
                // Three checks in column 3, 6 and 9 of row 18 share the poker text and image 44.
                new_check = new Check(new Vector2(18,3), temp);
                new_check.look_image = true;
                new_check.which_image = 44;
                checks.Add(new_check);

                new_check = new Check(new Vector2(18,6), temp);
                new_check.look_image = true;
                new_check.which_image = 44;
                checks.Add(new_check);

                new_check = new Check(new Vector2(18,9), temp);
                new_check.look_image = true;
                new_check.which_image = 44;
                checks.Add(new_check);

                // `closet_key` also drives the attic. Without it, two goalie checks and a locked
                // door at (16,0) are added. With it, the goalies are left out, and (16,0) becomes
                // a portal prompt with image 66 until `block_broken2` is true, then a plain text.
                if(closet_key == false)
                {
                    temp[0] = "A Blue Goalie.";
                    temp[1] = "Will you rotate him?";
                    temp[2] = "";
                    temp[3] = "A - Yes";
                    temp[4] = "B - No";
                    new_check = new Check(new Vector2(11,10), temp);
                    new_check.look_image = true;
                    // The image index is offset by `blue_goalie`, so a value of 0 gives 45 and 2
                    // gives 47. The red goalie below does the same starting from 48.
                    new_check.which_image = 45 + blue_goalie;
                    checks.Add(new_check);

                    temp[0] = "A Red Goalie.";
                    temp[1] = "Will you rotate him?";
                    temp[2] = "";
                    temp[3] = "A - Yes";
                    temp[4] = "B - No";
                    new_check = new Check(new Vector2(5,18), temp);
                    new_check.look_image = true;
                    new_check.which_image = 48 + red_goalie;
                    checks.Add(new_check);
                    
                    temp[0] = "The door is locked. You";
                    temp[1] = "assume that it leads to a";
                    temp[2] = "closet.";
                    temp[3] = "";
                    temp[4] = "";
                    new_check = new Check(new Vector2(16,0), temp);
                    checks.Add(new_check);
                }else
                {
                    if(block_broken2 == false)
                    {
                        temp[0] = "The closet is really a";
                        temp[1] = "secret portal! Enter it?";
                        temp[2] = "";
                        temp[3] = "A - Yes";
                        temp[4] = "B - No";
                        new_check = new Check(new Vector2(16,0), temp);
                        new_check.look_image = true;
                        new_check.which_image = 66;
                        checks.Add(new_check);
                    }else
                    {
                        temp[0] = "The portal is gone.";
                        temp[1] = "";
                        temp[2] = "";
                        temp[3] = "";
                        temp[4] = "";
                        new_check = new Check(new Vector2(16,0), temp);
                        checks.Add(new_check);
                    }
                }

                temp[0] = "Old Christmas decorations are";
                temp[1] = "piled in this corner of the";
                temp[2] = "room.";
                temp[3] = "";
                temp[4] = "";
                // The same decoration text is set again before the second position, (1,1).
                new_check = new Check(new Vector2(4,1), temp);
                checks.Add(new_check);

                temp[0] = "Old Christmas decorations are";
                temp[1] = "piled in this corner of the";
                temp[2] = "room.";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(1,1), temp);
                checks.Add(new_check);
            }

            // The bedroom is built in one pass with ordered tests, and each matching test
            // overwrites the one before. Example: (2,15) stays 52, because no later test matches.
            // (12,5) becomes 55. (2,19) becomes 54. (6,15) gets 52 and then -1 from the fourth
            // test.
            if(nlevel == 4) //Bedroom
            {
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            map[i,j] = 52;
                        }

                        // The `j>0 && j<59` and `i>0 && i<59` guards keep the 55, 54 and -1 tests
                        // off the ring. The last two tests have no guard and wall every column
                        // past 20 and every row past 17.
                        if(i>10 && j>0 && j<59)
                        {
                            map[i,j] = 55;
                        }

                        if(j>18 && i>0 && i<59)
                        {
                            map[i,j] = 54;
                        }

                        if(i>=4 && j>=13 && j>0 && j<59 && i>0 && i<59)
                        {
                            map[i,j] = -1;
                        }

                        if(j>20)
                        {
                            map[i,j] = -1;
                        }

                        if(i>17)
                        {
                            map[i,j] = -1;
                        }
                    }
                }

                temp[0] = "Go to Second Floor?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // The single exit leads to level 2 with the second vector (21,15). That floor's
                // bedroom doorway is at (22,16).
                new_doorway = new Doorway(new Vector2(2,0), temp, new Vector2(21,15), 2);
                doorways.Add(new_doorway);

                temp[0] = "A thermometer and a case of";
                temp[1] = "flu medications. Whoever";
                temp[2] = "lives here is not feeling";
                temp[3] = "well. Could it be your";
                temp[4] = "creator?";
                new_check = new Check(new Vector2(0,18), temp);
                new_check.look_image = true;
                new_check.which_image = 56;
                checks.Add(new_check);

                temp[0] = "The PDA sits idly by the";
                temp[1] = "bed. Will you turn it on?";
                temp[2] = "";
                temp[3] = "A - Yes";
                temp[4] = "B - No";
                // The PDA prompt at (2,21) uses image 57.
                new_check = new Check(new Vector2(2,21), temp);
                new_check.look_image = true;
                new_check.which_image = 57;
                checks.Add(new_check);

                temp[0] = "The door is jammed.";
                temp[1] = "";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(16,0), temp);
                checks.Add(new_check);

                temp[0] = "The PDA sits idly by the";
                temp[1] = "bed. Will you turn it on?";
                temp[2] = "";
                temp[3] = "A - Yes";
                temp[4] = "B - No";
                new_check = new Check(new Vector2(1000,21), temp);
                new_check.look_image = true;
                new_check.which_image = 82;
                checks.Add(new_check);
            }

            // Trace of the patio tests. (40,10) gets 60, since it is below row 29 and left of
            // column 25. (40,30) gets 58, then -1 from the block over rows 30 to 58 and columns 25
            // to 35. (10,40) gets 61. (40,40) stays 63. (50,38) ends as -1 from the last test.
            if(nlevel == 5) //Patio
            {
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        //Walls
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            if(i>29 && j<25)
                            {
                                map[i,j] = 60;
                            }else
                            {
                                map[i,j] = 58;
                            }
                        }

                        // Columns 36 to 58 are split at row 30: 61 above it and 63 from row 30
                        // down. This overwrites the 58 or 60 set just before.
                        if(j>35 && i>0 && i<59 && j<59)
                        {
                            if(i<30)
                            {
                                map[i,j] = 61;
                            }else
                            {
                                map[i,j] = 63;
                            }
                        }

                        if(i>29 && i<59 && j>24 && j<36)
                        {
                            map[i,j] = -1;
                        }

                        // Rows 53 and below, right of column 35, are walled. The next test also
                        // walls rows 47 and below for columns 36 to 39.
                        if(j>35 && i>=53)
                        {
                            map[i,j] = -1;
                        }

                        if(j>35 && j<40 && i>=47)
                        {
                            map[i,j] = -1;
                        }
                    }
                }

                temp[0] = "'How did you get into our game?";
                temp[1] = "Well I'm glad you're here since";
                temp[2] = "our bullets only work on walls";
                temp[3] = "and you seem to have real guns.";
                temp[4] = "Please help us!'";
                // Two speech checks, at (50,39) and (53,48), are the patio's only interactive
                // spots; no doorway is added on this floor.
                new_check = new Check(new Vector2(50,39), temp);
                checks.Add(new_check);

                temp[0] = "'There are monsters everywhere!";
                temp[1] = "We barricaded the entrance to";
                temp[2] = "this place but the blocks are";
                temp[3] = "cracking and won't last much";
                temp[4] = "longer.'";
                new_check = new Check(new Vector2(53,48), temp);
                checks.Add(new_check);
            }

            // Trace of the moat tests. (5,3) stays 67. (20,3) becomes -1, because rows past 8 are
            // walled for columns below 6. (20,10) becomes 68. (20,50) becomes -1. (55,7) becomes
            // 69, since that last test runs after the ring branch and overwrites the 68.
            if(nlevel == 6) //Moat
            {
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        //Walls
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            map[i,j] = 67;

                            if(i>8 && i<60 && j<6)
                            {
                                map[i,j] = -1;
                            }

                            if(j>=6)
                            {
                                map[i,j] = 68;
                            }

                            if(j>47)
                            {
                                map[i,j] = -1;
                            }
                        }

                        if(i>=52 && i<59 && j>=6 && j<=8)
                        {
                            map[i,j] = 69;
                        }
                    }
                }

                temp[0] = "Fall into the hole?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Both tiles lead to level 7, the concert block, with the second vector (21,15).
                new_doorway = new Doorway(new Vector2(58,5), temp, new Vector2(21,15), 7);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(55,5), temp, new Vector2(21,15), 7);
                doorways.Add(new_doorway);

                temp[0] = "'How did you get into our game?";
                temp[1] = "Well I'm glad you're here since";
                temp[2] = "our bullets only work on walls";
                temp[3] = "and you seem to have real guns.";
                temp[4] = "Please help us!'";
                new_check = new Check(new Vector2(1000,39), temp);
                checks.Add(new_check);
            }

            // The position is set here before painting. Only this block and the stairs block
            // assign `pos` in this method.
            if(nlevel == 7) //Concert
            {
                pos.X = 5;
                pos.Z = 55;
                for(i=0; i<60; i++)
                {
                    for(j=0; j<60; j++)
                    {
                        //Walls
                        if(i==0 || j==0 || i==59 || j==59)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            // Interior cells default to 70, and each test then overwrites them.
                            // Example: (10,27) stays 70, because 72 needs column 30 or more.
                            // (40,10) becomes 71. (40,27) becomes 73.
                            map[i,j] = 70;
                            if(i>30 && j<26)
                            {
                                map[i,j] = 71;
                            }

                            if(i<=30 && j>=30)
                            {
                                map[i,j] = 72;
                            }

                            if(i>30 && j>=26)
                            {
                                map[i,j] = 73;
                            }
                        }
                    }
                }

                temp[0] = "'How did you get into our game?";
                temp[1] = "Well I'm glad you're here since";
                temp[2] = "our bullets only work on walls";
                temp[3] = "and you seem to have real guns.";
                temp[4] = "Please help us!'";
                new_check = new Check(new Vector2(1000,39), temp);
                checks.Add(new_check);
            }

            // The stairs use rows 0 to 149 and columns 0 to 5, so `map` must have at least 150
            // rows here. The reset at the top covers only rows below 60, but this block writes
            // every cell in columns 0 to 5 itself.
            if(nlevel == 8) //Stairs
            {
                pos.X = 2;
                pos.Z = 2;

                for(i=0; i<150; i++)
                {
                    for(j=0; j<6; j++)
                    {
                        // Columns 0, 1 and 4 are walls. Columns 2, 3 and 5 get a band value by
                        // row: rows 0 to 30 get 77, rows 31 to 60 get 78, and so on, with rows
                        // from 121 on getting 81.
                        if(j==0 || j==1 || j==4)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            if(i<=30)
                            {
                                map[i,j] = 77;
                            }else if(i>30 && i<=60)
                            {
                                map[i,j] = 78;
                            }else if(i>60 && i<=90)
                            {
                                map[i,j] = 79;
                            }else if(i>90 && i<=120)
                            {
                                map[i,j] = 80;
                            }else
                            {
                                map[i,j] = 81;
                            }
                        }
                    }
                }

                // The repeated assignments write the same cell each time. The loop walls columns 0
                // to 4 of rows 0 and 149, capping both ends, while column 5 of those rows keeps
                // its band value.
                for(j=0; j<5; j++)
                {
                    map[0,j] = -1;
                    map[0,j] = -1;
                    map[0,j] = -1;
                    map[0,j] = -1;
                    map[0,j] = -1;

                    map[149,j] = -1;
                    map[149,j] = -1;
                    map[149,j] = -1;
                    map[149,j] = -1;
                    map[149,j] = -1;
                }

                temp[0] = "The third pillar has a red X";
                temp[1] = "painted on it. Could this";
                temp[2] = "be a clue?";
                temp[3] = "";
                temp[4] = "(Yes, obviously it's a clue.)";
                // The pillar texts sit in column 0 at rows 55, 78 and 100. The first has an extra
                // fifth line.
                new_check = new Check(new Vector2(55,0), temp);
                checks.Add(new_check);

                temp[0] = "The third pillar has a red X";
                temp[1] = "painted on it.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(78,0), temp);
                checks.Add(new_check);

                temp[0] = "The first pillar has a red X";
                temp[1] = "painted on it.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(100,0), temp);
                checks.Add(new_check);

                temp[0] = "The first screen has a";
                temp[1] = "button under it. Press the";
                temp[2] = "button?";
                temp[3] = "A - Yes";
                temp[4] = "B - No";
                // Each screen prompt is registered at three rows in column 0: 122, 125 and 127 for
                // the first; 132, 135 and 137 for the second; 142, 145 and 147 for the third.
                new_check = new Check(new Vector2(122,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(125,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(127,0), temp);
                checks.Add(new_check);

                temp[0] = "The second screen has a";
                temp[1] = "button under it. Press the";
                temp[2] = "button?";
                temp[3] = "A - Yes";
                temp[4] = "B - No";
                new_check = new Check(new Vector2(132,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(135,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(137,0), temp);
                checks.Add(new_check);

                temp[0] = "The third screen has a";
                temp[1] = "button under it. Press the";
                temp[2] = "button?";
                temp[3] = "A - Yes";
                temp[4] = "B - No";
                new_check = new Check(new Vector2(142,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(145,0), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(147,0), temp);
                checks.Add(new_check);
            }

            // The garage paints only rows 0 to 30 and columns 0 to 9. Column 5 is part of the ring
            // test, so it starts as wall. Example: (25,5) is first -1, then becomes 85 from the
            // later test for rows 23 to 29, while (10,5) stays -1.
            if(nlevel == 9) //Garage
            {
                for(i=0; i<31; i++)
                {
                    for(j=0; j<10; j++)
                    {
                        if(i==0 || j==0 || j==5 || i==30)
                        {
                            map[i,j] = -1;
                        }else
                        {
                            map[i,j] = 83;

                            // Rows 23 and below get 85. The next test then walls column 1 for rows
                            // 16 and below.
                            if(i>22)
                            {
                                map[i,j] = 85;
                            }

                            if(i>15 && j==1)
                            {
                                map[i,j] = -1;
                            }
                        }

                        if(i>22 && j==5 && i<30)
                        {
                            map[i,j] = 85;
                        }

                        // Column 7 is walled from row 22 down, including row 30.
                        if(i>=22 && j==7)
                        {
                            map[i,j] = -1;
                        }

                        // This writes one fixed cell on every pass. It runs after the column 7
                        // test, which already walls (22,7), and it adds (22,6) beside it.
                        map[22,6] = -1;
                    }
                }

                temp[0] = "A ping pong table. You don't";
                temp[1] = "have time for games at the";
                temp[2] = "moment.";
                temp[3] = "";
                temp[4] = "Oh sweet, sweet irony.";
                // The ping pong check at (7,5) sits on column 5, which is wall for rows up to 22.
                new_check = new Check(new Vector2(7,5), temp);
                checks.Add(new_check);

                temp[0] = "Assorted gardening equipment.";
                temp[1] = "The tools have seen a lot";
                temp[2] = "of use.";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(16,1), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(19,1), temp);
                checks.Add(new_check);

                temp[0] = "Random home improvement";
                temp[1] = "supplies and tools.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(23,1), temp);
                checks.Add(new_check);

                new_check = new Check(new Vector2(26,1), temp);
                checks.Add(new_check);

                temp[0] = "A freezer. There's nothing in";
                temp[1] = "there that a robot would need.";
                temp[2] = "";
                temp[3] = "";
                temp[4] = "";
                new_check = new Check(new Vector2(29,1), temp);
                checks.Add(new_check);

                // The panel at (30,5) becomes usable only when both `encomplete` and
                // `block_broken2` are true. If either is false, the blocked text with image 87 is
                // added; for example, `encomplete` true with `block_broken2` false still gives the
                // blocked version. Otherwise image 86 is used with an A/B prompt.
                if(encomplete == false || block_broken2 == false)
                {
                    temp[0] = "Panel controlling electricity";
                    temp[1] = "to the house. There is a";
                    temp[2] = "strange current shooting out";
                    temp[3] = "of the panel that prevents";
                    temp[4] = "you from using it.";
                    new_check = new Check(new Vector2(30, 5), temp);
                    new_check.look_image = true;
                    new_check.which_image = 87;
                    checks.Add(new_check);
                }else
                {
                    temp[0] = "Panel controlling electricity";
                    temp[1] = "to the house. Will you turn";
                    temp[2] = "off the power?";
                    temp[3] = "A - Yes";
                    temp[4] = "B - No";
                    new_check = new Check(new Vector2(30, 5), temp);
                    new_check.look_image = true;
                    new_check.which_image = 86;
                    checks.Add(new_check);
                }


                temp[0] = "Go to Basement?";
                temp[1] = "";
                temp[2] = "A - Yes";
                temp[3] = "B - No";
                temp[4] = "";
                // Both tiles lead to level 1 with the second vector (48,23). The basement's garage
                // door is at (48,25).
                new_doorway = new Doorway(new Vector2(1,0), temp, new Vector2(48,23), 1);
                doorways.Add(new_doorway);

                new_doorway = new Doorway(new Vector2(3,0), temp, new Vector2(48,23), 1);
                doorways.Add(new_doorway);
            }
            
        }
    }
}
