/*
 * Holds a named colour lookup table. LutItem copies the given colours into its own array, or
 * builds a 256-entry gray ramp when none are given, and pairs each entry with a fresh LutKey. A
 * LutKey starts with key false and opaque white, and exposes both through properties over public
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;


using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;

using RalteTec.UI.Controls;
using RalteTec.Geologic.Map;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    public class LutItem
    {
        /// <summary>
        /// Colors and lutKey always have the same length, and index i of one belongs to index i of
        /// the other.
        /// </summary>
        public System.Drawing.Color[] Colors;

        public LutKey[] lutKey;

        public System.String Name;

        public LutItem(Color[] colors, System.String name)
        {
            if (colors != null)
            {
                // Copied element by element, so later changes to the caller's array do not reach
                // the item; an empty array gives two zero-length arrays.
                Colors = new Color[colors.Length];
                lutKey = new LutKey[Colors.Length];
                for (int i = 0; i < Colors.Length; ++i)
                {
                    Colors[i] = colors[i];
                    lutKey[i] = new LutKey();
                }
                Name = name;
            }
            else
            {
                // In the gray ramp, index i gets RGB (i, i, i): index 0 is black, 128 is
                // (128,128,128) and 255 is white, all with alpha 255.
                Colors = new Color[256];
                lutKey = new LutKey[Colors.Length];
                for (int i = 0; i < Colors.Length; ++i)
                {
                    Colors[i] = Color.FromArgb(i, i, i);
                    lutKey[i] = new LutKey();
                }

                Name = name;
            }

        }


        public override string ToString()
        {
            // Returns Name as given, so it is null when the constructor got a null name.
            return Name;
        }
    }

    /// <summary>
	/// 保留pnt索引，为了异常颜色索引定点
	/// </summary>
	public class LutKey
    {
        /// <summary>
        /// 颜色
        /// </summary>
        public System.Drawing.Color clr;
        /// <summary>
        /// 拉伸
        /// </summary>
        public bool key;
        /// <summary>
        /// 索引
        /// </summary>
        public LutKey()
        {
            key = false;
            // Alpha 255, so the default key colour is opaque white.
            clr = Color.FromArgb(255, 255, 255, 255);
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color KeyColor
        {
            get { return clr; }
            set { clr = value; }
        }
        /// <summary>
        /// 拉伸
        /// </summary>
        public bool Key
        {
            get { return key; }
            set { key = value; }
        }
    }






}
