/*
 * Checks the game rules the job tests depend on. Some checks run a script on a Play; others call
 * Game1, Zombie and Bullet methods directly, with no game loop. A Play that is never Run still
 * works on Game1's fields, as the reset_game and Add_Item calls below show. Zombie and Bullet are
 * stepped with Update in plain loops, so their frame counts are exact.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace RE_Attempt.Tests
{
    /// <summary>The rules the jobs rest on: inventory, keypad, text, enemies and the ways to die.</summary>
    public class RuleTests
    {
        [Fact]
        public void Inventory_stacks_turns_chips_into_weapons_drops_on_a_full_bag_and_removes_the_first_match()
        {
            // The Play is never Run, so no frame runs; reset_game sets up the bags, and Add_Item
            // is called directly.
            var p = new Play();
            p.Game.reset_game();
            var g = p.Game;
            g.Add_Item("HG Bullets", 5);
            // The 8 starting bullets plus 5 stack to 13 in the same slot.
            Assert.Equal(13, p.Counts[1, 0]);
            g.Add_Item("Closet Key", 0);
            g.Add_Item("Closet Key", 0);
            Assert.Equal(new[] { "Closet Key", "Closet Key" }, new[] { p.Bags[2, 0], p.Bags[3, 0] });
            g.Add_Item("Machine Gun Chip", 0);
            g.Add_Item("Shotgun Chip", 0);
            Assert.Equal(new[] { "Machine Gun", "Shotgun" }, new[] { p.Bags[0, 1], p.Bags[1, 1] });
            // Slots fill in order through a 4-by-3 grid: the Hand Gun, the bullets, two keys and
            // two weapons take six, and the six junk items take the rest, so the shells find no
            // room.
            for (int i = 0; i < 6; i++) g.Add_Item("Junk " + i, 1);
            g.Add_Item("Shotgun Shells", 6);
            Assert.DoesNotContain("Shotgun Shells", p.Bags.Cast<string>());
            g.Remove_Item("Closet Key");
            // Only the first Closet Key is removed; its slot becomes the empty string with count
            // 0, and the second key stays.
            Assert.Equal(new[] { "", "Closet Key" }, new[] { p.Bags[2, 0], p.Bags[3, 0] });
            Assert.Equal(0, p.Counts[2, 0]);
        }

        [Fact]
        public void A_wrong_code_closes_the_keypad_and_clears_the_digits()
        {
            var p = new Play();
            // Three A's enter three digits, leaving current_code at 3; the fourth A completes a
            // code that is not accepted.
            p.InGame(1, 33, 15).Do(() => { p.Set("has_access_card", true); p.Game.Set_Level(1); })
             .Examine(Btn.A).Press(Btn.A).Press(Btn.A).Press(Btn.A)
             .Do(() => Assert.True(p.Get<bool>("computer_save") && p.Get<int>("current_code") == 3))
             .Press(Btn.A).Run();
            Assert.False(p.Get<bool>("computer_save"));
            Assert.False(p.Get<bool>("know_code"));
            Assert.Equal(new[] { 0, 0, 0, 0 }, p.Get<int[]>("code"));
        }

        [Fact]
        public void Typed_text_ends_as_the_full_lines_of_the_check()
        {
            var p = new Play();
            var lines = new[] { "A pile of sheets are on the couch.", "You shake them out but find", "nothing. They're still warm from", "whoever slept here last.", "" };
            // The line lengths sum to 117 (34, 27, 32, 24 and 0), so the script waits until
            // display_letter passes 117, and then every line must match in full.
            p.InGame(0, 2, 4, Play.West).Press(Btn.A)
             .Until(() => p.Get<int>("display_letter") > lines.Sum(l => l.Length)).Run();
            Assert.Equal(lines, p.Get<string[]>("display_message"));
        }

        [Fact]
        public void Enemies_wander_within_ten_units_and_the_boss_keeps_its_cycle()
        {
            var z = new Zombie("zombie", new Vector2(50, 50), 0, false, new Vector2(50, 51), 0, 3);
            var from = z.pos;
            int legs = 0;
            // Each time the zombie starts walking, its target must lie within 10 of its spot on
            // each axis; while it walks it must stay within 15 of that start, above the 10·√2 ≈
            // 14.1 that a corner target would need.
            for (int t = 0; t < 3000; t++)
            {
                bool walking = z.active;
                z.Update();
                if (!walking && z.active)
                {
                    legs++;
                    from = z.pos;
                    Assert.InRange(Math.Abs(z.target.X - from.X), 0, 10);
                    Assert.InRange(Math.Abs(z.target.Y - from.Y), 0, 10);
                }
                if (walking && z.active) Assert.InRange(Vector2.Distance(z.pos, from), 0, 10 * 1.5f);
            }
            // More than one leg shows that it picks new targets over the 3000 updates.
            Assert.True(legs > 1);

            var brute = new Zombie("brute", new Vector2(50, 50), 0, true, new Vector2(60, 50), 0, 0);
            brute.Update();
            // One step toward (60, 50) moves the brute 0.06 along X.
            Assert.Equal(50.06f, brute.pos.X, 4);

            var boss = new Zombie("boss", new Vector2(15, 25), 0, false, new Vector2(15, 25), 7, 0);
            Assert.True(boss.active);
            // The boss cycle these counts expect: hover 2 with image 15 after 299 updates, hover
            // 52 with image 14 after 400, and hover back at 2 after 500.
            for (int t = 0; t < 299; t++) boss.Update();
            Assert.Equal(2, boss.hover);
            Assert.Equal(15, boss.zombie_image);
            for (int t = 0; t < 101; t++) boss.Update();
            Assert.Equal(52, boss.hover);
            Assert.Equal(14, boss.zombie_image);
            for (int t = 0; t < 100; t++) boss.Update();
            Assert.Equal(2, boss.hover);
            boss.life = 0;
            // With life 0 the boss stays active for a while; 103 updates are enough for it to
            // stop.
            for (int t = 0; t < 103; t++) boss.Update();
            Assert.False(boss.active);

            var laser = new Bullet(new Vector3(0, 4, 10), 0, "laser");
            laser.Update();
            // A laser at rotation 0 moves 2 along -Z in one update, from Z 10 to 8.
            Assert.Equal(new Vector3(0, 4, 8), laser.pos);
        }

        [Fact]
        public void Each_way_to_die_names_its_killer_and_shows_the_death_screen()
        {
            var p = new Play(frames: 6000);
            p.Claim();
            // die only queues steps; each case runs when the script reaches it, clearing death,
            // leaving the menu and loading its level before its setup.
            Action<int, Action, string> die = (level, setup, killer) => p
                .Do(() =>
                {
                    p.Set("in_menu", false);
                    p.Set("death", 0);
                    p.Set("level", level);
                    p.Game.Set_Level(level);
                    setup();
                })
                .Until(() => p.Get<int>("death") == 100)
                .Do(() => Assert.Equal(killer, p.Get<string>("killer")))
                .Wait(5);
            p.Do(() => p.Game.reset_game());
            // The cases are: a level-6 brute half a unit away, the boss on level 7, chris one unit
            // away, the level-7 boss moved to (40, 36) with the player far off, and a
            // self-destruct at time 0. The last two leave killer empty, and block_broken2 must
            // still be false after the boss case.
            die(6, () => { p.Place(20, 20); p.Zombies.First(z => z.type == "brute" && z.level == 6).pos = new Vector2(20.5f, 20); }, "brute");
            die(7, () => p.Place(18, 25), "boss");
            die(4, () => { p.Place(5, 5); p.Set("cactive", true); p.Set("cpos", new Vector2(6, 5)); p.Set("ctarget", new Vector2(6, 5)); }, "chris");
            die(7, () => { p.Place(50, 50); p.Zombies.First(z => z.type == "boss").pos = new Vector2(40, 36); }, "");
            p.Do(() => Assert.False(p.Get<bool>("block_broken2")));
            die(0, () => { p.Place(10, 4); p.Set("destruct", true); p.Set("destruct_time", 0f); }, "");
            p.Run();
        }
    }
}
