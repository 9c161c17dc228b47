/*
 * Moves the player from gamepad input, keeps a 12-slot inventory, and saves, loads and restores
 * game state through the Save object. update_player reads the left stick to turn leftrightRot and
 * to step pos through AddToCameraPosition, and UpdateViewMatrix rebuilds playerDirection and
 * playerUp from pos and that angle. bags and count are parallel 4×3 arrays indexed [col, row],
 * where an empty string marks a free slot. DoSaveGame copies fields into Save and writes it as XML
 * to the file RE in a storage container, DoLoadGame reads that file back into Save and copies it
 * out, and UpdateSavePoint copies out of the in-memory Save without touching storage.
 */
using System;
using System.IO;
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
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Turns a local movement vector into a world step by rotating it about Y by leftrightRot,
        /// then adds it to pos scaled by movement_speed. For example, at leftrightRot 0 the vector
        /// (0,0,-s) stays (0,0,-s) and pos.Z drops by movement_speed*s. At leftrightRot π/2 the
        /// same vector becomes (-s,0,0), so the step goes along -X instead.
        /// </summary>
        public void AddToCameraPosition(Vector3 vectorToAdd)
        {
            Matrix cameraRotation = Matrix.CreateRotationY(leftrightRot);
            // A rotation about Y never changes a vector's Y part, so any vertical part of the
            // input survives this line and is only removed by the zeroing below.
            Vector3 rotatedVector = Vector3.Transform(vectorToAdd, cameraRotation);
            //For fixing wrong direction
            rotatedVector.Y = 0;
            // Because Y was cleared, the step stays on the horizontal plane and pos.Y is never
            // changed here.
            pos += movement_speed * (rotatedVector);
            // Recomputed after every step so that playerDirection stays one unit in front of the
            // new pos.
            UpdateViewMatrix();
        }


        /// <summary>
        /// Derives the look data from leftrightRot and pos alone. The default forward (0,0,-1) is
        /// rotated by the yaw, and the result is offset from pos. It must run after any change to
        /// pos or leftrightRot, or playerDirection will lag behind.
        /// </summary>
        private void UpdateViewMatrix()
        {
            Matrix cameraRotation = Matrix.CreateRotationY(leftrightRot);
            Vector3 cameraOriginalTarget = new Vector3(0, 0, -1);
            Vector3 cameraOriginalUpVector = new Vector3(0, 1, 0); //y-up
            Vector3 cameraRotatedTarget = Vector3.Transform(cameraOriginalTarget, cameraRotation);
            // playerDirection holds a point one unit ahead of the player, not a unit direction.
            // For example, with pos (33,0,15) and yaw 0 it is (33,0,14).
            playerDirection = pos + cameraRotatedTarget;
            // Rotation about Y leaves (0,1,0) unchanged, so playerUp comes out as (0,1,0) for
            // every yaw.
            playerUp = Vector3.Transform(cameraOriginalUpVector, cameraRotation);
        }


        /// <summary>
        /// Runs one frame of player control. The stick's X turns the player every frame. The
        /// stick's Y moves the player only while aiming is 0, so the player can still turn while
        /// aiming but cannot walk.
        /// </summary>
        public void update_player()
        {

            // myIndex selects which controller is read, so input from other pads has no effect
            // here.
            GamePadState currentState = GamePad.GetState(myIndex);

            //Move player left and right
            float leftrightRot1 = currentState.ThumbSticks.Left.X;
            // There is no dead zone on turning: any nonzero X changes the angle. A positive X
            // (stick right) lowers leftrightRot.
            leftrightRot -= rotationSpeed * leftrightRot1;
            UpdateViewMatrix();
            if (aiming == 0)
            {
                // The ±0.24 thresholds form a dead zone. Y values from -0.24 to 0.24 cause no
                // movement, and neither threshold is inclusive.
                if (currentState.ThumbSticks.Left.Y > .24f)
                {
                    // A forward step moves movement_speed*sensibility along the facing direction.
                    AddToCameraPosition(new Vector3(0, 0, -sensibility));
                }
                if (currentState.ThumbSticks.Left.Y < -.24f)
                {
                    // A backward step is half as large. With sensibility 1 it moves
                    // movement_speed*0.5 away from the facing direction.
                    AddToCameraPosition(new Vector3(0, 0, sensibility * 0.5f));
                }
            }

            UpdateViewMatrix();
        }



        /// <summary>
        /// Puts an item into the bags/count grid. Both branches scan rows 0..2 and, within each
        /// row, columns 0..3, so slots fill in the order [0,0],[1,0],[2,0],[3,0],[0,1] and so on.
        /// If no slot fits, the item is dropped without notice and the method returns normally.
        /// </summary>
        public void Add_Item(string name, int ncount)
        {
            // Chip names are changed into weapon names before any lookup, so a chip and its weapon
            // share a slot name and a stack.
            if (name == "Machine Gun Chip")
            {
                name = "Machine Gun";
            }
            if (name == "Shotgun Chip")
            {
                name = "Shotgun";
            }
            bool added = false;
            int row;
            int col;
            // A count of 0 never stacks. Each call takes the next empty slot, so adding the same
            // name twice with 0 uses two slots, each with count 0.
            if (ncount == 0)
            {
                for (row = 0; row < 3; row++)
                {
                    for (col = 0; col < 4; col++)
                    {
                        if (bags[col, row] == "")
                        {
                            bags[col, row] = name;
                            count[col, row] = ncount;
                            added = true;
                            break;
                        }

                    }
                    // The inner break only leaves the column loop, so this check is needed to stop
                    // the row loop after the first placement.
                    if (added)
                    {
                        break;
                    }
                }
            }
            else
            {
                // Any nonzero count, negative values included, first looks for a slot with the
                // same name and adds to its count. For example, a matching slot holding 3 plus
                // ncount 5 becomes 8.
                for (row = 0; row < 3; row++)
                {
                    for (col = 0; col < 4; col++)
                    {
                        if (bags[col, row] == name)
                        {
                            count[col, row] += ncount;
                            added = true;
                            break;
                        }

                    }
                    if (added)
                    {
                        break;
                    }
                }
                // With no slot of that name, the item falls back to the first empty slot and
                // starts at ncount. When all 12 slots are taken, nothing is stored.
                if (!added)
                {
                    for (row = 0; row < 3; row++)
                    {
                        for (col = 0; col < 4; col++)
                        {
                            if (bags[col, row] == "")
                            {
                                bags[col, row] = name;
                                count[col, row] = ncount;
                                added = true;
                                break;

                            }

                        }
                        if (added)
                        {
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Empties the first slot whose name matches, whatever its count, so the whole stack goes
        /// at once. The outer loop runs over the first index 0..3 and the inner loop over the
        /// second index 0..2, so cells are visited in the order [0,0],[0,1],[0,2],[1,0]. With
        /// duplicates, the slot cleared is the first in that order.
        /// </summary>
        public void Remove_Item(string name)
        {
            bool removed = false;
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    if (bags[row, col] == name)
                    {
                        // Both the name and the count are reset, which makes the slot look empty
                        // to Add_Item again.
                        bags[row, col] = "";
                        count[row, col] = 0;
                        removed = true;
                        break;
                    }

                }
                if (removed)
                {
                    break;
                }
            }
        }



        //saving dosave
        public void DoSaveGame(StorageDevice d)
        {
            // Opens the container named RE and blocks until it is ready. Waiting on the handle
            // makes the asynchronous open finish before EndOpenContainer. result is a field shared
            // with DoLoadGame.
            result = d.BeginOpenContainer("RE", null, null);
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = d.EndOpenContainer(result);
            // The wait handle is closed once the container is in hand, because it is not needed
            // after EndOpenContainer.
            result.AsyncWaitHandle.Close();

            // An existing file named RE is deleted before CreateFile writes a new one under the
            // same name.
            if (container.FileExists("RE"))
            {
                container.DeleteFile("RE");

            }
            //Saving

            //inventory
            Save.save_bag1 = bags[0, 0];
            // Save slots are numbered row by row: slot n maps to bags[(n-1)%4, (n-1)/4]. For
            // example, save_bag7 is bags[2,1], since 1*4+2+1 = 7. DoLoadGame and UpdateSavePoint
            // must use the same mapping.
            Save.save_bag2 = bags[1, 0];
            Save.save_bag3 = bags[2, 0];
            Save.save_bag4 = bags[3, 0];
            Save.save_bag5 = bags[0, 1];
            Save.save_bag6 = bags[1, 1];
            Save.save_bag7 = bags[2, 1];
            Save.save_bag8 = bags[3, 1];
            Save.save_bag9 = bags[0, 2];
            Save.save_bag10 = bags[1, 2];
            Save.save_bag11 = bags[2, 2];
            Save.save_bag12 = bags[3, 2];

            // Counts use the same slot numbering as the names above, so name n and count n always
            // describe one slot.
            Save.save_count1 = count[0, 0];
            Save.save_count2 = count[1, 0];
            Save.save_count3 = count[2, 0];
            Save.save_count4 = count[3, 0];
            Save.save_count5 = count[0, 1];
            Save.save_count6 = count[1, 1];
            Save.save_count7 = count[2, 1];
            Save.save_count8 = count[3, 1];
            Save.save_count9 = count[0, 2];
            Save.save_count10 = count[1, 2];
            Save.save_count11 = count[2, 2];
            Save.save_count12 = count[3, 2];
            //zombie
            Save.save_zombie1 = zombies[0].on;
            // Zombie and pickup fields are numbered from 1 and their array indexes from 0. Only 25
            // zombies and 20 pickups are recorded, so entries past those indexes are not saved.
            Save.save_zombie2 = zombies[1].on;
            Save.save_zombie3 = zombies[2].on;
            Save.save_zombie4 = zombies[3].on;
            Save.save_zombie5 = zombies[4].on;
            Save.save_zombie6 = zombies[5].on;
            Save.save_zombie7 = zombies[6].on;
            Save.save_zombie8 = zombies[7].on;
            Save.save_zombie9 = zombies[8].on;
            Save.save_zombie10 = zombies[9].on;
            Save.save_zombie11 = zombies[10].on;
            Save.save_zombie12 = zombies[11].on;
            Save.save_zombie13 = zombies[12].on;
            Save.save_zombie14 = zombies[13].on;
            Save.save_zombie15 = zombies[14].on;
            Save.save_zombie16 = zombies[15].on;
            Save.save_zombie17 = zombies[16].on;
            Save.save_zombie18 = zombies[17].on;
            Save.save_zombie19 = zombies[18].on;
            Save.save_zombie20 = zombies[19].on;
            Save.save_zombie21 = zombies[20].on;
            Save.save_zombie22 = zombies[21].on;
            Save.save_zombie23 = zombies[22].on;
            Save.save_zombie24 = zombies[23].on;
            Save.save_zombie25 = zombies[24].on;

            //pickups (except notes)
            Save.save_pickup1 = pickups[0].active;
            // Only the active flag of each pickup is saved, so a pickup comes back as present or
            // gone, with nothing else restored.
            Save.save_pickup2 = pickups[1].active;
            Save.save_pickup3 = pickups[2].active;
            Save.save_pickup4 = pickups[3].active;
            Save.save_pickup5 = pickups[4].active;
            Save.save_pickup6 = pickups[5].active;
            Save.save_pickup7 = pickups[6].active;
            Save.save_pickup8 = pickups[7].active;
            Save.save_pickup9 = pickups[8].active;
            Save.save_pickup10 = pickups[9].active;
            Save.save_pickup11 = pickups[10].active;
            Save.save_pickup12 = pickups[11].active;
            Save.save_pickup13 = pickups[12].active;
            Save.save_pickup14 = pickups[13].active;
            Save.save_pickup15 = pickups[14].active;
            Save.save_pickup16 = pickups[15].active;
            Save.save_pickup17 = pickups[16].active;
            Save.save_pickup18 = pickups[17].active;
            Save.save_pickup19 = pickups[18].active;
            Save.save_pickup20 = pickups[19].active;

            Save.save_have_8key = have_8key;

            Save.save_encomplete = encomplete;

            Save.save_screen1 = screen1;
            Save.save_screen2 = screen2;
            Save.save_screen3 = screen3;
            Save.save_show_hopper_die = show_hopper_die;
            Save.save_block_broken2 = block_broken2;
            Save.save_block_broken1 = block_broken1;
            Save.save_cpos = cpos;
            Save.save_cactive = cactive;
            Save.save_crun = crun;
            Save.save_cdir = cdir;
            Save.save_ctarget = ctarget;
            Save.save_surprise1 = surprise1;
            Save.save_surprise2 = surprise2;
            Save.save_surprise_time = surprise_time;
            Save.save_blue_goalie = blue_goalie;
            Save.save_red_goalie = red_goalie;
            Save.save_closet_key = closet_key;
            Save.save_attic_unlock = attic_unlock;
            Save.save_equip = equip;
            // These are cleared before the file is written. If serializing throws, they are
            // already cleared; the container is disposed either way.
            no_find = false;
            computer_save = false;
            // Both objects are disposed when this block ends. The stream is disposed first, then
            // the container, which commits the file.
            using (container)
            using (Stream save = container.CreateFile("RE"))
            {
                save.CanTimeout.Equals(false);
                // XmlSerializer writes the public members of SaveLevelData. A field added there is
                // saved without further code, but it still has to be copied in here and copied out
                // in both restore methods.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SaveLevelData));
                serializer.Serialize(save, Save);
            }
        }

        /// <summary>
        /// Restores state from the file RE. If the file is missing, no_find becomes true and every
        /// game field is left as it was. If the file exists, Save is replaced by the file's
        /// contents, the fields are copied out, and the player is placed at a fixed spot on level
        /// 1.
        /// </summary>
        public void DoLoadGame(StorageDevice d)
        {



            // The container is opened the same way as in DoSaveGame, blocking until the open
            // completes.
            result = d.BeginOpenContainer("RE", null, null);


            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = d.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            if (container.FileExists("RE"))
            //check if the file that we would like to open anyway exist
            {
                using (Stream load = container.OpenFile("RE", FileMode.OpenOrCreate, FileAccess.Read))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SaveLevelData));

                    // This replaces the whole Save object, so a later UpdateSavePoint restores
                    // these loaded values.
                    Save = (SaveLevelData)serializer.Deserialize(load);
                }

                //Loading

                //inventory
                bags[0, 0] = Save.save_bag1;
                // The mapping mirrors DoSaveGame exactly. Any change to one copy block has to be
                // made in all three methods.
                bags[1, 0] = Save.save_bag2;
                bags[2, 0] = Save.save_bag3;
                bags[3, 0] = Save.save_bag4;
                bags[0, 1] = Save.save_bag5;
                bags[1, 1] = Save.save_bag6;
                bags[2, 1] = Save.save_bag7;
                bags[3, 1] = Save.save_bag8;
                bags[0, 2] = Save.save_bag9;
                bags[1, 2] = Save.save_bag10;
                bags[2, 2] = Save.save_bag11;
                bags[3, 2] = Save.save_bag12;

                count[0, 0] = Save.save_count1;
                count[1, 0] = Save.save_count2;
                count[2, 0] = Save.save_count3;
                count[3, 0] = Save.save_count4;
                count[0, 1] = Save.save_count5;
                count[1, 1] = Save.save_count6;
                count[2, 1] = Save.save_count7;
                count[3, 1] = Save.save_count8;
                count[0, 2] = Save.save_count9;
                count[1, 2] = Save.save_count10;
                count[2, 2] = Save.save_count11;
                count[3, 2] = Save.save_count12;

                //zombie
                zombies[0].on = Save.save_zombie1;
                zombies[1].on = Save.save_zombie2;
                zombies[2].on = Save.save_zombie3;
                zombies[3].on = Save.save_zombie4;
                zombies[4].on = Save.save_zombie5;
                zombies[5].on = Save.save_zombie6;
                zombies[6].on = Save.save_zombie7;
                zombies[7].on = Save.save_zombie8;
                zombies[8].on = Save.save_zombie9;
                zombies[9].on = Save.save_zombie10;
                zombies[10].on = Save.save_zombie11;
                zombies[11].on = Save.save_zombie12;
                zombies[12].on = Save.save_zombie13;
                zombies[13].on = Save.save_zombie14;
                zombies[14].on = Save.save_zombie15;
                zombies[15].on = Save.save_zombie16;
                zombies[16].on = Save.save_zombie17;
                zombies[17].on = Save.save_zombie18;
                zombies[18].on = Save.save_zombie19;
                zombies[19].on = Save.save_zombie20;
                zombies[20].on = Save.save_zombie21;
                zombies[21].on = Save.save_zombie22;
                zombies[22].on = Save.save_zombie23;
                zombies[23].on = Save.save_zombie24;
                zombies[24].on = Save.save_zombie25;

                //pickups (except notes)
                pickups[0].active = Save.save_pickup1;
                pickups[1].active = Save.save_pickup2;
                pickups[2].active = Save.save_pickup3;
                pickups[3].active = Save.save_pickup4;
                pickups[4].active = Save.save_pickup5;
                pickups[5].active = Save.save_pickup6;
                pickups[6].active = Save.save_pickup7;
                pickups[7].active = Save.save_pickup8;
                pickups[8].active = Save.save_pickup9;
                pickups[9].active = Save.save_pickup10;
                pickups[10].active = Save.save_pickup11;
                pickups[11].active = Save.save_pickup12;
                pickups[12].active = Save.save_pickup13;
                pickups[13].active = Save.save_pickup14;
                pickups[14].active = Save.save_pickup15;
                pickups[15].active = Save.save_pickup16;
                pickups[16].active = Save.save_pickup17;
                pickups[17].active = Save.save_pickup18;
                pickups[18].active = Save.save_pickup19;
                pickups[19].active = Save.save_pickup20;
                have_8key = Save.save_have_8key;

                encomplete = Save.save_encomplete;

                screen1 = Save.save_screen1;
                screen2 = Save.save_screen2;
                screen3 = Save.save_screen3;

                show_hopper_die = Save.save_show_hopper_die;

                block_broken2 = Save.save_block_broken2;

                block_broken1 = Save.save_block_broken1;
                cpos = Save.save_cpos;
                cactive = Save.save_cactive;
                crun = Save.save_crun;
                cdir = Save.save_cdir;
                ctarget = Save.save_ctarget;
                surprise1 = Save.save_surprise1;
                surprise2 = Save.save_surprise2;
                surprise_time = Save.save_surprise_time;
                blue_goalie = Save.save_blue_goalie;
                red_goalie = Save.save_red_goalie;
                closet_key = Save.save_closet_key;
                attic_unlock = Save.save_attic_unlock;
                equip = Save.save_equip;

                // Position is not read from Save. Loading sets X to 33 and Z to 15 and leaves
                // pos.Y unchanged.
                pos.X = 33;

                pos.Z = 15;


                // level is set to 1 before Set_Level(1) is called.
                level = 1;
                Set_Level(1);
                // has_access_card is set to true on every successful load, whatever state was
                // saved.
                has_access_card = true;

                no_find = false;
            }
            else
            {
                // On a missing file, only no_find changes, which lets callers tell that no save
                // was found.
                no_find = true;
            }
            // The container is disposed on both paths, after any reading is done.
            container.Dispose();
        }

        //savepoint

        public void UpdateSavePoint()
        {

            //inventory
            bags[0, 0] = Save.save_bag1;
            // Restores the last snapshot held in memory, with no storage access. The values come
            // from the most recent DoSaveGame or DoLoadGame, or from any other code that writes
            // Save. The field mapping is the same as in DoLoadGame.
            bags[1, 0] = Save.save_bag2;
            bags[2, 0] = Save.save_bag3;
            bags[3, 0] = Save.save_bag4;
            bags[0, 1] = Save.save_bag5;
            bags[1, 1] = Save.save_bag6;
            bags[2, 1] = Save.save_bag7;
            bags[3, 1] = Save.save_bag8;
            bags[0, 2] = Save.save_bag9;
            bags[1, 2] = Save.save_bag10;
            bags[2, 2] = Save.save_bag11;
            bags[3, 2] = Save.save_bag12;

            count[0, 0] = Save.save_count1;
            count[1, 0] = Save.save_count2;
            count[2, 0] = Save.save_count3;
            count[3, 0] = Save.save_count4;
            count[0, 1] = Save.save_count5;
            count[1, 1] = Save.save_count6;
            count[2, 1] = Save.save_count7;
            count[3, 1] = Save.save_count8;
            count[0, 2] = Save.save_count9;
            count[1, 2] = Save.save_count10;
            count[2, 2] = Save.save_count11;
            count[3, 2] = Save.save_count12;

            //zombie
            zombies[0].on = Save.save_zombie1;
            zombies[1].on = Save.save_zombie2;
            zombies[2].on = Save.save_zombie3;
            zombies[3].on = Save.save_zombie4;
            zombies[4].on = Save.save_zombie5;
            zombies[5].on = Save.save_zombie6;
            zombies[6].on = Save.save_zombie7;
            zombies[7].on = Save.save_zombie8;
            zombies[8].on = Save.save_zombie9;
            zombies[9].on = Save.save_zombie10;
            zombies[10].on = Save.save_zombie11;
            zombies[11].on = Save.save_zombie12;
            zombies[12].on = Save.save_zombie13;
            zombies[13].on = Save.save_zombie14;
            zombies[14].on = Save.save_zombie15;
            zombies[15].on = Save.save_zombie16;
            zombies[16].on = Save.save_zombie17;
            zombies[17].on = Save.save_zombie18;
            zombies[18].on = Save.save_zombie19;
            zombies[19].on = Save.save_zombie20;
            zombies[20].on = Save.save_zombie21;
            zombies[21].on = Save.save_zombie22;
            zombies[22].on = Save.save_zombie23;
            zombies[23].on = Save.save_zombie24;
            zombies[24].on = Save.save_zombie25;

            //pickups (except notes)
            pickups[0].active = Save.save_pickup1;
            pickups[1].active = Save.save_pickup2;
            pickups[2].active = Save.save_pickup3;
            pickups[3].active = Save.save_pickup4;
            pickups[4].active = Save.save_pickup5;
            pickups[5].active = Save.save_pickup6;
            pickups[6].active = Save.save_pickup7;
            pickups[7].active = Save.save_pickup8;
            pickups[8].active = Save.save_pickup9;
            pickups[9].active = Save.save_pickup10;
            pickups[10].active = Save.save_pickup11;
            pickups[11].active = Save.save_pickup12;
            pickups[12].active = Save.save_pickup13;
            pickups[13].active = Save.save_pickup14;
            pickups[14].active = Save.save_pickup15;
            pickups[15].active = Save.save_pickup16;
            pickups[16].active = Save.save_pickup17;
            pickups[17].active = Save.save_pickup18;
            pickups[18].active = Save.save_pickup19;
            pickups[19].active = Save.save_pickup20;
            have_8key = Save.save_have_8key;

            encomplete = Save.save_encomplete;

            screen1 = Save.save_screen1;
            screen2 = Save.save_screen2;
            screen3 = Save.save_screen3;

            show_hopper_die = Save.save_show_hopper_die;

            block_broken2 = Save.save_block_broken2;

            block_broken1 = Save.save_block_broken1;
            cpos = Save.save_cpos;
            cactive = Save.save_cactive;
            crun = Save.save_crun;
            cdir = Save.save_cdir;
            ctarget = Save.save_ctarget;
            surprise1 = Save.save_surprise1;
            surprise2 = Save.save_surprise2;
            surprise_time = Save.save_surprise_time;
            blue_goalie = Save.save_blue_goalie;
            red_goalie = Save.save_red_goalie;
            closet_key = Save.save_closet_key;
            attic_unlock = Save.save_attic_unlock;
            equip = Save.save_equip;
            // Unlike DoLoadGame, this also sets know_code, and it leaves no_find untouched.
            know_code = true;
            has_access_card = true;
            // As in DoLoadGame, the player is put back at X 33, Z 15, and pos.Y is not changed.
            pos.X = 33;

            pos.Z = 15;


            // level is set to 1 first, then Set_Level(1) is called, matching the order in
            // DoLoadGame.
            level = 1;
            Set_Level(1);

        }
    }
}
