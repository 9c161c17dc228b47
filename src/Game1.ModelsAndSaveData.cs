/*
 * Draws textured models, builds a rotation that turns an object toward a target point, and
 * declares the value type that holds saved level state. DrawModel writes the texture and matrices
 * into every BasicEffect of each mesh before drawing that mesh. RotateToFace returns only a
 * rotation, so callers combine it with a translation themselves. SaveLevelData holds plain public
 * fields with no logic.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace RE_Attempt
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each effect is changed in place and keeps these settings after the call. Every effect
        /// must be a BasicEffect, or the foreach cast throws InvalidCastException.
        /// </summary>
        void DrawModel(Model model, Matrix world, Matrix view, Matrix projection, Texture2D model_texture, float scale)
        {
            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    #region MODEL_TEXTURE EFFECTS

                    // The passed texture replaces any texture the model brought from content, on
                    // every mesh alike.
                    effect.TextureEnabled = true;
                    effect.Texture        = model_texture;

                    #endregion
                    //World for rotation,pos etc.
                    effect.World = Matrix.CreateScale(scale) * world ;
                    //Camera world
                    effect.View = view;
                    //The overlay thingo.
                    effect.Projection = projection;
                }
                // Drawn only after all of this mesh's effects are set, so no part renders with the
                // previous call's matrices.
                mesh.Draw();
            }
        }
        /// <summary>
        /// O and P must differ, and O - P must not be parallel to U; otherwise a cross product is
        /// zero and Normalize gives NaN.
        /// </summary>
        Matrix RotateToFace(Vector3 O, Vector3 P, Vector3 U)
        {
            // Direction from P to O
            Vector3 zAxis = O - P;

            // Construct a coordinate system around the up vector U, facing toward the target O.
            Vector3 xAxis = Vector3.Cross(U, zAxis);
            // Example: P=(0,0,0), O=(0,0,-5), U=(0,1,0) gives zAxis=(0,0,-5) and xAxis=(-1,0,0).
            Vector3.Normalize(ref xAxis, out xAxis);

            // This projects the direction onto the plane perpendicular to U, so the object turns
            // without tilting up or down; in the example forward is (0,0,-1).
            Vector3 forward = Vector3.Cross(xAxis, U);
            Vector3.Normalize(ref forward, out forward);

            // Both forward and xAxis are unit length and perpendicular to U, so this comes out as
            // unit U without further normalizing; in the example it is (0,1,0).
            Vector3 yAxis = Vector3.Cross(forward, xAxis);

            // Build the rotation matrix.
            Matrix rotation = new Matrix(
                xAxis.X, xAxis.Y, xAxis.Z, 0,
                yAxis.X, yAxis.Y, yAxis.Z, 0,
                forward.X, forward.Y, forward.Z, 0,
                0, 0, 0, 1);

            // The rows map local X, Y and Z to xAxis, yAxis and forward, so the model's +Z points
            // along forward. The bottom row has no translation.
            return rotation;
        }
        #region SAVE DATA
        /// <summary>
        /// As a struct it is copied on assignment. A default instance has null strings, zero
        /// counts, false flags and zero vectors, so code reading a fresh instance must handle the
        /// null strings.
        /// </summary>
        public struct SaveLevelData
        {
            /// <summary>
            /// Twelve string slots, matched in number by the twelve ints below.
            /// </summary>
            public string save_bag1;
            public string save_bag2;
            public string save_bag3;
            public string save_bag4;
            public string save_bag5;
            public string save_bag6;
            public string save_bag7;
            public string save_bag8;
            public string save_bag9;
            public string save_bag10;
            public string save_bag11;
            public string save_bag12;

            public int save_count1;
            public int save_count2;
            public int save_count3;
            public int save_count4;
            public int save_count5;
            public int save_count6;
            public int save_count7;
            public int save_count8;
            public int save_count9;
            public int save_count10;
            public int save_count11;
            public int save_count12;

            /// <summary>
            /// Twenty-five zombie flags and, below, twenty pickup flags, each kept as a separate
            /// field rather than an array.
            /// </summary>
            public bool save_zombie1;
            public bool save_zombie2;
            public bool save_zombie3;
            public bool save_zombie4;
            public bool save_zombie5;
            public bool save_zombie6;
            public bool save_zombie7;
            public bool save_zombie8;
            public bool save_zombie9;
            public bool save_zombie10;
            public bool save_zombie11;
            public bool save_zombie12;
            public bool save_zombie13;
            public bool save_zombie14;
            public bool save_zombie15;
            public bool save_zombie16;
            public bool save_zombie17;
            public bool save_zombie18;
            public bool save_zombie19;
            public bool save_zombie20;
            public bool save_zombie21;
            public bool save_zombie22;
            public bool save_zombie23;
            public bool save_zombie24;
            public bool save_zombie25;

            public bool save_pickup1;
            public bool save_pickup2;
            public bool save_pickup3;
            public bool save_pickup4;
            public bool save_pickup5;
            public bool save_pickup6;
            public bool save_pickup7;
            public bool save_pickup8;
            public bool save_pickup9;
            public bool save_pickup10;
            public bool save_pickup11;
            public bool save_pickup12;
            public bool save_pickup13;
            public bool save_pickup14;
            public bool save_pickup15;
            public bool save_pickup16;
            public bool save_pickup17;
            public bool save_pickup18;
            public bool save_pickup19;
            public bool save_pickup20;

            public bool save_have_8key;
            public bool save_encomplete;

            public int save_screen1;
            public int save_screen2;
            public int save_screen3;

            public int save_show_hopper_die;

            public bool save_block_broken2;
            public bool save_block_broken1;

            /// <summary>
            /// Position, target, direction string and run value are stored together so the whole
            /// state can be restored from this one struct.
            /// </summary>
            public Vector2 save_cpos;
            public bool save_cactive;
            public int save_crun;
            public string save_cdir;
            public Vector2 save_ctarget;
            public bool save_surprise1;
            public bool save_surprise2;
            public int save_surprise_time;
            public int save_blue_goalie;
            public int save_red_goalie;

            public bool save_closet_key;
            public bool save_attic_unlock;

            /// <summary>
            /// Null in a default instance, like the other string fields.
            /// </summary>
            public string save_equip;
        }
        #endregion
    }
}
